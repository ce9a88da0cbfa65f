/*
 * Computes a PV module's characteristic values per step through SandiaModel and keeps its I–U
 * curve as five points. Initialise has to run before Simulate, since Simulate reads the corrected
 * STC currents it sets. Simulate turns the sun and module angles into air mass, incidence angle
 * and the factors f1 and f2, and gets Isc from beam and diffuse irradiance. It then derives Ee
 * from Isc, computes the remaining currents and voltages from Ee, and writes U0, I0, Umpp and Impp
 * into Modul. GetU and GetI interpolate the five points with a spline in either direction.
 */
using System.Collections.Concurrent;
using BravoMex.Simulation.MathHelpers;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    public class RefPVModulSandia : SubComponent, IRefModul
    {
        /// <summary>
        /// Cell count used with the thermal voltage in the Umpp and Uoc formulas.
        /// </summary>
        public Parameter<double> NrOfCells;
        /// <summary>
        /// Coefficients for SandiaModel.GetF1, evaluated at the value GetAMa derives from the air
        /// mass.
        /// </summary>
        public Parameter<double> A0;
        public Parameter<double> A1;
        public Parameter<double> A2;
        public Parameter<double> A3;
        public Parameter<double> A4;
        /// <summary>
        /// Coefficients for SandiaModel.GetF2, evaluated at the incidence angle theta.
        /// </summary>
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
        /// <summary>
        /// Weight that GetIsc applies to the diffuse irradiance.
        /// </summary>
        public Parameter<double> Fd;
        public Parameter<double> DiodeFactor;

        public Parameter<int> Einbau;
        public Parameter<int> ModulArt;

        // References
        private RefPVModul modul;

        private double[,] matrix;
        /// <summary>
        /// Slots per Simulate call: 0 Uoc, 1 Isc, 2 Umpp, 3 Impp, 4 Pmpp, 5 fill factor; slots 6
        /// and 7 are not written here.
        /// </summary>
        private double[] kennwerte;
        /// <summary>
        /// Currents placed at U0/2 and (U0 + Umpp)/2 on the five-point curve.
        /// </summary>
        private double ix;
        private double ixx;

        /// <summary>
        /// Five-point curve, overwritten by each Simulate call and read by GetU and GetI.
        /// </summary>
        private double[] spannungsWerte = new double[5];
        private double[] stromWerte = new double[5];
        private LinearInterpolation uvonIKennlinie;
        private LinearInterpolation uvonIKennlinieDiffus;
        private ConcurrentDictionary<string, LinearInterpolation> schonGerechneteUvonIKennlinie;
        
        public RefPVModulSandia(Component parent, string name)
            : base(parent, name)
        {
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
            // C0 to C6 are registered under the strings shown here, not under their field names.
            C0 = new Parameter<double>(this, "alpha_isc");
            C1 = new Parameter<double>(this, "alpha_impp");
            C2 = new Parameter<double>(this, "beta_voc0");
            C3 = new Parameter<double>(this, "mBeta_voc");
            C4 = new Parameter<double>(this, "Delta_Tc_n");
            C5 = new Parameter<double>(this, "beta_vmp0");
            C6 = new Parameter<double>(this, "mBetaVmp");
            // C7 is registered under its own name.
            C7 = new Parameter<double>(this, "C7");
            IxSTC = new Parameter<double>(this, "Ix");
            IxxSTC = new Parameter<double>(this, "Ixx");
            AlphaIsc = new Parameter<double>(this, "Isc");
            AlphaImpp = new Parameter<double>(this, "I_m_maxnurmierung");
            BetaUocSTC = new Parameter<double>(this, "Uoc");
            MBetaUoc = new Parameter<double>(this, "Uoc_mnurmierung");
            BetaUmppSTC = new Parameter<double>(this, "Impp");
            MBetaUmpp = new Parameter<double>(this, "Impp_mnurmierung");
            Fd = new Parameter<double>(this, "DiffuserAnteilFaktor");
            DiodeFactor = new Parameter<double>(this, "AD");

            ModulArt = new Parameter<int>(this, "ModulArt", Contexts.IndikatorNumber);
            Einbau = new Parameter<int>(this, "Einbau", Contexts.IndikatorNumber);

            // Nested module holding the STC data, the thermal model and the computed
            // characteristic values.
            modul = new RefPVModul(this, name);
        }
        public RefPVModul Modul { get => modul; set => modul = value; }
        public LinearInterpolation UvonIKennlinie { get => uvonIKennlinie; set => uvonIKennlinie = value; }
        public LinearInterpolation UvonIKennlinieDiffus { get => uvonIKennlinieDiffus; set => uvonIKennlinieDiffus = value; }
        public ConcurrentDictionary<string, LinearInterpolation> SchonGerechneteUvonIKennlinie { get => schonGerechneteUvonIKennlinie; set => schonGerechneteUvonIKennlinie = value; }

        /// <summary>
        /// Runs thermics and then the electric setup; unlike the PVSol variant, no power optimizer
        /// is initialised.
        /// </summary>
        public void Initialise(SimulationInfo info)
        {
            InitialiseThermics(info);
            InitialiseElectric();
        }

        /// <summary>
        /// Only the STC currents are corrected by the manufacturer deviation here; everything else
        /// is computed per step in Simulate, which reads these two values.
        /// </summary>
        public void InitialiseElectric()
        {
            Modul.InitialiseParameterArrays();
            Modul.I0Korrigiert = Modul.GetCorrectedValue(Modul.I0STC.Value, Modul.Herstellerabweichung.Value);
            Modul.ImppKorrigiert = Modul.GetCorrectedValue(Modul.ImppSTC.Value, Modul.Herstellerabweichung.Value);
        }

        public void InitialiseThermics(SimulationInfo info)
        {
            Modul.ThermieKlassisch = new ModulThermieKlassisch(info)
            { Einbau = Modul.Einbau.Value, Area = Modul.Area.Value, Weight = Modul.Weight.Value, IsHalfCellModule = Modul.IsHalfCellModule.Value };
            Modul.ThermieKlassisch.Initialise();
        }

        /// <summary>
        /// Computes all characteristic values in one pass from beam and diffuse irradiance, sun and
        /// module angles, and cell temperature; a fresh kennwerte array is allocated on each call.
        /// </summary>
        public void Simulate(bool withDiffuse)
        {
            kennwerte = new double[8];
            double beamIrradiance = Modul.BeamIrradiance;
            double diffuseIrradiance = Modul.DiffuseIrradiance;
            double cellTemperature = Modul.mTmodul.Value;
            double zenithDEG = SandiaModel.GetAngleDEG(Modul.SunZenithAngle);
            double sunAzimuthDEG = SandiaModel.GetAngleDEG(Modul.SunAzimuth);
            double modulTiltDEG = SandiaModel.GetAngleDEG(Modul.ModuleTilt);
            double modulAzimuthDEG = SandiaModel.GetAngleDEG(Modul.ModuleAzimuth);
            // p2P is fixed at 0.0 and passed through GetP2P0 before GetAMa.
            double p2P = 0.0;
            double airMass = SandiaModel.GetAM(zenithDEG);
            double f1 = SandiaModel.GetF1(SandiaModel.GetAMa(SandiaModel.GetP2P0(p2P), airMass), A0.Value, A1.Value, A2.Value, A3.Value, A4.Value);
            double theta = SandiaModel.GetTheta(modulAzimuthDEG, modulTiltDEG, sunAzimuthDEG, zenithDEG);
            double f2 = SandiaModel.GetF2(theta, B0.Value, B1.Value, B2.Value, B3.Value, B4.Value, B5.Value);

            // Isc comes first because Ee is derived from it, and every later value (Impp, Umpp,
            // Uoc, Ix, Ixx) depends on Ee.
            kennwerte[1] = SandiaModel.GetIsc(modul.I0Korrigiert, f1, beamIrradiance, f2, Fd.Value, diffuseIrradiance, AlphaIsc.Value, cellTemperature);
            double ee = SandiaModel.GetEe(kennwerte[1], modul.I0Korrigiert, AlphaIsc.Value, cellTemperature);
            kennwerte[3] = SandiaModel.GetImpp(modul.ImppKorrigiert, C0.Value, ee, C1.Value, AlphaImpp.Value, cellTemperature);
            double thermalVoltage = SandiaModel.GetThermalVoltage(cellTemperature, DiodeFactor.Value);
            double betaUmpp = SandiaModel.GetBetaUmpp(BetaUmppSTC.Value, MBetaUmpp.Value, ee);
            kennwerte[2] = SandiaModel.GetUmpp(modul.UmppSTC.Value, C2.Value, C3.Value, NrOfCells.Value, thermalVoltage, cellTemperature, ee, betaUmpp);
            double betaUoc = SandiaModel.GetBetaUoc(BetaUocSTC.Value, MBetaUoc.Value, ee);
            kennwerte[0] = SandiaModel.GetUoc(modul.U0STC.Value, NrOfCells.Value, thermalVoltage, cellTemperature, ee, betaUoc);
            ix = SandiaModel.GetIx(IxSTC.Value, ee, C4.Value, C5.Value, AlphaIsc.Value, cellTemperature);
            ixx = SandiaModel.GetIxx(IxxSTC.Value, ee, C6.Value, C7.Value, AlphaImpp.Value, cellTemperature);
            // Pmpp and the fill factor Pmpp/(Uoc·Isc): Umpp 30 V, Impp 8 A, Uoc 37 V and Isc 8.6 A
            // give 240 W and 0.754; a zero Uoc or Isc yields infinity or NaN, not an exception.
            kennwerte[4] = kennwerte[2] * kennwerte[3];
            kennwerte[5] = kennwerte[4] / kennwerte[0] / kennwerte[1];

            Modul.U0 = kennwerte[0];
            Modul.I0 = kennwerte[1];
            Modul.Umpp = kennwerte[2];
            Modul.Impp = kennwerte[3];
            // Points in order: (0, Isc), (U0/2, Ix), (Umpp, Impp), ((U0 + Umpp)/2, Ixx), (U0, 0);
            // with U0 = 37 and Umpp = 30 the voltages are 0, 18.5, 30, 33.5 and 37.
            spannungsWerte[0] = 0.0;
            spannungsWerte[1] = Modul.U0 / 2.0;
            spannungsWerte[2] = Modul.Umpp;
            spannungsWerte[3] = (Modul.U0 + Modul.Umpp) / 2.0;
            spannungsWerte[4] = Modul.U0;
            stromWerte[0] = Modul.I0;
            stromWerte[1] = ix;
            stromWerte[2] = Modul.Impp;
            stromWerte[3] = ixx;
            stromWerte[4] = 0.0;
        }

        /// <summary>
        /// Builds a new spline from current to voltage on every call, using the points of the
        /// latest Simulate.
        /// </summary>
        public double GetU(double i)
        {
            Spline spline = new Spline(stromWerte, spannungsWerte);
            return spline.GetY(i);
        }

        /// <summary>
        /// Uses the same points with the axes swapped, giving current for a voltage.
        /// </summary>
        public double GetI(double u)
        {
            Spline spline = new Spline(spannungsWerte, stromWerte);
            return spline.GetY(u);
        }
    }
}
