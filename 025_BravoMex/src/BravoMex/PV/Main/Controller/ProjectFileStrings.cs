namespace BravoMex.PV.Main.Controller
{
    /// <summary>
    /// Fixed texts of the project file; each text is its own name.
    /// </summary>
    public static class ProjectFileStrings
    {
        /// <summary>
        /// Title of the main 3D view's screenshot.
        /// </summary>
        public static string xml_a_Main3D => nameof(xml_a_Main3D);
    }
}
