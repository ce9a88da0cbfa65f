/*
 * Fills publish metadata from one row: the publish date via GetDateTimeUtc plus the major and
 * minor version numbers. None is null-checked, so all three columns must hold values.
 */
using System.Data;
using BravoMex.PV.DB.Access.DataReader;
using BravoMex.PV.Models;
using BravoMex.PV.DB.Access;

namespace PublishMetadataReaders;

internal class PublishMetadataReader
{
    public void ReadPublishMetadata(PublishMetadata metadata, IDataRecord record)
    {
        metadata.PublishDate = record.GetDateTimeUtc(record.GetOrdinal(DbModel.Publish_AttributeName_PublishDate));
        metadata.MajorVersion = record.GetInt32(record.GetOrdinal(DbModel.Database_AttributeName_MajorVersion));
        metadata.MinorVersion = record.GetInt32(record.GetOrdinal(DbModel.Database_AttributeName_MinorVersion));
    }
}
