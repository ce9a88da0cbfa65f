namespace BravoMex.Infrastructure.Resources.Manager
{
    /// <summary>
    /// Texts of the messages of the models' argument checks; each text is its own name.
    /// </summary>
    public static class Strings
    {
        public static string RS_InvalidObjectType => nameof(RS_InvalidObjectType);

        public static string RS_DbEntryTypeInvalidType => nameof(RS_DbEntryTypeInvalidType);

        public static string RS_InvalidEnumValue => nameof(RS_InvalidEnumValue);

        public static string RS_InvalidDataType => nameof(RS_InvalidDataType);
    }
}
