/*
 * Builds the combined current-voltage curve of one field of PV modules, arranged as parallel
 * strings of series modules, and stores the point of highest power on it. Initialise caches
 * structure checks, the area and STC sums and the log buffers, so it has to run before
 * CalculateKennlinie. Each step, CalculateKennlinie takes one of two paths. If every module
 * behaves alike, it scales one representative module's curve to the whole field. Otherwise it adds
 * module voltages along each string and string currents across the field, point by point. Both
 * paths subtract string and cable resistance drops and can append the field and string curves to
 * text logs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BravoMex.Infrastructure.Shared;
using BravoMex.Simulation.MathHelpers;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Eine PV-Anlage kann in mehrere Felder aufgeteilt werden. Die Felder arbeiten parallel. Ein Feld berechnet die
    /// IV-Kennlinie aller Module eines Felds. Somit kann das Vorhandensein von mehreren MPP-Trackern etc. abgebildet werden.<br />
    /// Mit der BlockConnection werden die Felder zur Gesamtanlage zusammengefasst.<br /> <br />
    /// Diese SubComponent enthält ein verschaltetes Teilsystem, d.h. alle Module werden in Reihe und Parallel zusammengefasst.
    /// So wird die IV-Kennlinie der Teilanlage (Feld) ermittelt.<br />
    /// In der Methode <see cref="M:BravoMex.Simulation.ElectricalSystems.PVFeld.CalculateKennlinie(System.Int32,BravoMex.Simulation.SimulationInfo,System.Double,System.Boolean)" />
    /// werden zuerst die Module unter jedem String abhängig
    /// von IStrom zusammenskaliert und am Ende durch die parallele Verschaltung an die spezifischen Strombewerte aufgelöst.<br />
    /// </summary>
    public class PVFeld : SubComponent
    {
        /// <summary>
        /// Registers PVGenerator as a user of this class and creates every port and parameter. Each
        /// port name starts with the name argument, and all ports are created in the parent's Info.
        /// </summary>
        public PVFeld(Component parent, string name) : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
            InPPoptimizerAbregelung = new Port<double>(this, name + "Leistungsbegrenzungsfaktor (PPoptimizerAbregelung)",
                parent.Info, Contexts.Factor0To1, PortClassification.Input);
            InIFeldTracker = new Port<double>(this, name + "Feld-Einspeisestrom vom MPP-Tracker (IFeldTracker)", parent.Info,
                Contexts.Current, PortClassification.Input);
            OutKennlinie = new Port<LinearInterpolation>(this, name + "Feld-Kennlinie (OutKennlinie)", parent.Info, Contexts.IVCharacteristics,
                PortClassification.Output);
            TotalArea = new Port<double[]>(this, name + "Fläche aller Module (TotalArea)", parent.Info, Contexts.Area, PortClassification.Output);
            EverlustVerschmutzung = new Port<double>(this, name + "Verluste durch Verschmutzung (EverlustVerschmutzung)", parent.Info, Contexts.Power, PortClassification.Output);
            RatioBifaciality = new Port<double>(this, name + "Bifacality-Faktoren (RatioBifaciality)", parent.Info,
                Contexts.Factor0To1, PortClassification.Output);
            STCPower = new Port<double[]>(this, name + "STC-Leistung (STCPower)", parent.Info, Contexts.Power, PortClassification.Output);
            Eideal = new Port<double>(this, name + "ideale Red.-Energie (Eideal)", parent.Info, Contexts.Power, PortClassification.Output);
            RatioPmppZuPmppUnverschattet = new Port<double>(this, name + "Pmpp-Verhältnis (RatioPmppZuPmppUnverschattet)", parent.Info,
                Contexts.Factor0To1, PortClassification.Output);
            EverlustTemperatur = new Port<double>(this, name + "Verluste durch Temperatur (EverlustTemperatur)", parent.Info, Contexts.Power,
                PortClassification.Output);
            EverlustDioden = new Port<double>(this, name + "Verluste durch Dioden (EverlustDioden)", parent.Info, Contexts.Power, PortClassification.Output);
            EverlustMismatchUser = new Port<double>(this, name + "zusätzliche Mismatch-Verluste durch Betrieb an erhöhtem Spannungs-Pmpp-Ast (EverlustMismatchUser)", parent.Info, Contexts.Power,
                PortClassification.Output);
            EverlustMismatch = new Port<double>(this, name + "Mismatchverluste (EverlustMismatch)", parent.Info, Contexts.Power,
                PortClassification.Output);
            EverlustPowerOptimizer = new Port<double>(this, name + "Verluste durch Leistungsbegrenzung (PPoptimizerAbregelung) (EverlustPowerOptimizer)",
                parent.Info, Contexts.Power, PortClassification.Output);
            EgewinnOhmisch = new Port<double>(this, name + "ohmscher Widerstand im String (EgewinnOhmisch)", parent.Info, Contexts.Power,
                PortClassification.Output);
            EverlustStringVerkabelung = new Port<double>(this, name + "Verluste der String-Verkabelung (EverlustStringVerkabelung)", parent.Info, Contexts.Power,
                PortClassification.Output);
            EverlustDCKabelGesamt = new Port<double>(this, name + "Verluste der Feldverkabelung und MC4-Steckverbunder gesamt (EverlustDCKabelGesamt)", parent.Info, Contexts.Power,
                PortClassification.Output);
            EverlustDCKabel = new Port<double>(this, name + "Verluste der Feldverkabelung (EverlustDCKabel)", parent.Info, Contexts.Power,
                PortClassification.Output);
            E = new Port<double>(this, name + "Feldenergie (E)", parent.Info, Contexts.Energy, PortClassification.Output);
            OutUOC = new Port<double>(this, name + "Feld-Leerlaufspannung (OutUMPP)", parent.Info, Contexts.Voltage, PortClassification.Output);
            OutUMPP = new Port<double>(this, name + "Feld-Punkt-Spannung (OutUMPP)", parent.Info, Contexts.Voltage, PortClassification.Output);
            Id = new Parameter<string>(this, "Name", Contexts.IndikatorString);
            Rstrang = new Parameter<double>(this, "ohmscher Widerstand jedes Strangs (CABINGedit.RStrang)", Contexts.Resistance);
            RkabelDC = new Parameter<double>(this, "DC-Kabelwiderstand eines Potentialwegs (RkabelDC)", Contexts.Resistance);
            Straenge = new Parameter<int>(this, "Strang-Anzahl (Straenge)", Contexts.NumberOf);
        }

        #region Structure

        /// <summary>
        /// The outer list holds one entry per string and the inner list holds that string's series
        /// modules. The code treats Module[0][0] as the representative module and Module[0].Count
        /// as the number of modules per string, so at least one string must exist.
        /// </summary>
        internal List<List<IPvModul>> Module = new List<List<IPvModul>>();
        public Parameter<string> Id;
        public Parameter<double> Rstrang;
        public Parameter<double> RkabelDC;
        public Parameter<int> Straenge;
        #endregion

        #region internals

        internal double PMPP;
        internal double x_strich;
        internal double IK0;
        internal double UOC;
        internal double UMPP;
        internal double IKPoint;
        //Modulfläche für jeden RefMod im Feld
        internal List<double> areas;
        //STC-Leistung für jeden RefMod im Feld
        internal List<double> pSTC;
        /// <summary>
        /// Field curve with voltage as x and summed current as y, rebuilt by either calculation
        /// path. NmalImandUm holds the same points with the axes swapped.
        /// </summary>
        internal LinearInterpolation NmandUm;
        internal LinearInterpolation NmalImandUm;
        /// <summary>
        /// One curve per string, with voltage as x and current as y. In the uniform path every
        /// entry is built from the same two arrays.
        /// </summary>
        internal LinearInterpolation[] uniqueStringKollektor;
        #endregion

        #region Port Declarations

        /// <summary>
        /// Accumulates Environment.TickCount differences per calculation phase. Kennlinie_berechnen
        /// adds to slots 2 to 5.
        /// </summary>
        private long[] rechenzeiten = new long[8];
        public Port<double> InIFeldTracker;
        public Port<LinearInterpolation> OutKennlinie;
        public Port<double> InPPoptimizerAbregelung;
        public Port<double[]> TotalArea;
        public Port<double> EverlustVerschmutzung;
        public Port<double> RatioBifaciality;
        public Port<double[]> STCPower;
        public Port<double> Eideal;
        public Port<double> RatioPmppZuPmppUnverschattet;
        public Port<double> EverlustTemperatur;
        public Port<double> EverlustDioden;
        public Port<double> EverlustMismatch;
        public Port<double> EverlustPowerOptimizer;
        public Port<double> EgewinnOhmisch;
        public Port<double> EverlustMismatchUser;
        public Port<double> EverlustStringVerkabelung;
        public Port<double> E;
        public Port<double> EverlustDCKabelGesamt;
        public Port<double> EverlustDCKabel;
        public Port<double> OutUOC;
        public Port<double> OutUMPP;
        /// <summary>
        /// These three flags are computed once in Initialise and only read afterwards, so later
        /// changes to Module do not update them.
        /// </summary>
        private bool allAreSame;
        private bool kstrangOkay;
        private bool isDiffusAbschattungGleichInStrang;
        /// <summary>
        /// One builder per string, created in Initialise. Each receives lines of simulation time, a
        /// semicolon and the string curve text.
        /// </summary>
        public List<StringBuilder> ivListStraenge;
        public StringBuilder ivListFeld;

        #endregion

        #region Methodes

        /// <summary>
        /// Must run before CalculateKennlinie. It caches the three flags, fills areas and pSTC, and
        /// creates Straenge.Value string builders, which the per-string logging later indexes by
        /// string position.
        /// </summary>
        public void Initialise()
        {
            allAreSame = KennlinienHelper.AlleRefModsGleich(Module);
            kstrangOkay = KennlinienHelper.CheckStränge(Straenge.Value, Module);
            isDiffusAbschattungGleichInStrang = KennlinienHelper.AlleDiffusAbschattungenGleich(Module);
            GetAreaAndSTCPower();
            ivListFeld = new StringBuilder();
            ivListStraenge = new List<StringBuilder>();
            for (int i = 0; i < Straenge.Value; i++)
            {
                ivListStraenge.Add(new StringBuilder());
            }
        }


        /// <summary>
        /// Sums module area and STC power either into one total for the whole field or per
        /// reference-module key. The CheckIfAllStringsEqual result chooses which.
        /// </summary>
        private void GetAreaAndSTCPower()
        {
            //sämtliche RefMod-Bezeichnungen im ganzen PVFeld
            var refModAreas = new Dictionary<string, double>();
            //sämtliche STC-Leistung, die mit jedem RefMod in Verbindung stehen
            var refModPSTC = new Dictionary<string, double>();
            if (CheckIfAllStringsEqual())//alle Stränge identisch
            {
                double area = 0;
                double pSTCKWP = 0;
                foreach (List<IPvModul> strings in Module)
                {
                    foreach (IPvModul module in strings)
                    {
                        area += module.GetArea();
                        pSTCKWP += module.GetStcPower();
                    }
                }
                // A single aggregate entry holds the totals over every module, so areas and pSTC
                // each end up with exactly one value.
                refModAreas.Add("", area);
                refModPSTC.Add("", pSTCKWP);
            }
            else //jeder String eigen zu berechnen
            {
                foreach (List<IPvModul> strings in Module)
                {
                    foreach (IPvModul module in strings)
                    {
                        //es können auch mehrere RefMods in Reihe sein
                        foreach (var g in module.GetRefModComparer().Distinct())
                        {
                            if (!refModAreas.ContainsKey(g))
                            {
                                refModAreas.Add(g, 0);
                                refModPSTC.Add(g, 0);
                            }
                            refModAreas[g] += module.GetArea();
                            refModPSTC[g] += module.GetStcPower();
                        }
                    }
                }
            }

            // Both dictionaries receive the same keys in the same sequence. Their values become
            // the lists areas and pSTC.
            areas = refModAreas.Values.ToList();
            pSTC = refModPSTC.Values.ToList();
        }

        /// <summary>
        /// Chooses between the uniform path and the general point-by-point summation. IFeldTracker
        /// is handed only to the general path.
        /// </summary>
        internal void CalculateKennlinie(int i, SimulationInfo info, double IFeldTracker, bool isBifacial)
        {
            bool allesUnverschattet = false;
            if (isBifacial)
            {
                // The flag tells whether the plant has any shading at all (the modules get it as
                // isThereEverShadow); without shading the field counts as unshaded without a check.
                SetAbschattung(info);
                allesUnverschattet = KennlinienHelper.AlleUnverschattet(info, Module);
            }
            else
            {
                allesUnverschattet = true;
            }
            // True only for one string holding one module.
            bool nurEinModul = Module.Count*Module[0].Count == 1;
            // The uniform path needs identical reference modules, a string layout accepted by
            // CheckStränge, and equal diffuse shading within strings. It also needs either no
            // shading or a single module. If any condition fails, control goes to
            // Kennlinie_berechnen.
            if (allAreSame && kstrangOkay && isDiffusAbschattungGleichInStrang && (allesUnverschattet || nurEinModul))
            {
                // Only Module[0][0] computes its curve here. SummierPunkteVonAllenModulen then
                // scales that curve to the field and copies it to every module.
                Module[0][0].CalculateKennlinie(info, isBifacial, nurEinModul);
                SummierPunkteVonAllenModulen(info);
            }
            else
            {
                Kennlinie_berechnen(info, IFeldTracker, isBifacial);
            }
        }

        //das heißt, wenn bloß ein einziges modul ODER alle strings gleich sind und die Physik gleich ist
        private void SummierPunkteVonAllenModulen(SimulationInfo info)
        {
            if (!ModulKennlinienVorhanden())
            {
                NmandUm = new LinearInterpolation(new double[1], new double[1]);
                NmalImandUm = new LinearInterpolation(new double[1], new double[1]);
                UMPP = 0;
                IKPoint = 0;
            }
            long time = Environment.TickCount;
            int strAnz = Straenge.Value;
            uniqueStringKollektor = new LinearInterpolation[strAnz];
            double rStr = Rstrang.Value;
            double rkabel = RkabelDC.Value;
            // The module count of the first string is used as the series count for every string.
            int Ucount = Module[0].Count;

            int count = Module[0][0].UvonIKennlinie.xWerte.Length;
            double[][] ki_data = new double[strAnz][];
            double[][] ku_data = new double[strAnz][];
            double[] n_mal_i = new double[count];
            double[] n_mal_u = new double[count];
            ki_data[0] = new double[count];
            ku_data[0] = new double[count];
            // Each module point becomes a string point (same current, voltage times modules per
            // string minus I·Rstrang) and a field point (current times string count, minus the
            // cable drop). Example with 20 modules, 3 strings, Rstrang 0.5 and RkabelDC 0.1: the
            // point 8 A / 30 V gives a string voltage of 596 V and a field point of 24 A / 593.6
            // V.
            for (int Zähler = 0; Zähler < count; Zähler++)
            {
                double iModul = Module[0][0].UvonIKennlinie.xWerte[Zähler];
                double n_i = iModul * strAnz;
                double n_u = Module[0][0].UvonIKennlinie.yWerte[Zähler] * Ucount - iModul * rStr;
                ki_data[0][Zähler] = iModul;
                ku_data[0][Zähler] = n_u;
                n_mal_i[Zähler] = n_i;
                n_mal_u[Zähler] = n_u - n_i*rkabel;
            }

            //erstelle uniqueStringKollektor und gib wie bisher auch aus
            for (int strang = 0; strang < strAnz; strang++)
            {
                // Every string gets a curve of the same string points, with voltage as x and
                // current as y.
                uniqueStringKollektor[strang] = new LinearInterpolation(ku_data[0], ki_data[0]);
            }

            //nun die Gesamtkennlinie zusammenfassen
            NmandUm = new LinearInterpolation(n_mal_u, n_mal_i);
            NmalImandUm = new LinearInterpolation(n_mal_i, n_mal_u);
            // The maximum power point is scaled the same way. With Impp 8 A, Umpp 30 V, 20
            // modules, 3 strings, Rstrang 0.5 and RkabelDC 0.1, IKPoint becomes 24 A and UMPP
            // becomes 600 − 4 − 2.4 = 593.6 V.
            IKPoint = Module[0][0].Impp*strAnz;
            UMPP = Module[0][0].Umpp*Ucount - Module[0][0].Impp*rStr - IKPoint*rkabel;
            // IK0 and UOC take the first y value of each curve as it is stored.
            IK0 = NmalImandUm.yWerte[0];
            UOC = NmandUm.yWerte[0];

            //das Resultat ist gleich für alle Module/Strings/Stränge. Man benötigt das aber insgesamt einmal für den Anlagenertrag.
            //die Intepolationswerte können später usw. gebraucht werden.
            foreach (List<IPvModul> strang in Module) // jedes Modul im Gesamt-PV-Feld
            {
                foreach (IPvModul module in strang)
                {
                    module.CopyFromUniqueModule(Module[0][0]);
                }
            }
            // Logs only when OutKennlinie is logged, StepSize equals LogInterval and the curve has
            // more than one point.
            if (OutKennlinie.LogThis && info.StepSize == info.LogInterval && NmandUm.xWerte.Length > 1)
            {
                ivListFeld.Append(info.SimulationTime);
                ivListFeld.Append(";");
                ivListFeld.Append(NmandUm);
                ivListFeld.Append("\r\n");
            }
        }

        //das heißt, wenn nicht alle strings gleich sind und die physikalische Berechnung unterschiedlich ist
        private void Kennlinie_berechnen(SimulationInfo info, double IFeldTracker, bool isBifacial)
        {
            // time is reset before each measured phase, and the elapsed ticks go into
            // rechenzeiten.
            long time = Environment.TickCount;

            if (!ModulKennlinienVorhanden())
            {
                NmandUm = new LinearInterpolation(new double[1], new double[1]);
                NmalImandUm = new LinearInterpolation(new double[1], new double[1]);
                UMPP = 0;
                IKPoint = 0;
            }

            // Holds one curve per string in Module order. Its position later selects the matching
            // ivListStraenge builder.
            List<LinearInterpolation> uniqueStringKollektorList = new List<LinearInterpolation>();//for each string

            //summierte STC-Leistung aller Module (von MPP-Tracker verwaltet)
            double pSTCtotal = 0;

            foreach (var strang in Module)
            {
                time = Environment.TickCount;
                List<double> xintSTC = new List<double>();//for each string
                List<double> yintSTC = new List<double>();//for each string

                // The helper groups the string's modules into distinct ones with their counts and
                // scales their curves. The summation below reads only the scaled modules.
                List<KeyValuePair<IPvModul, int>> uniqueModules = KennlinienHelper.GetUniqueModules(strang, info, isBifacial);
                List<IPvModul> scaledModules = KennlinienHelper.ScaleKennlinieOfUniqueGroup(uniqueModules);
                // The string counts as iso only if every distinct module's curve is an
                // IsoInterpolation.
                bool strangIsIso = true;
                foreach (var key in uniqueModules)
                {
                    strangIsIso &= key.Key.UvonIKennlinie is IsoInterpolation;
                }
                //wenn das Modul eine IsoIV-Kennlinie besitzt, wird die Spannung durch die summierte Pmpp des Strangs begrenzt

                double pSTCofString = 0;
                // The string's power cap is the sum of Pmpp over the distinct modules. It and
                // pSTCtotal grow only for iso strings.
                if (strangIsIso)
                {
                    foreach (var key in uniqueModules)
                    {
                        pSTCofString += key.Key.Pmpp;
                    }
                    pSTCtotal += pSTCofString;
                }

                rechenzeiten[2] += Environment.TickCount - time;
                time = Environment.TickCount;
                // With more than 10 scaled modules, only modules whose IndexOf position leaves
                // remainder 1 modulo 3 supply sample currents. Every other module still adds its
                // voltage at each sampled current.
                bool big = scaledModules.Count > 10;
                for (int i = 0; i < scaledModules.Count; i++) //jedes Modul dieses Strangs mit sonstigen Modulbesonderheiten zusammenzählen
                {
                    IPvModul m = scaledModules[i];
                    if (!big || scaledModules.IndexOf(m) % 3 == 1) //spart ca. 2/3 Rechenzeit
                    {
                        // Series addition: for each current x of this module, the voltages of all
                        // other scaled modules at x are added. Example: 300 V plus 200 V at 5 A
                        // gives y = 500 V.
                        for (int Zähler = 0; Zähler < m.UvonIKennlinie.xWerte.Length; Zähler++)
                        {
                            double x = m.UvonIKennlinie.xWerte[Zähler];
                            double y = m.UvonIKennlinie.yWerte[Zähler];
                            for (int i2 = 0; i2 < scaledModules.Count; i2++)
                            {
                                if (i != i2)
                                {
                                    IPvModul m2 = scaledModules[i2];
                                    y += m2.UvonIKennlinie.GetY(x);
                                }
                            }
                            double faktorStangNStrang = 1;
                            xintSTC.Add(x*faktorStangNStrang);
                            // Subtracts the string resistance drop. At 5 A with Rstrang 1, the 500
                            // V from the series addition becomes 495 V.
                            double yWert =  y - x * faktorStangNStrang *Rstrang.Value;


                            // For iso strings the voltage is capped at pSTCofString divided by the
                            // current. With a 2000 W cap at 5 A, 495 V is cut to 400 V.
                            if (strangIsIso && yWert > pSTCofString/(x*faktorStangNStrang))
                            {
                                yWert = pSTCofString/(x*faktorStangNStrang);
                            }
                            yintSTC.Add(yWert);
                        }
                    }
                }

                rechenzeiten[3] +=  Environment.TickCount - time;
                time = Environment.TickCount;
                double[] xStc = xintSTC.ToArray();
                double[] yStc = yintSTC.ToArray();
                // Built with voltage as x and current as y, as an IsoInterpolation only when the
                // whole string is iso. It then goes through CleanKennlinie with the argument 0.05
                // before it is stored.
                LinearInterpolation uniqueKollektorIntpol = strangIsIso
                    ? new IsoInterpolation(yStc, xStc)
                    : new LinearInterpolation(yStc, xStc);
                uniqueKollektorIntpol = KennlinienHelper.CleanKennlinie(uniqueKollektorIntpol, 0.05);
                uniqueStringKollektorList.Add(uniqueKollektorIntpol);
                // Called only after the loop above has finished reading this string's scaled
                // curves.
                KennlinienHelper.ResetKennlinieOfUniqueGroup(uniqueModules);
                rechenzeiten[4] +=  Environment.TickCount - time;
            }

            uniqueStringKollektor = uniqueStringKollektorList.ToArray();
            // Written only when there is more than one string and StepSize equals LogInterval.
            // strang counts from 1 and indexes ivListStraenge at strang − 1, so Initialise must
            // have created at least one builder per string. A single-point curve is skipped but
            // still advances the index.
            if (OutKennlinie.LogThis && uniqueStringKollektorList.Count > 1)
            {
                if (info.StepSize == info.LogInterval)
                {
                    int strang = 1;
                    foreach (var str in uniqueStringKollektorList)
                    {
                        if (str.xWerte.Length > 1)
                        {
                            ivListStraenge[strang - 1].Append(info.SimulationTime);
                            ivListStraenge[strang - 1].Append(";");
                            ivListStraenge[strang - 1].Append(str);
                            ivListStraenge[strang - 1].Append("\r\n");
                        }
                        strang++;
                    }
                }
            }

            time = Environment.TickCount;
            List<double> nmalIntp = new List<double>();
            List<double> numIntp = new List<double>();
            // Starts at zero, so UMPP and IKPoint change only for a point with positive power.
            // Otherwise they keep the values they had before this call.
            double MAXPMPP = 0;

            // With more than 4 strings, only strings whose IndexOf position leaves remainder 1
            // modulo 3 supply sample voltages. All strings are still summed at each of those
            // voltages.
            bool big2 = uniqueStringKollektorList.Count > 4;
            double rkabel = RkabelDC.Value;
            bool allStrangsAreIso = true;
            foreach (var str in uniqueStringKollektorList)
            {
                allStrangsAreIso &= str is IsoInterpolation;
            }
            // Parallel combination: at each sampled voltage the currents of all strings add, then
            // the cable drop is taken off. Example: strings giving 8 A and 7.5 A at 600 V sum to
            // 15.5 A, and with RkabelDC 0.2 the voltage becomes 596.9 V.
            foreach (var s in uniqueStringKollektorList)
            {
                if (!big2 || uniqueStringKollektorList.IndexOf(s) % 3 == 1)
                {
                    for (int Zähler = 0; Zähler < s.xWerte.Length; Zähler++)
                    {
                        double x = s.xWerte[Zähler];
                        double y = 0;
                        foreach (var s2 in uniqueStringKollektorList)
                        {
                            y += s2.GetY(x);
                        }
                        double yWert = x - y * rkabel;

                        // When every string is iso and the reduced voltage exceeds pSTCtotal
                        // divided by the current, the current is replaced by pSTCtotal divided by
                        // the reduced voltage.
                        if (allStrangsAreIso && yWert > pSTCtotal/y)
                        {
                            y = pSTCtotal/yWert;
                        }
                        nmalIntp.Add(y);
                        numIntp.Add(yWert);
                        // The maximum power point is searched on the reduced voltage yWert, as
                        // used by the stored curve.
                        if (MAXPMPP < yWert*y)
                        {
                            UMPP = yWert;
                            IKPoint = y;
                            MAXPMPP = UMPP*IKPoint;
                        }
                    }
                }
            }
            double[] n_mal_i = nmalIntp.ToArray();
            double[] n_mal_u = numIntp.ToArray();

            // Both field curves are rebuilt from the collected points, with the axes swapped
            // between them.
            NmandUm = new LinearInterpolation(n_mal_u, n_mal_i);
            NmalImandUm = new LinearInterpolation(n_mal_i, n_mal_u);
            IK0 = NmalImandUm.yWerte[0];
            UOC = NmandUm.yWerte[0];

            rechenzeiten[5] +=  Environment.TickCount - time;

            // Uses the same log condition and line format as the uniform path.
            if (OutKennlinie.LogThis)
            {
                if (info.StepSize == info.LogInterval)
                {
                    if (NmandUm.xWerte.Length > 1)
                    {
                        ivListFeld.Append(info.SimulationTime);
                        ivListFeld.Append(";");
                        ivListFeld.Append(NmandUm);
                        ivListFeld.Append("\r\n");
                    }
                } 
            }
        }

        /// <summary>
        /// Returns true as soon as one module reports a non-zero reference curve. It returns false
        /// when no module does, including when Module is empty.
        /// </summary>
        private bool ModulKennlinienVorhanden()
        {
            foreach (var strang in Module)
            {
                foreach (var mod in strang)
                {
                    if (mod.RefModHasIvCurveOtherThan0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Recomputes live the first two checks that Initialise caches. GetAreaAndSTCPower uses the
        /// result to choose between one total and per-key sums.
        /// </summary>
        public bool CheckIfAllStringsEqual()
        {
            return KennlinienHelper.AlleRefModsGleich(Module) && KennlinienHelper.CheckStränge(Straenge.Value, Module);
        }

        /// <summary>
        /// Calls SetShadows with the step's info on every module. CalculateKennlinie calls this
        /// only when its flag is true, and before AlleUnverschattet.
        /// </summary>
        private void SetAbschattung(SimulationInfo info)
        {
            foreach (var strang in Module)
            {
                foreach (var mod in strang)
                {
                    mod.SetShadows(info);
                }
            }
        }

        #endregion
    }
}
