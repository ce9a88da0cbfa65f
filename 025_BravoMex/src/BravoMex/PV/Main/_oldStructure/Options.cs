/*
 * Describes the options dialog tree: enums for root and child nodes, with lookups that turn each
 * node into its localized caption. Option pairs a node position with a tab index, both stored as
 * plain ints taken from the enum values. OptionsGroup keeps one lazily built shared instance that
 * holds one Option per options page. GetOptionTabIdx goes the other way, from a root and child
 * index pair back to the tab, by scanning that instance's Option fields.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Main._oldStructure
{
    public struct TreeNodes
    {
        /// <summary>
        /// Underlying values are 0 and 1 and are stored as RootNodeIdx, so reordering these members
        /// changes which node a stored Option matches.
        /// </summary>
        public enum Root
        {
            ProgramOptions,
            ProjectOptions
        }

        /// <summary>
        /// Each enum's values are the child index under its root; for example, ACMains is 0 and
        /// SimulationResults is 5 under ProjectOptions.
        /// </summary>
        public struct Child
        {
            public enum ProgramOptions
            {
                User,
                Extended,
                Datenbanken,
                Reset
            }

            public enum ProjectOptions
            {
                ACMains,
                Simulation,
                ConfigurationLimits,
                AutomaticConfiguration,
                Presentation,
                SimulationResults
            }
        }

        /// <summary>
        /// Each Name overload covers every member of its enum and throws NotImplementedException
        /// for any other value, such as an out-of-range int cast to the enum, so a new member also
        /// needs a new case here.
        /// </summary>
        public static string Name(Root rootNode)
        {
            switch (rootNode)
            {
                case Root.ProgramOptions:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Programmoptionen;
                case Root.ProjectOptions:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Projektoptionen;
                default:
                    throw new System.NotImplementedException();
            }
        }

        public static string Name(Child.ProgramOptions progOptNode)
        {
            switch (progOptNode)
            {
                case Child.ProgramOptions.User:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Benutzer;
                case Child.ProgramOptions.Extended:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Erweitert;
                case Child.ProgramOptions.Reset:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_AufAuslieferungszustandZuruecksetzen;
                case Child.ProgramOptions.Datenbanken:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Datenbanken;
                default:
                    throw new System.NotImplementedException();
            }
        }

        public static string Name(Child.ProjectOptions projOptNode)
        {
            switch (projOptNode)
            {
                case Child.ProjectOptions.ACMains:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_AC_Netz;
                case Child.ProjectOptions.Simulation:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Simulation;
                case Child.ProjectOptions.ConfigurationLimits:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verschaltungsgrenzen;
                case Child.ProjectOptions.AutomaticConfiguration:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_AutomatischeVerschaltung;
                case Child.ProjectOptions.Presentation:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Presentation;
                case Child.ProjectOptions.SimulationResults:
                    return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Simulationsergebnisse;
                default:
                    throw new System.NotImplementedException();
            }
        }
    }


    /// <summary>
    /// Position of an options page: the tree node that selects it, the tab that shows it, and a
    /// scroll offset that the public constructors set to 0.
    /// </summary>
    public class Option
    {
        public int RootNodeIdx;
        public int ChildNodeIdx;
        public int TabIdx;
        public int Scroll;

        public Option(Tab tab, TreeNodes.Child.ProgramOptions programOptionNode)
            : this(tab, 0)
        {
            RootNodeIdx = (int)TreeNodes.Root.ProgramOptions;
            ChildNodeIdx = (int)programOptionNode;
        }

        public Option(Tab tab, TreeNodes.Child.ProjectOptions projectOptionNode)
            : this(tab, 0)
        {
            // Set after the chained constructor runs; for example, ProjectOptions with ACMains
            // gives RootNodeIdx 1 and ChildNodeIdx 0.
            RootNodeIdx = (int)TreeNodes.Root.ProjectOptions;
            ChildNodeIdx = (int)projectOptionNode;
        }

        private Option(Tab tab, int scroll)
        {
            TabIdx = (int)tab;
            Scroll = scroll;
        }
    }

    public class OptionsGroup
    {
        /// <summary>
        /// Keys 0 to 9 map to fixed strings, and 2 and 4 both map to "Simulation", so the mapping
        /// cannot be reversed uniquely.
        /// </summary>
        public static Dictionary<int, string> IndexToTrackStringDictionary = new Dictionary<int, string>()
        {
            {0, "Benutzer"},
            {1, "AC-Netz"},
            {2, "Simulation"},
            {3, "Verschaltung"},
            {4, "Simulation"},
            {5, "Tutorial"},
            {6, "SendAction"},
            {7, "Defaults"},
            {8, "Licence"},
            {9, "ProgramOptions"},
        };

        private static OptionsGroup _INST = null;

        public Option Benutzer;
        public Option Verschaltung;
        public Option AutomatischeVerschaltung;
        public Option AcNetz;
        public Option SimulationMeteo;
        public Option SimulationEnhanced;
        public Option SimulationModulfeld;
        public Option ProgramConfig;
        public Option Reset;
        public Option Projektbericht;
        public Option Simulationsergebnisse;
        public Option Datenbanken;

        public static OptionsGroup Inst
        {
            // Created on first read; because the constructor is protected, this getter is how
            // outside code obtains an instance.
            get { return _INST ?? (_INST = new OptionsGroup()); }
        }

        protected OptionsGroup()
        {
            Benutzer = new Option(Tab.Benutzer, TreeNodes.Child.ProgramOptions.User);
            AcNetz = new Option(Tab.AcNetz, TreeNodes.Child.ProjectOptions.ACMains);
            SimulationMeteo = new Option(Tab.Simulation, TreeNodes.Child.ProjectOptions.Simulation);
            // SimulationMeteo, SimulationEnhanced and SimulationModulfeld share the same tab and
            // node, so a lookup of root 1, child 1 matches any of them with the same result.
            SimulationEnhanced = new Option(Tab.Simulation, TreeNodes.Child.ProjectOptions.Simulation);
            SimulationModulfeld = new Option(Tab.Simulation, TreeNodes.Child.ProjectOptions.Simulation);
            Verschaltung = new Option(Tab.Verschaltung, TreeNodes.Child.ProjectOptions.ConfigurationLimits);
            AutomatischeVerschaltung = new Option(Tab.AutomatischeVerschaltung, TreeNodes.Child.ProjectOptions.AutomaticConfiguration);
            Projektbericht = new Option(Tab.Projektbericht, TreeNodes.Child.ProjectOptions.Presentation);
            Simulationsergebnisse = new Option(Tab.Simulationsergebnisse, TreeNodes.Child.ProjectOptions.SimulationResults);
            ProgramConfig = new Option(Tab.ProgramConfig, TreeNodes.Child.ProgramOptions.Extended);
            Reset = new Option(Tab.Reset, TreeNodes.Child.ProgramOptions.Reset);
            Datenbanken = new Option(Tab.Datenbanken, TreeNodes.Child.ProgramOptions.Datenbanken);
        }

        /// <summary>
        /// Read Inst before calling this, because the scan reads the static instance rather than
        /// this.
        /// </summary>
        public int GetOptionTabIdx(int rootNodeIdx, int childNodeIdx)
        {
            // GetFields returns only public fields. The static dictionary is among them but is not
            // an Option, so the as-cast below gives null and it is skipped. The first matching
            // field in reflection order wins.
            foreach (System.Reflection.FieldInfo field in _INST.GetType().GetFields())
            {
                Option opt = field.GetValue(_INST) as Option;
                if (opt != null && opt.RootNodeIdx == rootNodeIdx && opt.ChildNodeIdx == childNodeIdx)
                {
                    return opt.TabIdx;
                }
            }
            // A node with no Option gives tab index 0, which cannot be told apart from a match
            // whose TabIdx is 0.
            return 0;
        }
    }
}
