namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    /// <summary>
    /// The tariff entries of the old database XML: the name of their elements, the tag that the
    /// database serializer gives tariffs (DBEntitySerializer.TagTarif).
    /// </summary>
    internal static class TariffsDbXml
    {
        public const string Tag = QuareTix.PV.DB.DBEntitySerializer.TagTarif;
    }
}
