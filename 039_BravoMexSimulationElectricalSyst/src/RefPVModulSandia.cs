using System.Collections.Concurrent;
using BravoMex.Simulation.MathHelpers;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class RefPVModulSandia : SubComponent, IRefModul
    {
        #region Properties
        public Parameter<double> NrOfCells;
        /// <summary>
        /// A0–A4 feed GetF1 and B0–B5 feed GetF2. C0/C1 shape Impp, C2/C3 Umpp, C4/C5 Ix and C6/C7
        /// Ixx.
        /// </summary>
        public Parameter<double> A0;
        public Parameter<double> A1;
        public Parameter<double> A2;
        public Parameter<double> A3;
        public Parameter<double> A4;
        public Parameter<double> B0;
        public Parameter<double> B1;
        public Parameter<double> B2;
        public Parameter<double> B3;
        public Parameter<double> B4;
        public Parameter<double> B5;
        public Parameter<double> C0;
        public Parameter<double> C1;
        public Parameter<double> C2;
        public Parameter<double> C3;
        public Parameter<double> C4;
        public Parameter<double> C5;
        public Parameter<double> C6;
        public Parameter<double> C7;
        public Parameter<double> IxSTC;
        public Parameter<double> IxxSTC;
        public Parameter<double> AlphaIsc;
        public Parameter<double> AlphaImpp;
        public Parameter<double> BetaUocSTC;
        public Parameter<double> MBetaUoc;
        public Parameter<double> BetaUmppSTC;
        public Parameter<double> MBetaUmpp;
        public Parameter<double> Fd;
        public Parameter<double> DiodeFactor;
        public Parameter<int> Einbau;
        public Parameter<int> ModulArt;
        #endregion Properties

        #region PrivateVariables
        /// <summary>
        /// Shared module state. Simulate reads its angles, temperature value and corrected
        /// currents, and writes U0, I0, Umpp and Impp back to it.
        /// </summary>
        private RefPVModul _Modul;
        private double[,] UvonIe;
        /// <summary>
        /// Recreated on each Simulate. Index 0 holds Uoc, 1 Isc, 2 Umpp, 3 Impp, 4 the power
        /// Umpp·Impp and 5 that power divided by Uoc·Isc.
        /// </summary>
        private double[] ergebnis;
        private double Ix;
        private double Ixx;
        private double[] Vln;
        private double[] I;
        private LinearInterpolation _UvonIKennlinie;
        private LinearInterpolation _UvonIKennlinieDiffus;
        /// <summary>
        /// Not created in this class. It stays null until assigned through its property.
        /// </summary>
        private ConcurrentDictionary<string, LinearInterpolation> _SchonGerechneteUvonIKennlinie;
        #endregion PrivateVariables

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RefPVModulSandia(Component parent, string name) : 
        base(parent, name)
        {
            Vln = new double[5];
            I = new double[5];

            TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));

            NrOfCells = new Parameter<double>(this, "NrOfCells", Contexts.NumberOf);
            A0 = new Parameter<double>(this, "A0");
            A1 = new Parameter<double>(this, "A1");
            A2 = new Parameter<double>(this, "A2");
            A3 = new Parameter<double>(this, "A3");
            A4 = new Parameter<double>(this, "A4");
            B0 = new Parameter<double>(this, "B0");
            B1 = new Parameter<double>(this, "B1");
            B2 = new Parameter<double>(this, "B2");
            B3 = new Parameter<double>(this, "B3");
            B4 = new Parameter<double>(this, "B4");
            B5 = new Parameter<double>(this, "B5");
            C0 = new Parameter<double>(this, "C0");
            C1 = new Parameter<double>(this, "C1");
            C2 = new Parameter<double>(this, "C2");
            C3 = new Parameter<double>(this, "C3");
            C4 = new Parameter<double>(this, "C4");
            C5 = new Parameter<double>(this, "C5");
            C6 = new Parameter<double>(this, "C6");
            C7 = new Parameter<double>(this, "C7");
            IxSTC = new Parameter<double>(this, "IxSTC");
            IxxSTC = new Parameter<double>(this, "IxxSTC");
            AlphaIsc = new Parameter<double>(this, "AlphaIsc");
            AlphaImpp = new Parameter<double>(this, "AlphaImpp");
            BetaUocSTC = new Parameter<double>(this, "BetaUocSTC");
            MBetaUoc = new Parameter<double>(this, "MBetaUoc");
            BetaUmppSTC = new Parameter<double>(this, "BetaUmppSTC");
            MBetaUmpp = new Parameter<double>(this, "MBetaUmpp");
            Fd = new Parameter<double>(this, "Fd");
            DiodeFactor = new Parameter<double>(this, "DiodeFactor");
            // The field names differ from the registered parameter names ("AufdachIndachADor" for
            // ModulArt, "Einbausituation" for Einbau), and lookups by name use the registered
            // ones.
            ModulArt = new Parameter<int>(this, "AufdachIndachADor", Contexts.IndikatorNumber);
            Einbau = new Parameter<int>(this, "Einbausituation", Contexts.IndikatorNumber);

            // Created after all parameters, under the same name as this subcomponent.
            Modul = new RefPVModul(this, name);
        }

        #region Functions
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialise(SimulationInfo info)
        {
            // Thermal setup runs before electrical setup. Simulate depends on the corrected
            // currents set in InitialiseElectric.
            InitialiseThermics(info);
            InitialiseElectric();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitialiseElectric()
        {
            // The parameter arrays are prepared before the STC values below are read from the
            // module.
            Modul.InitialiseParameterArrays();

            // The STC open-circuit-side current and MPP current are each adjusted by the
            // manufacturer deviation. Simulate uses these corrected values, not the raw STC ones.
            Modul.I0Korrigiert = Modul.GetCorrectedValue(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
            Modul.ImppKorrigiert = Modul.GetCorrectedValue(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitialiseThermics(SimulationInfo info)
        {
            // The thermal model takes its installation value from Modul.Einbau, not from this
            // class's own Einbau parameter.
            Modul.Thermie = new ModulThermieKlassisch(info)
            {
                Einbausituation = Modul.Einbau.Value,
                Area = Modul.Area.Value,
                Weight = Modul.Weight.Value,
                IsHalfcellModul = Modul.IsHalfCellModule.Value
            };
            Modul.Thermie.Initialisierung();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Simulate(bool withDiffuse)
        {
            ergebnis = new double[8];

            ergebnis[4] = 0;

            var tmodul = Modul.Tzelle;
            var getal = Modul.einfallsWinkel;
            var Ga = Modul.diffuserEinfallsWinkel;
            double P = Modul.mTmodul.Value;
            // The module's angles go through GetAngleDEG before any of the formulas below use
            // them.
            double Tetazero = SandiaModel.GetAngleDEG(Modul.TetaZero);
            double Tetadiffus = SandiaModel.GetAngleDEG(Modul.TetaDiffus);
            double Tetabeta = SandiaModel.GetAngleDEG(Modul.TetaBeta);
            double Teta = SandiaModel.GetAngleDEG(Modul.Teta);
            double P2P0 = 0;
             
            double AMa = SandiaModel.GetAM(Tetazero);

            // f1 is the A-polynomial evaluated at an air mass derived from the zenith-angle-based
            // AM. f2 is the B-polynomial evaluated at an angle combined from all four angles.
            double f1 = SandiaModel.GetF1(SandiaModel.GetAMa(SandiaModel.GetP2P0(P2P0), AMa), A0.Value, A1.Value, A2.Value, A3.Value, A4.Value);
            double f2 = SandiaModel.GetF2(SandiaModel.GetTheta(Teta, Tetabeta, Tetadiffus, Tetazero), B0.Value, B1.Value, B2.Value, B3.Value, B4.Value, B5.Value);
            // Isc combines the corrected reference current, both correction factors, the direct
            // and diffuse inputs (getal, Ga) weighted by Fd, and the temperature coefficient
            // applied with P.
            ergebnis[1] = SandiaModel.GetIsc(Modul.I0Korrigiert, f1, getal, f2, Fd.Value, Ga, AlphaIsc.Value, P);

            // Ee is derived from the Isc just computed, so it must follow that step. Every later
            // value (Impp, Umpp, Uoc, Ix, Ixx) depends on it.
            double Ee = SandiaModel.GetEe(ergebnis[1], Modul.I0Korrigiert, AlphaIsc.Value, P);

            ergebnis[3] = SandiaModel.GetImpp(Modul.ImppKorrigiert, C0.Value, Ee, C1.Value, AlphaImpp.Value, P);

            // Vt and the irradiance-dependent Beta coefficients must be ready before Umpp and Uoc
            // are computed.
            double Vt = SandiaModel.GetThermalVoltage(P, DiodeFactor.Value);

            double BetaUmpp = SandiaModel.GetBetaUmpp(BetaUmppSTC.Value, MBetaUmpp.Value, Ee);
            ergebnis[2] = SandiaModel.GetUmpp(Modul.UmppSTC.Value, C2.Value, C3.Value, NrOfCells.Value, Vt, P, Ee, BetaUmpp);

            double BetaUoc = SandiaModel.GetBetaUoc(BetaUocSTC.Value, MBetaUoc.Value, Ee);
            ergebnis[0] = SandiaModel.GetUoc(Modul.U0STC.Value, NrOfCells.Value, Vt, P, Ee, BetaUoc);

            // Ix and Ixx are the currents at the two intermediate voltages placed in Vln[1] and
            // Vln[3] below.
            Ix = SandiaModel.GetIx(IxSTC.Value, Ee, C4.Value, C5.Value, AlphaIsc.Value, P);
            Ixx = SandiaModel.GetIxx(IxxSTC.Value, Ee, C6.Value, C7.Value, AlphaImpp.Value, P);

            ergebnis[4] = ergebnis[2] * ergebnis[3];
            // If Uoc or Isc comes out zero, the double division yields infinity or NaN rather than
            // throwing.
            ergebnis[5] = ergebnis[4] / ergebnis[0] / ergebnis[1];

            Modul.U0 = ergebnis[0];
            Modul.I0 = ergebnis[1];
            Modul.Umpp = ergebnis[2];
            Modul.Impp = ergebnis[3];

            // Voltage points run from short circuit to open circuit. For example, with U0 = 40 and
            // Umpp = 32 they are 0, 20, 32, 36 and 40. They ascend only while Umpp lies between
            // U0/2 and U0.
            Vln[0] = 0;
            Vln[1] = Modul.U0 / 2;
            Vln[2] = Modul.Umpp;
            Vln[3] = (Modul.U0 + Modul.Umpp) / 2;
            Vln[4] = Modul.U0;

            // Currents pair with the voltages above: Isc at 0 V, Ix at U0/2, Impp at Umpp, Ixx at
            // the midpoint between Umpp and U0, and 0 at U0.
            I[0] = Modul.I0;
            I[1] = Ix;
            I[2] = Modul.Impp;
            I[3] = Ixx;
            I[4] = 0;
        }

        /// <summary>
        /// Methode zur Bestimmung der Spannung zu einem gegebenem Strom
        /// </summary>
        /// <param name="i">Stromstärke in der Einheit [A]</param>
        /// <returns>Spannung in der Einheit [V]</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetU(double i)
        {
            // The spline is rebuilt on every call with current as x. The currents fall from Isc to
            // 0, so x is given in descending order.
            var spline = new Spline(I, Vln);
            return spline.GetY(i);
        }

        /// <summary>
        /// Methode zur Bestimmung des Stromes zu einer gegebenen Spannung
        /// </summary>
        /// <param name="u">Spannung in der Einheit [V]</param>
        /// <returns>Stromstärke in der Einheit [A]</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetI(double u)
        {
            // Same points with voltage as x. The spline is rebuilt per call, so the result follows
            // whatever the last Simulate stored.
            var spline = new Spline(Vln, I);
            return spline.GetY(u);
        }
        #endregion Functions

        #region Getters and Setters
        public RefPVModul Modul
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Modul; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Modul = value; }
        }

        public LinearInterpolation UvonIKennlinie
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _UvonIKennlinie; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _UvonIKennlinie = value; }
        }

        public LinearInterpolation UvonIKennlinieDiffus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _UvonIKennlinieDiffus; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _UvonIKennlinieDiffus = value; }
        }

        public ConcurrentDictionary<string, LinearInterpolation> SchonGerechneteUvonIKennlinie
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _SchonGerechneteUvonIKennlinie; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _SchonGerechneteUvonIKennlinie = value; }
        }
        #endregion Getters and Setters
    }
}
