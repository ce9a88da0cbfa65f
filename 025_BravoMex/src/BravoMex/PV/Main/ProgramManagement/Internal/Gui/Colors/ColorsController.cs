/*
 * Holds the application's color scheme and the drawing objects built from it, for both GDI+
 * (System.Drawing) and WPF (System.Windows.Media). The constructor first assigns every scheme
 * color in InitColors, optionally switching a few to premium values, and then calls
 * InitPensAndBrushes. That method fills the nested BrushSet from this object's colors and then the
 * PenSet from those brushes, so the three steps must run in that order. Chart, palette and plan
 * colors are computed properties that build a new value or array on each read. The two chart
 * methods assemble ordered color lists from feature flags.
 */
using System.Collections.Generic;
using System.Drawing;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Gui.Colors
{
    /// <summary>
    /// A single instance serves both IColors and IAlsavexColors, so every consumer sees the same
    /// scheme and the same brush and pen objects.
    /// </summary>
    public class ColorsController : IColors, IAlsavexColors
    {
        /// <summary>
        /// The reference is readonly, but the pens inside it are replaced each time
        /// InitPensAndBrushes runs.
        /// </summary>
        private readonly PenSet pens;
        /// <summary>
        /// Created empty in the constructor; its brushes stay null until Init is called.
        /// </summary>
        private readonly BrushSet brushes;

        #region Color Definitions

        /// <summary>
        /// Backing fields for the scheme properties below. Their setters are private, so only
        /// InitColors assigns them after construction.
        /// </summary>
        private System.Drawing.Color bordersMainMenuFonts;
        private System.Drawing.Color menuBar;
        private System.Drawing.Color seperatorInMainform;

        private System.Drawing.Color stripedTableAndBackgroundStatusPanel;

        private System.Drawing.Color headersAndDiagram;
        private System.Drawing.Color borderAndHeaderWiring;
        private System.Drawing.Color backGround;
        private System.Drawing.Color selection;

        private System.Drawing.Color redFillColor;
        private System.Drawing.Color darkRedFillColor;

        private System.Drawing.Color redFont;
        private System.Drawing.Color darkRedFont;

        private System.Drawing.Color greenFont;
        private System.Drawing.Color greenFillColor;

        private System.Drawing.Color yellowFont;
        private System.Drawing.Color yellowFillColor;

        private System.Drawing.Color hints;

        private System.Drawing.Color bottomPanelsBordersToolBars;

        private System.Drawing.Color mainMenuForeColor;
        private System.Drawing.Color borderColor;

        private System.Drawing.Color diagramBarBlue;
        private System.Drawing.Color diagramBarGreen;
        private System.Drawing.Color diagramBarGray;

        private System.Drawing.Color splashFontColor;

        #endregion Color Definitions

        #region Properties

        public IBrushes Brushes => brushes;

        public IPens Pens => pens;

        #endregion Properties

        /// <summary>
        /// Both sets must exist before InitPensAndBrushes, which calls Init on them.
        /// </summary>
        public ColorsController()
        {
            brushes = new BrushSet();
            pens = new PenSet();
            // Must run before InitPensAndBrushes, because BrushSet.Init reads the fill colors and
            // palettes through this object; otherwise the brushes would be built from unset
            // default colors.
            InitColors();
            
            InitPensAndBrushes();
        }

        private void InitColors()
        {
            #region AdvancedMainForm (PVColors2019)

            // Toolbar Colors
            BordersMainMenuFonts = System.Drawing.Color.FromArgb(0, 120, 188);
            // Color is a struct, so this copies the current value. A later change to
            // BordersMainMenuFonts does not reach MenuBar, which is why the premium branch assigns
            // MenuBar again.
            MenuBar = BordersMainMenuFonts;
            HeadersAndDiagram = System.Drawing.Color.FromArgb(0, 88, 136);
            StripedTableAndBackgroundStatusPanel = System.Drawing.Color.FromArgb(246, 246, 246);
            BorderAndHeaderWiring = System.Drawing.Color.FromArgb(191, 211, 234);
            BackGround = System.Drawing.Color.White;
            Selection = System.Drawing.Color.FromArgb(196, 234, 255);

            // Functional colors in the program
            RedFillColor = System.Drawing.Color.FromArgb(255, 166, 117);
            DarkRedFillColor = System.Drawing.Color.FromArgb(219, 25, 32);
            RedFont = System.Drawing.Color.FromArgb(219, 75, 0);

            GreenFont = System.Drawing.Color.FromArgb(68, 120, 64);
            GreenFillColor = System.Drawing.Color.FromArgb(189, 219, 187);

            YellowFont = System.Drawing.Color.FromArgb(180, 164, 7);
            YellowFillColor = System.Drawing.Color.FromArgb(252, 236, 171);

            Hints = System.Drawing.Color.FromArgb(151, 151, 151);

            // Panels
            BottomPanelsBordersToolBars = System.Drawing.Color.FromArgb(236, 241, 242);
            SeperatorInMainform = System.Drawing.Color.FromArgb(230, 230, 230);

            // Main menu
            MainMenuForeColor = System.Drawing.Color.FromArgb(245, 245, 245);

            // Borders of pvsys controls
            BorderColor = System.Drawing.Color.FromArgb(156, 194, 215);

            // Diagram colors
            DiagramBarBlue = System.Drawing.Color.FromArgb(91, 155, 213);
            DiagramBarGreen = System.Drawing.Color.FromArgb(112, 173, 71);
            DiagramBarGray = System.Drawing.Color.FromArgb(165, 165, 165);

            DarkRedFont = System.Drawing.Color.DarkRed;

            // Splash screen
            SplashFontColor = System.Drawing.Color.Black;

            // Evaluated once, at construction. A null AppInfo counts as non-premium. The branch
            // overrides only BordersMainMenuFonts, MenuBar, HeadersAndDiagram, Selection and
            // BorderColor on top of the defaults set above. A premium status that changes later is
            // not picked up.
            if (ProgramManagement.AppInfo != null && ProgramManagement.AppInfo.IsPremium)
            {
                // Toolbar premium Colors
                BordersMainMenuFonts = System.Drawing.Color.FromArgb(10, 71, 129);
                MenuBar = BordersMainMenuFonts;
                // In premium mode, headers share the toolbar color instead of keeping their own
                // darker default.
                HeadersAndDiagram = BordersMainMenuFonts;

                Selection = System.Drawing.Color.FromArgb(206, 230, 251);

                // Borders of pvsys controls premium
                BorderColor = System.Drawing.Color.FromArgb(192, 222, 250);
            }
            #endregion
        }

        /// <summary>
        /// Brushes must be built before pens, because PenSet.Init creates each pen from the
        /// matching brush. Each call puts new objects into the same sets: readers of Brushes and
        /// Pens see the new ones, but any brush or pen a caller saved earlier remains the old
        /// object.
        /// </summary>
        public void InitPensAndBrushes()
        {
            brushes.Init(this);
            pens.Init(brushes);
        }

        /// <summary>
        /// Returns colors in a fixed series order that depends on the flags. Example:
        /// hasConsumption true, hasBattery false, hasEinspeiseAbregelung true, isAbregelungAmWr
        /// false gives PVEnergy, Verbrauch, WrStandby, Netzbezug, Netzeinspeisung, Abregelung,
        /// which is six entries. With every flag false there are two entries; with every flag true
        /// there are ten.
        /// </summary>
        public Color[] GetColorsForOnGridOverviewChart(bool hasConsumption, bool hasBattery, bool hasEinspeiseAbregelung, bool isAbregelungAmWr)
        {
            var result = new List<Color>();
            result.Add(ChartPVEnergy);

            // Needs both flags. The Abregelung color further down needs only
            // hasEinspeiseAbregelung.
            if (hasEinspeiseAbregelung && isAbregelungAmWr)
                result.Add(ChartPVEnergyNichtVerfügbar);

            if (hasConsumption)
            {
                result.Add(ChartVerbrauch);
                result.Add(ChartWrStandby);

                // hasBattery has no effect unless hasConsumption is also true.
                if (hasBattery)
                {
                    result.Add(ChartBatterieEntladen);
                    result.Add(ChartBatterieLadenPv);
                    result.Add(ChartBatterieLadenGrid);
                }

                // Netzbezug comes after the battery colors and is added only when there is
                // consumption.
                result.Add(ChartNetzbezug);
            }

            result.Add(ChartNetzeinspeisung);

            if (hasEinspeiseAbregelung)
                result.Add(ChartAbregelung);

            return result.ToArray();
        }

        /// <summary>
        /// Returns five colors, or six when hasBackUpGenerator is true. The generator color goes
        /// before WrStandby, so WrStandby is always last.
        /// </summary>
        public Color[] GetColorsForOffGridOverviewChart(bool hasBackUpGenerator)
        {
            var result = new List<Color>();
            result.Add(ChartPVEnergy);
            result.Add(ChartVerbrauch);
            result.Add(ChartNetzeinspeisung);
            result.Add(ChartBatterieEntladen);

            if (hasBackUpGenerator)
                result.Add(ChartZusatzgenerator);

            result.Add(ChartWrStandby);

            return result.ToArray();
        }

        #region PVModelling Colors

        public Color BordersMainMenuFonts { get => bordersMainMenuFonts; private set => bordersMainMenuFonts = value; }

        public Color MenuBar { get => menuBar; private set => menuBar = value; }

        public Color SeperatorInMainform { get => seperatorInMainform; private set => seperatorInMainform = value; }

        public Color StripedTableAndBackgroundStatusPanel { get => stripedTableAndBackgroundStatusPanel; private set => stripedTableAndBackgroundStatusPanel = value; }

        public Color HeadersAndDiagram { get => headersAndDiagram; private set => headersAndDiagram = value; }

        public Color BorderAndHeaderWiring { get => borderAndHeaderWiring; private set => borderAndHeaderWiring = value; }

        public Color BackGround { get => backGround; private set => backGround = value; }

        public Color Selection { get => selection; private set => selection = value; }

        public Color RedFillColor { get => redFillColor; private set => redFillColor = value; }

        public Color DarkRedFillColor { get => darkRedFillColor; private set => darkRedFillColor = value; }

        public Color RedFont { get => redFont; private set => redFont = value; }

        public Color DarkRedFont { get => darkRedFont; private set => darkRedFont = value; }

        public Color GreenFont { get => greenFont; private set => greenFont = value; }

        public Color GreenFillColor { get => greenFillColor; private set => greenFillColor = value; }

        public Color YellowFont { get => yellowFont; private set => yellowFont = value; }

        public Color YellowFillColor { get => yellowFillColor; private set => yellowFillColor = value; }

        public Color Hints { get => hints; private set => hints = value; }

        public Color BottomPanelsBordersToolBars { get => bottomPanelsBordersToolBars; private set => bottomPanelsBordersToolBars = value; }

        public Color MainMenuForeColor { get => mainMenuForeColor; private set => mainMenuForeColor = value; }

        public Color BorderColor { get => borderColor; private set => borderColor = value; }

        public Color DiagramBarBlue { get => diagramBarBlue; private set => diagramBarBlue = value; }

        public Color DiagramBarGreen { get => diagramBarGreen; private set => diagramBarGreen = value; }

        public Color DiagramBarGray { get => diagramBarGray; private set => diagramBarGray = value; }

        public Color SplashFontColor { get => splashFontColor; private set => splashFontColor = value; }

        #endregion


        #region PVSys Colors

        /// <summary>
        /// These chart colors are fixed literals and do not change in premium mode. Several share
        /// RGB values with the diagram colors set in InitColors, but they are separate values:
        /// ChartNetzeinspeisung matches the default DiagramBarBlue, and ChartVerbrauch matches
        /// DiagramBarGray.
        /// </summary>
        public Color ChartPVEnergy => Color.FromArgb(255, 200, 0);

        public Color ChartPVEnergyNichtVerfügbar => Color.FromArgb(255, 162, 0);

        /// <summary>
        /// Unlike its neighbors, this follows a scheme property, so it takes whatever value
        /// InitColors assigned to DiagramBarBlue.
        /// </summary>
        public Color ChartPVEnergyOnly => DiagramBarBlue;

        public Color ChartVerbrauch => Color.FromArgb(165, 165, 165);

        public Color ChartWrStandby => Color.FromArgb(120, 120, 120);

        public Color ChartUberschussVerbrauch => Color.FromArgb(90, 90, 90);

        public Color ChartNetzeinspeisung => Color.FromArgb(91, 155, 213);

        public Color ChartNetzbezug => Color.FromArgb(120, 188, 250);

        public Color ChartAbregelung => Color.FromArgb(242, 94, 15);

        public Color ChartBatterieEntladen => Color.FromArgb(112, 183, 71);

        public Color ChartBatterieEntladenInsNetz => Color.FromArgb(155, 240, 105);

        public Color ChartBatterieLadenPv => Color.FromArgb(90, 143, 51);

        public Color ChartBatterieLadenGrid => Color.FromArgb(63, 99, 37);

        public Color ChartAutoEntladen => Color.FromArgb(173, 113, 186);

        public Color ChartAutoLadenPv => Color.FromArgb(124, 81, 133);

        public Color ChartAutoLadenGrid => Color.FromArgb(91, 60, 98);

        public Color ChartHeizbedarf => Color.FromArgb(177, 132, 49);

        public Color ChartWarmwasserBedarf => Color.FromArgb(233, 183, 90);

        public Color ChartThermischeVerluste => Color.FromArgb(143, 132, 111);

        public Color ChartKessel => Color.FromArgb(78, 78, 78);

        public Color ChartHeizstab => Color.FromArgb(237, 125, 49);

        public Color ChartWaermepumpe => Color.FromArgb(237, 100, 49);

        /// <summary>
        /// Same RGB as ChartHeizstab.
        /// </summary>
        public Color ChartZusatzgenerator => Color.FromArgb(237, 125, 49);

        /// <summary>
        /// Builds a new eight-entry array on every read, so callers may change it freely. The first
        /// three entries come from scheme properties; the rest are chart colors or literals.
        /// </summary>
        public System.Drawing.Color[] StackedBarChartPalette
        {
            get
            {
                return new[] {
                    DiagramBarBlue,
                    DiagramBarGray,
                    DiagramBarGreen,
                    ChartPVEnergy,
                    ChartAbregelung,
                    Color.FromArgb(120, 120, 120),
                    Color.FromArgb(120, 188, 250),
                    Color.FromArgb(90, 143, 51)
                };
            }
        }

        /// <summary>
        /// Ten entries, built again on each read. Apart from ChartPVEnergy, every entry is a
        /// literal and does not follow the scheme properties.
        /// </summary>
        public System.Drawing.Color[] DiagramEditorPalette
        {
            get
            {
                return new[] {
                    Color.FromArgb(91, 155, 213),
                    ChartPVEnergy,
                    Color.FromArgb(165, 165, 165),
                    Color.FromArgb(112, 173, 71),
                    Color.FromArgb(237, 125, 49),
                    Color.FromArgb(120, 120, 120),
                    System.Drawing.Color.MediumPurple,
                    System.Drawing.Color.LightSkyBlue,
                    Color.FromArgb(237, 50, 50),
                    System.Drawing.Color.LimeGreen,
                };
            }
        }

        /// <summary>
        /// BrushSet.Init takes the length of this array for DiagramColors, so adding or removing an
        /// entry changes the number of WPF diagram brushes.
        /// </summary>
        public System.Drawing.Color[] IvCharacteristicsPalette
        {
            get
            {
                return new[] {
                    ChartPVEnergy,
                    ChartPVEnergyNichtVerfügbar,
                    ChartVerbrauch,
                    ChartWrStandby,
                    ChartBatterieEntladen,
                    ChartBatterieLadenPv,
                };
            }
        }
        #endregion

        #region Plan Colors
        /// <summary>
        /// Several plan colors are aliases. PlanCar, PlanBattery, PlanStringColor, PlanDcColor,
        /// PlanAcColor and PlanAcAllColor read other properties on each access, so they follow
        /// those properties.
        /// </summary>
        public System.Drawing.Color PlanPvModules => Color.FromArgb(142, 171, 206);
        public System.Drawing.Color PlanPvInverter => Color.FromArgb(255, 117, 43);
        public System.Drawing.Color PlanCar => ChartAutoEntladen;
        public System.Drawing.Color PlanBattery => ChartBatterieEntladen;
        public System.Drawing.Color PlanBackupGenerator => System.Drawing.Color.FromArgb(252, 236, 171);
        public System.Drawing.Color PlanPvFrame => System.Drawing.Color.FromArgb(230, 230, 230);
        public System.Drawing.Color PlanStringColor => ChartBatterieEntladen;
        public System.Drawing.Color PlanDcColor => ChartNetzbezug;
        public System.Drawing.Color PlanAcColor => PlanPvInverter;
        public System.Drawing.Color PlanAcAllColor => DarkRedFont;
        #endregion

        /// <summary>
        /// Every property is null until Init has run. The setters are private, so only Init assigns
        /// them.
        /// </summary>
        private class BrushSet: IBrushes
        {
            /// <summary>
            /// Reads the colors through the IColors interface. In InitPensAndBrushes this is the
            /// enclosing ColorsController, so InitColors must already have run.
            /// </summary>
            public void Init(IColors colors)
            {
                Red = new SolidBrush(colors.RedFillColor);
                DarkRed = new SolidBrush(colors.DarkRedFillColor);
                Green = new SolidBrush(colors.GreenFillColor);
                Yellow = new SolidBrush(colors.YellowFillColor);

                // Each read of IvCharacteristicsPalette builds a new array. The values are still
                // consistent because the palette holds fixed colors.
                DiagramColors = new System.Windows.Media.Brush[colors.IvCharacteristicsPalette.Length];
                for (int i = 0; i < DiagramColors.Length; i++)
                    DiagramColors[i] = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(colors.IvCharacteristicsPalette[i].R, colors.IvCharacteristicsPalette[i].G, colors.IvCharacteristicsPalette[i].B));

                // A WPF counterpart of DiagramBarBlue, taking the premium-adjusted value if it
                // applies.
                DiagramColorBlue = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(colors.DiagramBarBlue.R, colors.DiagramBarBlue.G, colors.DiagramBarBlue.B));
            }


            public System.Drawing.Brush Red { get; private set; }

            public System.Drawing.Brush DarkRed { get; private set; }

            public System.Drawing.Brush Green { get; private set; }

            public System.Drawing.Brush Yellow { get; private set; }

            public System.Windows.Media.Brush[] DiagramColors { get; private set; }

            public System.Windows.Media.Brush DiagramColorBlue { get; private set; }
        }

        /// <summary>
        /// Pens built from the four GDI+ fill brushes, so each pen strokes in the same color as its
        /// brush.
        /// </summary>
        private class PenSet: IPens
        {
            /// <summary>
            /// Requires BrushSet.Init to have run first, because each pen is created from the
            /// matching brush in the set it is given.
            /// </summary>
            public void Init(IBrushes brushes)
            {
                Red = new System.Drawing.Pen(brushes.Red);
                DarkRed = new System.Drawing.Pen(brushes.DarkRed);
                Green = new System.Drawing.Pen(brushes.Green);
                Yellow = new System.Drawing.Pen(brushes.Yellow);
            }

            public System.Drawing.Pen Red { get; private set; }

            public System.Drawing.Pen DarkRed { get; private set; }

            public System.Drawing.Pen Green { get; private set; }

            public System.Drawing.Pen Yellow { get; private set; }
        }
    }
}
