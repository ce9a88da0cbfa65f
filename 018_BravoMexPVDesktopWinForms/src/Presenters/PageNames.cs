using BravoMex.PV.Main;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    /// <summary>
    /// Names of the main pages that the presenter addresses. A page's name is its class name
    /// (MainPagesEnum), and PageNameSpace + name is the type CreateMainPage builds it from.
    /// </summary>
    internal static class PageNames
    {
        public const string PageNameSpace = "BravoMex.PV.Desktop.WinForms.";

        public const string UcEnergySystem = nameof(MainPagesEnum.ucSystem);
        public const string UcProject = nameof(MainPagesEnum.ucProject);
        public const string UcResults = nameof(MainPagesEnum.ucResults);
        public const string UcPresentation = nameof(MainPagesEnum.ucPresentation);
    }
}
