/*
 * Keeps the application's main pages as an ordered table of descriptions keyed by page name,
 * builds the matching page controls, and answers forward and backward navigation among the pages
 * currently reachable. Init must run first: it stores the status panel and presenter and fills
 * PageItems in display order. CreatePageControls then asks the presenter for one page per item.
 * UpdateReachability marks each item reachable or not from the current system type.
 * PageItemsReachable filters on that flag, and the navigation methods walk its keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models.OldModels;

namespace QuareTix.PV.Main.WorkflowManager
{
    /// <summary>
    /// Stellt die Auflistung aller Seiten zur Verfügung
    /// </summary>
    internal static class MainPages
    {
        /// <summary>
        /// Das Statuspanel
        /// </summary>
        static IStatusPanel iStatusPanel;
        /// <summary>
        /// Set only by Init. CreatePageControls hands it to every page it creates.
        /// </summary>
        static IMainPresenter iMainPresenter;

        /// <summary>
        /// Liste der funktionierenden Steuerelementen
        /// </summary>
        public static Dictionary<string, Page> PageControls = new Dictionary<string, Page>();

        /// <summary>
        /// Liste der Seiten mit Beschreibungstext
        /// </summary>
        public static Dictionary<string, MainPageItem> PageItems { get; } = new Dictionary<string, MainPageItem>();

        /// <summary>
        /// Liste der Seiten mit Beschreibungstext, wobei nur jene Seiten hinausgeschickt werden,
        /// die momentan auch erreichbar sind
        /// </summary>
        public static Dictionary<string, MainPageItem> PageItemsReachable => PageItems.Where(entry => entry.Value.IsReachable)
            .ToDictionary(entry => entry.Key, entry => entry.Value);

        // Page keys under the names the status reporter uses for them.
        public const string ProjectInfo = nameof(MainPagesEnum.ucProject);
        /// <summary>
        /// Each value is the enum member name itself, so these constants can index PageItems and
        /// PageControls directly.
        /// </summary>
        public const string Grid = nameof(MainPagesEnum.ucSystem);
        public const string Consumption = nameof(MainPagesEnum.ucVerbrauch);
        public const string Therm = nameof(MainPagesEnum.ucThermalSystem);
        public const string Module = nameof(MainPagesEnum.uc3DVisualization);
        public const string Storage = nameof(MainPagesEnum.ucPvField);
        public const string AllInverter = nameof(MainPagesEnum.ucInverters);
        public const string Leitung = nameof(MainPagesEnum.ucCable);
        public const string Backup = nameof(MainPagesEnum.ucZusatzgenerator);
        public const string Cluster = nameof(MainPagesEnum.ucClusters);
        public const string BatterySys = nameof(MainPagesEnum.ucBatterySystem);
        public const string Car = nameof(MainPagesEnum.ucElektroAuto);
        public const string Economy = nameof(MainPagesEnum.ucEconomy);

        #region ### public Methods ###

        /// <summary>
        /// Erstellt eine Folge von Seiten, mit Steuerelementen wie in <see cref="PageItems"/> beschrieben.
        /// <para>
        /// Der Inhalt von <see cref="PageControls"/> wird vorher gesäubert. Die zu
        /// erstellenden Seiten werden vom <see cref="MainPresenter"/> erstellt
        /// </para>
        /// </summary>
        public static void CreatePageControls()
        {
            // Pages from an earlier call are disposed before the dictionary is dropped, so calling
            // this again does not leave the old controls undisposed.
            if (PageControls != null)
            {
                foreach (var page in PageControls)
                {
                    page.Value.Dispose();
                }

                PageControls.Clear();
                PageControls = null;
            }

            PageControls = new Dictionary<string, Page>();

            foreach (var pageItem in PageItems)
            {
                // The page takes its key and caption from the item. Init must have run, or there
                // is no presenter and no items.
                Page page = iMainPresenter.CreateMainPage(pageItem.Key, pageItem.Value.CaptionName);
                page.RegisterInterfaces(iStatusPanel, iMainPresenter);
                // Keys come from PageItems, so they are unique and Add cannot meet a duplicate
                // here.
                PageControls.Add(pageItem.Key, page);
                // Styling is applied after the page is registered and stored.
                GuiConfig.Instance.ConfigureControls(page);
                page.BackColor = ProgramManagement.Gui.Colors.BackGround;
            }
        }

        /// <summary>
        /// Liefert den Namen der folgenden Seite
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns>Name der nachfolgenden Seite</returns>
        public static string NextReachablePageName(string pageName)
        {
            // IndexOf gives -1 when the name is not among the reachable pages.
            var index = PageItemsReachable.Keys.ToList().IndexOf(pageName);
            // With reachable keys [A, B, C], B gives index 1 and returns C, while C gives index 2,
            // equal to Count - 1, and returns an empty string. An unknown name gives -1 and so
            // returns A, the first reachable page. Only when no page is reachable does -1 equal
            // Count - 1, which yields an empty string.
            return index == PageItemsReachable.Keys.Count - 1
                ? string.Empty
                : PageItemsReachable.Keys.ElementAt(index + 1);
        }

        /// <summary>
        /// Liefert den Namen der vorangegangenen Seite
        /// </summary>
        /// <param name="pageName"></param>
        /// <returns>Name der vorangegangenen Seite</returns>
        public static string PreviousReachablePageName(string pageName)
        {
            // As in NextReachablePageName, an unknown name gives -1.
            var index = PageItemsReachable.Keys.ToList().IndexOf(pageName);
            // The first reachable page and any unknown name both give an empty string. With [A, B,
            // C], C gives index 2 and returns B.
            return index <= 0
                ? string.Empty
                : PageItemsReachable.Keys.ElementAt(index - 1);

        }

        #endregion

        #region ### private (or internal) Methods ###

        /// <summary>
        /// Erstellt die auflistung der Steuerelementen in <see cref="PageItems"/>
        /// </summary>
        private static void CreatePageItemsList()
        {
            // Clearing first lets Init run again without AddPageItem throwing on a key that
            // already exists.
            PageItems.Clear();

            // The order of these calls is the page order used by navigation.
            AddPageItem(name: nameof(MainPagesEnum.ucWelcomePicture),
                captionMember: res => Resources.RS_Willkommen);

            AddPageItem(name: nameof(MainPagesEnum.ucProject),
                captionMember: res => Resources.RS_Projektdaten);

            AddPageItem(name: nameof(MainPagesEnum.ucSystem),
                captionMember: res => Resources.RS_ArtDerAnlage);

            AddPageItem(name: nameof(MainPagesEnum.ucVerbrauch),
                captionMember: res => Resources.RS_Verbrauch);

            AddPageItem(name: nameof(MainPagesEnum.ucThermalSystem),
                captionMember: res => Resources.RS_ThermischesSystem);

            AddPageItem(name: nameof(MainPagesEnum.uc3DVisualization),
                captionMember: res => Resources.RS_3D_Planung);

            AddPageItem(name: nameof(MainPagesEnum.ucPvField),
                captionMember: res => Resources.RS_PVModule);

            AddPageItem(name: nameof(MainPagesEnum.ucInverters),
                captionMember: res => Resources.RS_WechselrichterPlural);

            AddPageItem(name: nameof(MainPagesEnum.ucElektroAuto),
                captionMember: res => Resources.RS_ElektroAutos);

            AddPageItem(name: nameof(MainPagesEnum.ucBatterySystem),
                captionMember: res => Resources.RS_Batteriesystem);

            AddPageItem(name: nameof(MainPagesEnum.ucZusatzgenerator),
                captionMember: res => Resources.RS_Zusatzgenerator);

            AddPageItem(name: nameof(MainPagesEnum.ucClusters),
                captionMember: res => Resources.RS_Clusters);

            AddPageItem(name: nameof(MainPagesEnum.ucCable),
                captionMember: res => Resources.RS_Kabels);

            AddPageItem(name: nameof(MainPagesEnum.ucPlan),
                captionMember: res => Resources.RS_PläneUStueckliste);

            AddPageItem(name: nameof(MainPagesEnum.ucEconomy),
                captionMember: res => Resources.RS_Wirtschaftlichkeit);

            // Both economy pages share one caption resource.
            AddPageItem(name: nameof(MainPagesEnum.ucEconomyOffGrid),
                captionMember: res => Resources.RS_Wirtschaftlichkeit);

            AddPageItem(name: nameof(MainPagesEnum.ucResults),
                captionMember: res => Resources.RS_Ergebnisse);

            AddPageItem(name: nameof(MainPagesEnum.ucPresentation),
                captionMember: res => Resources.RS_Presentation);


            // The caption is stored as an expression tree and is not evaluated here. Both flags
            // are derived from the name alone.
            void AddPageItem(string name, Expression<Func<Resources, object>> captionMember)
            {
                var item = new MainPageItem
                {
                    Name = name,
                    CaptionMember = captionMember,
                    AfterSimulation = NeedsSimulation(name),
                    After3D = NeedsDesign(name)
                };
                // Dictionary.Add throws if the same name is added twice in one run.
                PageItems.Add(name, item);
            }

            // Only the results and presentation pages are flagged as needing a simulation first.
            bool NeedsSimulation(string pageName)
            {
                return pageName == (nameof(MainPagesEnum.ucResults))
                       || pageName == (nameof(MainPagesEnum.ucPresentation));
            }

            // True for every page except the first six in the list, from the welcome page through
            // 3D planning. Results and presentation are flagged by both checks.
            bool NeedsDesign(string pageName)
            {
                return ((pageName != nameof(MainPagesEnum.ucWelcomePicture))
                        && (pageName != nameof(MainPagesEnum.ucProject))
                        && (pageName != nameof(MainPagesEnum.ucSystem))
                        && (pageName != nameof(MainPagesEnum.ucVerbrauch))
                        && (pageName != nameof(MainPagesEnum.ucThermalSystem))
                        && (pageName != nameof(MainPagesEnum.uc3DVisualization)));
            }
        }

        #endregion

        #region ### public (or internal) Methods ###

        /// <summary>
        /// Initialisiert die statischen Elemente
        /// </summary>
        /// <param name="iStatPanel"><see cref="IStatusPanel"/></param>
        /// <param name="iPresenter"><see cref="IMainPresenter"/></param>
        public static void Init(IStatusPanel iStatPanel, IMainPresenter iPresenter)
        {
            // Both interfaces are stored before the item list is built. CreatePageControls needs
            // them together with the items.
            iStatusPanel = iStatPanel;
            iMainPresenter = iPresenter;

            CreatePageItemsList();
        }

        /// <summary>
        /// Hilfsroutine zs Aktualisierung der Seitenerreichbarkeit
        /// </summary>
        public static void UpdateReachability()
        {
            // Reads the current system type from the project model, so a project must be loaded
            // before this is called.
            var listOfPages = ProjectTypeList.GetListOfPagesForSystemType(
                ProjectController.ProjectModel.SystemTypeInfo.Data.CurrentSystemType);
            // Enum.GetName returns the member name, the same string nameof produced for each
            // PageItems key, so the two can be compared directly.
            var tempStringList = listOfPages.Select((MainPagesEnum e) => Enum.GetName(e.GetType(), e)).ToList();

            foreach (var entry in PageItems)
            {
                // Each item is set, not only the listed ones. A page missing from the type's list
                // becomes unreachable and drops out of PageItemsReachable and navigation.
                entry.Value.IsReachable = tempStringList.Contains(entry.Key);
            }
        }

        #endregion
    }
}
