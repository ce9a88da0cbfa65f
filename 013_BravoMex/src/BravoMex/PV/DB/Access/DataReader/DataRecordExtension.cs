/*
 * Reads a date/time column and marks it as UTC without changing its clock value.
 */
using System;
using System.Data;

namespace BravoMex.PV.DB.Access.DataReader
{
    public static class DataRecordExtension
    {
        public static DateTime GetDateTimeUtc(this IDataRecord dataRecord, int i)
        {
            return DateTime.SpecifyKind(dataRecord.GetDateTime(i), DateTimeKind.Utc);
        }
    }
}
