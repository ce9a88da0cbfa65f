/*
 * Logs a SqlCeException and returns text for it, using a JSON-serialised entry from
 * SqlCeErrorDetails when its native error code has one.
 */
namespace QuareTix.PV.DB
{
  using System;
  using System.Data.SqlServerCe;
  using QuareTix.Common.Logger;
  using Newtonsoft.Json;

  public class SqlCeErrorReporter
    {
        public static string ReportSqlCeError(SqlCeException ceException, IAlsavexLogger log)
        {
            // Otherwise it logs a generic message and returns the exception's ToString text.
            if (SqlCeErrorDetails.SqlCeErrorDetailDictionary.ContainsKey((uint)ceException.NativeError))
            {
                var error = JsonConvert.SerializeObject(SqlCeErrorDetails.SqlCeErrorDetailDictionary[(uint)ceException.NativeError]);
                log.Error(error, ceException);
                return error;
            }

            log.Error("SqlCeError without additional information. See inner Exception.", ceException);
            return ceException.ToString();
        }
    }
}
