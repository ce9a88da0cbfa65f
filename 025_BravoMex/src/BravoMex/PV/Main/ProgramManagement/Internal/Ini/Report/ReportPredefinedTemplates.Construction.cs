namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report
{
    internal partial class ReportPredefinedTemplates
    {
        /// <summary>
        /// The collection holds the built-in templates, created by CreateTemplates.
        /// </summary>
        private ReportPredefinedTemplates()
            : base(CreateTemplates())
        {
        }
    }
}
