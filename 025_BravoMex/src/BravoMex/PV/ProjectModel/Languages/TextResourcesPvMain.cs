namespace BravoMex.PV.ProjectModel.Languages
{
    /// <summary>
    /// Texts of the main library's database access; each text is its own name.
    /// </summary>
    public static class TextResourcesPvMain
    {
        public static string TEXTID_DbException_Unauthorized => nameof(TEXTID_DbException_Unauthorized);
    }
}
