/*
 * Computes, each time step, how a PV generator is oriented under one of five tracking modes, and
 * the cosine of the sun's angle of incidence on it. SimulateTimeStep waits for both sun angles,
 * which arrive in radians. It chooses a mode from KindOfTracking and writes inclination and
 * azimuth in radians to the output ports, with degree copies kept in state variables. For the two
 * single-axis modes with a fixed azimuth, it shifts the sun and generator azimuths, calls
 * BerechneDrehwinkelundVorzeichenbehaftetenGeneratorneigung (which works in degrees), and then
 * shifts the results back. That helper uses the rotation-matrix methods to express the sun and the
 * module normal in the generator frame, and can apply a backtracking correction that depends on
 * GroundUtilization.
 */
using System;
using BravoMex.Simulation.Core;

namespace BravoMex.Simulation.Core
{
    public class Nachfuehrung : Component
    {
        /// <summary>
        /// KindOfTracking is cast straight to this enum, so it must be 0 to 4 in declaration order;
        /// any other integer reaches the default branch of SimulateTimeStep and throws.
        /// </summary>
        public enum Tracking
        {
            Fixed,
            UniaxialFixedAzimuthNorthSouth,
            UniaxialFixedAzimuthEastWest,
            UniaxialFixedInclination,
            Biaxial,
        }
        public Parameter<int> KindOfTracking;
        /// <summary>
        /// Only the value 1 switches backtracking on in the rotation helper; every other value uses
        /// plain tracking.
        /// </summary>
        public Parameter<int> Backtracking;
        /// <summary>
        /// Used as the factor x in IncidenceAngleInLongitudinalDirection, and its reciprocal scales
        /// the sine inside the backtracking arcsine.
        /// </summary>
        public Parameter<double> GroundUtilization;
        /// <summary>
        /// Read as radians: SimulateTimeStep outputs it unchanged for Fixed and converts it with
        /// RadToDeg before passing it to the degree-based helper.
        /// </summary>
        public Parameter<double> GeneratorInclination;
        /// <summary>
        /// Also in radians; the north-south mode tests it against exactly 0 and against 2π within
        /// 0.1 to detect a north-facing generator.
        /// </summary>
        public Parameter<double> GeneratorAzimuth;
        /// <summary>
        /// Holds degrees and has three uses: the total azimuth span for UniaxialFixedInclination,
        /// the upper inclination bound for Biaxial, and the full range ±limit/2 for the helper's
        /// rotation angle.
        /// </summary>
        public Parameter<double> RotationLimitOneDeg;
        /// <summary>
        /// Holds the total azimuth span in degrees for Biaxial, centred on 180°; for example, 360
        /// leaves the azimuth unclamped.
        /// </summary>
        public Parameter<double> RotationLimitTwoDeg;
        /// <summary>
        /// The *Deg state variables hold degrees produced by RadToDeg, which rounds them to six
        /// decimals.
        /// </summary>
        public StateVariable<double> SunAzimuthDeg;
        public StateVariable<double> SunElevationDeg;
        public StateVariable<double> GeneratorAzimuthDeg;
        public StateVariable<double> GeneratorInclinationDeg;
        public StateVariable<double> RotationAngleGeneratorDeg; //Rotation der PV-Anlage um die vertikale Achse
        public StateVariable<double> ShadingAngle; //Einstrahlwinkel in Ebene des Generators ermittelt QUELLE: Groundutilization Santbergen Zondag Applied energy 87 2010
        public StateVariable<double> TransversalSunElevation;
        /// <summary>
        /// NewSunAzimuth and NewSunElevation are written only when Backtracking is 1, so they keep
        /// their last values otherwise.
        /// </summary>
        public StateVariable<double> NewSunAzimuth;
        public StateVariable<double> NewSunElevation;
        /// <summary>
        /// Increments on each step that takes the backtracking rotation branch; this class never
        /// resets it.
        /// </summary>
        public StateVariable<int> CtrBacktracking; //Counter wie oft Backtracking durchlaufen hat
        public Port<double> SunElevationIn;
        public Port<double> SunAzimuthIn;
        public Port<double> GeneratorInclinationOut;
        public Port<double> GeneratorAzimuthOut;        
        public Port<double> CosineOfAngleOfIncidence; //Einfallwinkel der Solarstrahlung auf der PV-Anlage
        /// <summary>
        /// Builds and multiplies the rotation matrices used by sunVectorRotatedCoord and
        /// GenNormalVectorRoationedCoord.
        /// </summary>
        private Matrix matrix;

        public Nachfuehrung(string name, SimulationInfo info) : base(name, info)
        {
            this.matrix = new Matrix();
            this.KindOfTracking = new Parameter<int>(this, "KindOfTracking");
            this.Backtracking = new Parameter<int>(this, "Backtracking", Contexts.NumberOf);
            this.GroundUtilization = new Parameter<double>(this, "GroundUtilization", Contexts.NumberOf);
            this.GeneratorInclination = new Parameter<double>(this, "GeneratorInclination", Contexts.Angle);
            this.GeneratorAzimuth = new Parameter<double>(this, "GeneratorAzimuth", Contexts.Angle);
            this.RotationLimitOneDeg = new Parameter<double>(this, "RotationLimitOneDeg", Contexts.Angle);
            this.RotationLimitTwoDeg = new Parameter<double>(this, "RotationLimitTwoDeg", Contexts.Angle);
            this.GeneratorAzimuthDeg = new StateVariable<double>(this, "GeneratorAzimuthDeg", info, Contexts.Angle);
            this.GeneratorInclinationDeg = new StateVariable<double>(this, "GeneratorInclinationDeg", info, Contexts.Angle);
            this.RotationAngleGeneratorDeg = new StateVariable<double>(this, "RotationAngleGeneratorDeg", info, Contexts.Angle);
            this.SunAzimuthDeg = new StateVariable<double>(this, "SunAzimuthDeg", info, Contexts.Angle);
            this.SunElevationDeg = new StateVariable<double>(this, "SunElevationDeg", info, Contexts.Angle);
            this.ShadingAngle = new StateVariable<double>(this, "ShadingAngle", info, Contexts.Angle);
            this.TransversalSunElevation = new StateVariable<double>(this, "TransversalSunElevation", info, Contexts.Angle);
            this.NewSunAzimuth = new StateVariable<double>(this, "NewSunAzimuth", info, Contexts.Angle);
            this.NewSunElevation = new StateVariable<double>(this, "NewSunElevation", info, Contexts.Angle);
            this.CtrBacktracking = new StateVariable<int>(this, "CtrBacktracking", info, Contexts.NumberOf);
            this.SunElevationIn = new Port<double>(this, "SunElevationIn", info, Contexts.Angle, PortClassification.Input);
            this.SunAzimuthIn = new Port<double>(this, "SunAzimuthIn", info, Contexts.Angle, PortClassification.Input);
            this.GeneratorInclinationOut = new Port<double>(this, "GeneratorInclinationOut", info, Contexts.Angle, PortClassification.Output);
            this.GeneratorAzimuthOut = new Port<double>(this, "GeneratorAzimuthOut", info, Contexts.Angle, PortClassification.Output);
            this.CosineOfAngleOfIncidence = new Port<double>(this, "CosineOfAngleOfIncidence", info, Contexts.Angle, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Returns Waiting until both sun inputs report a new value, so the outputs are never
            // computed from only one of the two angles.
            if (!this.SunAzimuthIn.NewValueAvailable || !this.SunElevationIn.NewValueAvailable)
            {
                return SimulationStatus.Waiting;
            }
            // These locals keep the Deg suffix but hold radians, as the comparisons with 2π and
            // the RadToDeg calls below show.
            double tempSunAzimuthDeg = this.SunAzimuthIn.NewValue;
            double tempSunElevationDeg = this.SunElevationIn.NewValue;
            double tempGeneratorInclinationDeg;
            double tempGeneratorAzimuthDeg;
            switch ((Tracking)this.KindOfTracking.Value)
            {
                // Fixed passes the parameters through; GeneratorInclinationDeg and
                // GeneratorAzimuthDeg are not updated in this branch.
                case Tracking.Fixed:
                    // Aktualisiere Ausgänge
                    tempGeneratorInclinationDeg = this.GeneratorInclination.Value;
                    tempGeneratorAzimuthDeg = this.GeneratorAzimuth.Value;
                    break;
                case Tracking.UniaxialFixedAzimuthNorthSouth:
                    //korrektur bei Südausrichtung im BOGEN!!!!!!
                    tempGeneratorInclinationDeg = this.GeneratorInclination.Value;
                    tempGeneratorAzimuthDeg = this.GeneratorAzimuth.Value;

                    // A north-facing generator (azimuth 0, or within 0.1 rad of 2π) is turned to π
                    // and the sun is turned by π as well, so the helper always sees a south-facing
                    // generator; for example, a sun azimuth of 1.0 rad becomes about 4.14 rad.
                    if (this.GeneratorAzimuth.Value == 0.0d || Math.Abs(this.GeneratorAzimuth.Value - 2 * Math.PI) < 0.1)
                    {
                        //Modulazimuth südorientiert damit Rotation um die vertikale Achse richtig funktioniert                   
                        tempGeneratorAzimuthDeg = Math.PI;

                        tempSunAzimuthDeg = tempSunAzimuthDeg + Math.PI;
                        // Wraps the shifted sun azimuth back into the range up to 2π.
                        if ((tempSunAzimuthDeg > 2 * Math.PI))
                        {
                            tempSunAzimuthDeg = tempSunAzimuthDeg - 2 * Math.PI;
                        }
                    }

                    // The helper works in degrees relative to south: subtracting π makes a
                    // south-facing generator 0°, and a sun at 3π/2 becomes 90°.
                    double[] rotanglegen = BerechneDrehwinkelundVorzeichenbehaftetenGeneratorneigung(RadToDeg(tempSunAzimuthDeg - Math.PI), RadToDeg(tempSunElevationDeg), RadToDeg(tempGeneratorAzimuthDeg - Math.PI), RadToDeg(tempGeneratorInclinationDeg));

                    if (this.GeneratorAzimuth.Value == 0.0d || Math.Abs(this.GeneratorAzimuth.Value - 2 * Math.PI) < 0.1)
                    {
                        // Undoes the north shift on the results: 180 is added to the azimuth, and
                        // the sun azimuth goes back by π, wrapped into [0, 2π).
                        rotanglegen[2] = rotanglegen[2] + 180;//ergebnis liegt dann bei Nord-Süd-Ausrichtung im Vorzeichenwechselfeld
                        tempSunAzimuthDeg = tempSunAzimuthDeg - Math.PI;
                        if ((tempSunAzimuthDeg < 0.0d))
                        {
                            tempSunAzimuthDeg = tempSunAzimuthDeg + 2 * Math.PI;
                        }
                    }
                    // The result array holds rotation angle, signed inclination and azimuth, all
                    // in degrees.
                    RotationAngleGeneratorDeg.Value = rotanglegen[0];

                    //Umrechnung Ergebnis von Grad in Bogenmass
                    tempGeneratorInclinationDeg = DegToRad(rotanglegen[1]);
                    // The outputs are converted back to radians for the ports, while the state
                    // variables below receive the degree values.
                    tempGeneratorAzimuthDeg = DegToRad(rotanglegen[2]);

                    GeneratorInclinationDeg.Value = rotanglegen[1];
                    double tempGeneratorAzimuthDegALT = rotanglegen[2];
                    double tempGeneratorAzimuthDegNEU;
                    // Folds the azimuth into 0..360 with one addition or subtraction: −30 becomes
                    // 330 and 400 becomes 40, while −400 would stay at −40.
                    tempGeneratorAzimuthDegNEU = tempGeneratorAzimuthDegALT < 0 ? tempGeneratorAzimuthDegALT + 360 : tempGeneratorAzimuthDegALT > 360 ? tempGeneratorAzimuthDegALT - 360 : tempGeneratorAzimuthDegALT;
                    GeneratorAzimuthDeg.Value = tempGeneratorAzimuthDegNEU;
                    break;

                // The East-West axis is modelled by setting the generator azimuth to π/2 + π/2 = π
                // and turning the sun by π/2 as well; a sun in the east at π/2 thus reaches the
                // helper as 0°.
                case Tracking.UniaxialFixedAzimuthEastWest:
                    tempGeneratorInclinationDeg = GeneratorInclination.Value;
                    tempGeneratorAzimuthDeg = Math.PI / 2.0d;

                    tempGeneratorAzimuthDeg = tempGeneratorAzimuthDeg + Math.PI / 2.0d;//-90 wegen Problemvorzeichenwechsel
                    tempSunAzimuthDeg = tempSunAzimuthDeg + Math.PI / 2.0d;
                    if (tempSunAzimuthDeg > 2 * Math.PI)
                    {
                        tempSunAzimuthDeg = tempSunAzimuthDeg - 2 * Math.PI;
                    }

                    double[] rotangle = BerechneDrehwinkelundVorzeichenbehaftetenGeneratorneigung(RadToDeg(tempSunAzimuthDeg - Math.PI), RadToDeg(tempSunElevationDeg), RadToDeg(tempGeneratorAzimuthDeg - Math.PI), RadToDeg(tempGeneratorInclinationDeg));

                    // Subtracts the extra 90° from the azimuth result so it is expressed in the
                    // unshifted frame again.
                    rotangle[2] = rotangle[2] - 90;//eine weitere korrektur: das ergebnis liegt immer bei 90 Grad, wegen Zurrückdrehung nach Berechnung durch Modell

                    // Restores the sun azimuth that was shifted by π/2, wrapping it into [0, 2π).
                    tempSunAzimuthDeg = tempSunAzimuthDeg - Math.PI / 2.0d;
                    if (tempSunAzimuthDeg < 0.0d)
                    {
                        tempSunAzimuthDeg = tempSunAzimuthDeg + 2 * Math.PI;
                    }
                    RotationAngleGeneratorDeg.Value = rotangle[0];

                    //Umrechnung Ergebnis von Grad in Bogenmass
                    tempGeneratorInclinationDeg = DegToRad(rotangle[1]);
                    tempGeneratorAzimuthDeg = DegToRad(rotangle[2]);

                    GeneratorInclinationDeg.Value = rotangle[1];
                    double tempGeneratorAzimuthDegALTNS = rotangle[2];
                    double tempGeneratorAzimuthDegNEUNS;
                    // Uses the same single-step fold into 0..360 as in the north-south branch.
                    tempGeneratorAzimuthDegNEUNS = tempGeneratorAzimuthDegALTNS < 0 ? tempGeneratorAzimuthDegALTNS + 360 : tempGeneratorAzimuthDegALTNS > 360 ? tempGeneratorAzimuthDegALTNS - 360 : tempGeneratorAzimuthDegALTNS;

                    GeneratorAzimuthDeg.Value = tempGeneratorAzimuthDegNEUNS;
                    break;

                // Keeps the inclination at the parameter value and makes the azimuth follow the
                // sun directly, within the rotation limit.
                case Tracking.UniaxialFixedInclination:
                    tempGeneratorInclinationDeg = this.GeneratorInclination.Value; //Neigung ist fix (Parameter)                    
                    tempGeneratorAzimuthDeg = tempSunAzimuthDeg; //Tracking de flachen nach der Sonne
                    //1-Achsentracking kann sich begrenzt drehen, limitiert 
                    double delta = (360 - this.RotationLimitOneDeg.Value) / 2;
                    if (RadToDeg(tempGeneratorAzimuthDeg) > 360 - delta)
                    {
                        tempGeneratorAzimuthDeg = DegToRad(360 - delta);
                    }
                    else if (RadToDeg(tempGeneratorAzimuthDeg) < 0 + delta)
                    {
                        tempGeneratorAzimuthDeg = DegToRad(0 + delta);
                    }
                    // The degree copies are taken after clamping, so they match the radian values
                    // sent to the ports.
                    GeneratorInclinationDeg.Value = RadToDeg(tempGeneratorInclinationDeg);
                    GeneratorAzimuthDeg.Value = RadToDeg(tempGeneratorAzimuthDeg);
                    break;

                case Tracking.Biaxial:
                    // The plane faces the sun: an elevation of 30° gives an inclination of 60°.
                    // The result is clamped to 0..RotationLimitOneDeg, so a sun below the horizon,
                    // which would give more than 90°, is held at the limit.
                    tempGeneratorInclinationDeg = Math.PI / 2 - tempSunElevationDeg; //Anlage ist immer 90° zur Sonne ausgerichtet
                                                                                     //2-Achsentracking kann sich begrenzt drehen
                    if (RadToDeg(tempGeneratorInclinationDeg) > this.RotationLimitOneDeg.Value)
                    {
                        tempGeneratorInclinationDeg = DegToRad(this.RotationLimitOneDeg.Value);
                    }
                    else if (RadToDeg(tempGeneratorInclinationDeg) < 0.0d)
                    {
                        tempGeneratorInclinationDeg = 0.0d;
                    }

                    tempGeneratorAzimuthDeg = tempSunAzimuthDeg;

                    // Uses the same centred azimuth clamp as the single-axis mode, but with the
                    // second limit.
                    double delta1 = (360 - this.RotationLimitTwoDeg.Value) / 2;
                    if (RadToDeg(tempGeneratorAzimuthDeg) > 360 - delta1)
                    {
                        tempGeneratorAzimuthDeg = DegToRad(360 - delta1);
                    }
                    else if (RadToDeg(tempGeneratorAzimuthDeg) < 0 + delta1)
                    {
                        tempGeneratorAzimuthDeg = DegToRad(0 + delta1);
                    }
                    GeneratorInclinationDeg.Value = RadToDeg(tempGeneratorInclinationDeg);
                    GeneratorAzimuthDeg.Value = RadToDeg(tempGeneratorAzimuthDeg);
                    break;
                default:
                    // Thrown for any KindOfTracking outside the five enum values.
                    throw new Exception("Nachfuehrung-Komponente: KindOfTracking ist ungültig");
            }

            // SunAzimuthDeg receives the azimuth after every branch has undone its temporary
            // shift.
            this.SunElevationDeg.Value = RadToDeg(tempSunElevationDeg);
            this.SunAzimuthDeg.Value = RadToDeg(tempSunAzimuthDeg);
            this.GeneratorInclinationOut.NewValue = tempGeneratorInclinationDeg;
            this.GeneratorAzimuthOut.NewValue = tempGeneratorAzimuthDeg;

            //Einfallwinkel der Solarstrahlung auf der PV-Anlage
            double tempCosAOI = -1 * Math.Cos(tempSunElevationDeg) * Math.Sin(tempGeneratorInclinationDeg) * Math.Cos(tempSunAzimuthDeg - tempGeneratorAzimuthDeg + Math.PI) + Math.Sin(tempSunElevationDeg) * Math.Cos(tempGeneratorInclinationDeg);
            // Because −cos(x + π) = cos(x), this equals sin(el)·cos(incl) +
            // cos(el)·sin(incl)·cos(sunAz − genAz). A plane facing the sun with incl = 90° − el
            // gives 1, and negative values pass through unclipped.
            CosineOfAngleOfIncidence.NewValue = tempCosAOI;

            return SimulationStatus.Success;
        }

        /// <summary>
        /// Returns atan(x·sin a / (1 − x·cos a)) in radians; for example, x = 0.5 and a = 90° give
        /// about 26.57°.
        /// </summary>
        private double IncidenceAngleInLongitudinalDirection(double solarElevationAngle, double x)
        {
            return Math.Atan(x * Math.Sin(solarElevationAngle) / (1.0d - x * Math.Cos(solarElevationAngle)));
        }


        /// <summary>
        /// Inputs are degrees relative to south. It returns [rotation angle, signed inclination,
        /// azimuth]. With backtracking on, it handles night and low-sun cases first; otherwise, or
        /// when neither case applies, it falls through to plain tracking.
        /// </summary>
        private double[] BerechneDrehwinkelundVorzeichenbehaftetenGeneratorneigung(double sunAzimuthAngleDeg, double sunElevationAngleDeg, double aktuellerGeneratorAzimuthDeg, double aktuelleGeneratorNeigungDeg)
        {
            double[] result = new double[3];

            if (this.Backtracking.Value == 1)
            {
                // Expresses the sun in the frame of the tilted tracker axis, with the generator
                // inclination as the rotation; element 0 is the azimuth and element 1 the
                // elevation, both in degrees.
                double[] BTResult = BerechneEinstrahlHoehen2achsBacktracking(sunAzimuthAngleDeg, sunElevationAngleDeg, aktuelleGeneratorNeigungDeg);

                this.NewSunAzimuth.Value = BTResult[0];
                this.NewSunElevation.Value = BTResult[1];

                // The incidence angle is taken with zero generator inclination and clamped to
                // ±RotationLimitOneDeg/2; it is 0 whenever BTResult[1] is negative.
                double beamIncidenceAngleDeg = IncidencAngleSolErzeugEbene
                    (BTResult[0], BTResult[1], aktuellerGeneratorAzimuthDeg, 0.0d, this.RotationLimitOneDeg.Value);

                // The shading angle is the longitudinal incidence angle from
                // IncidenceAngleInLongitudinalDirection, scaled by GroundUtilization.
                double shadingAngle = RadToDeg(IncidenceAngleInLongitudinalDirection(
                    DegToRad(beamIncidenceAngleDeg), this.GroundUtilization.Value));
                this.ShadingAngle.Value = shadingAngle;

                // When the transformed elevation is negative, the rotation is 0; only the azimuth
                // call receives the negated inclination, which matches the plain path at the end.
                if (BTResult[1] < 0.0d) //nachts lasse Anlage waagrecht stehen
                {
                    result[0] = 0;//Drehwinkel
                    result[1] = GetVerticalPlaneInclination(aktuellerGeneratorAzimuthDeg,
                        aktuelleGeneratorNeigungDeg, 0.0d);//Vorzeichenbehafteter Generatorneigungswinkel
                    result[2] = GetVerticalPlaneAzimuth(aktuellerGeneratorAzimuthDeg,
                    -aktuelleGeneratorNeigungDeg, 0.0d);//Vorzeichenbehafteter Generatorazimuthwinkel
                    return result;
                }
                else if (Math.Abs(BTResult[1]) < Math.Abs(shadingAngle) && sunElevationAngleDeg > 0.0d)
                {
                    // Backtracking applies while the transformed sun is lower than the shading
                    // angle and the original sun is above the horizon.
                    this.CtrBacktracking.Value++;

                    // Computes asin(sin(e)/GroundUtilization); Math.Asin returns NaN if that ratio
                    // exceeds 1.
                    double tempNewElevation = RadToDeg(Math.Asin((1 / this.GroundUtilization.Value) *
                        Math.Sin(DegToRad(BTResult[1]))));

                    // Moves the angle into the second quadrant: 43.16 becomes 136.84, and only
                    // exactly 90 stays unchanged.
                    tempNewElevation = tempNewElevation < 90d ? 180 - tempNewElevation : tempNewElevation; //RESULT QUADRANT I+II
                    // With e = 20° and GroundUtilization 0.5: asin(0.684) = 43.16, which maps to
                    // 136.84, so the rotation is 180 − 20 − 136.84 = 23.16°.
                    double rotanglegen = 180 - BTResult[1] - tempNewElevation;//Modulflächendrehwinkel zum einstellen der errechneten Neigung

                    //Anpassung da im trauszatz rotationswinkeln +/- sein kann
                    double helper0 = beamIncidenceAngleDeg / Math.Abs(beamIncidenceAngleDeg);
                    // helper0 is +1 or −1 from the sign of the beam incidence angle; an angle of
                    // exactly 0 gives 0/0, which is NaN.
                    rotanglegen = rotanglegen * helper0;
                    // Here both the inclination and the azimuth calls receive the negated
                    // inclination.
                    aktuelleGeneratorNeigungDeg = -aktuelleGeneratorNeigungDeg;
                    result[0] = rotanglegen;//Drehwinkel
                    result[1] = GetVerticalPlaneInclination(aktuellerGeneratorAzimuthDeg,
                        aktuelleGeneratorNeigungDeg, rotanglegen);//Vorzeichenbehafteter Generatorneigungswinkel
                    result[2] = GetVerticalPlaneAzimuth(aktuellerGeneratorAzimuthDeg,
                        aktuelleGeneratorNeigungDeg, rotanglegen);//Vorzeichenbehafteter Generatorazimuthwinkel
                    return result;
                }
            }


            // In plain tracking, the rotation is the negated and clamped incidence angle in the
            // generator plane; the two following calls turn it into inclination and azimuth.
            result[0] = -IncidencAngleSolErzeugEbene(sunAzimuthAngleDeg, sunElevationAngleDeg, aktuellerGeneratorAzimuthDeg,
                aktuelleGeneratorNeigungDeg, this.RotationLimitOneDeg.Value); //Rotationswinkel um die vertikale Rotationsachse

            result[1] = GetVerticalPlaneInclination(aktuellerGeneratorAzimuthDeg,
                aktuelleGeneratorNeigungDeg, result[0]);//Vorezichenbehafteter Generatorneigungswinkel

            result[2] = GetVerticalPlaneAzimuth(aktuellerGeneratorAzimuthDeg,
                -aktuelleGeneratorNeigungDeg, result[0]); //Vorzeichenbehafteter Generatorazimuthwinkel
            return result;
        }


        /// <summary>
        /// Adding 180 undoes the −π shift the caller applied, and the point (cos el·cos az, sin el)
        /// is then turned by −rotwinkelDeg in its plane. Because plain Atan is used, the sign of
        /// helper2 is lost, so quadrant corrections follow the projection.
        /// </summary>
        private double[] BerechneEinstrahlHoehen2achsBacktracking(double tempSunTransversalAngleDeg, double tempSunElevationAngleDeg, double rotwinkelDeg)
        {
            double[] result = new double[2];


            //Annahme, dass die elevation im Rotationsgrenzbereich des Strackings liegt
            double sunAzimuthAngleDeg1 = DegToRad(tempSunTransversalAngleDeg + 180);
            double sunElevationAngleDeg1 = DegToRad(tempSunElevationAngleDeg);

            double cosSunElevationAngleDeg1 = Math.Cos(sunElevationAngleDeg1);
            double sinSunElevationAngleDeg1 = Math.Sin(sunElevationAngleDeg1);

            //Berechnung Einfallswinkel
            double helper1 = cosSunElevationAngleDeg1 * Math.Sin(sunAzimuthAngleDeg1);
            double helper2 = cosSunElevationAngleDeg1 * Math.Cos(sunAzimuthAngleDeg1);
            // helper3 is the length of the projection that gets rotated, and helper4 is its angle
            // minus the tracker rotation.
            double helper3 = Math.Sqrt((sinSunElevationAngleDeg1 * sinSunElevationAngleDeg1) + (helper2 * helper2));
            double helper4 = Math.Atan(sinSunElevationAngleDeg1 / helper2) - DegToRad(rotwinkelDeg);

            double helper5 = helper3 * Math.Cos(helper4);
            // helper5 and helper6 are the rotated coordinates; helper6 becomes the sine of the new
            // elevation.
            double helper6 = helper3 * Math.Sin(helper4);

            // If helper5 is 0, the division gives ±Infinity and Atan returns ±90°.
            double sunAzimuthAngleUSach = Math.Atan(helper1 / helper5);

            double sunElevationAngleUSach = Math.Asin(helper6);


            double sunAzimuthAngleUSatempDeg = RadToDeg(sunAzimuthAngleUSach);
            double sunElevationAngleUSatempDeg = RadToDeg(sunElevationAngleUSach);


            // helper7 is the sun azimuth in the unshifted degree frame, used to choose the
            // quadrant.
            double helper7 = tempSunTransversalAngleDeg + 180;
            if ((sunAzimuthAngleUSatempDeg < 0) && (tempSunTransversalAngleDeg > 0))
            {
                sunAzimuthAngleUSatempDeg = 180 - sunAzimuthAngleUSatempDeg;
            }
            else if (helper7 >= 90)
            {
                if (helper7 < 180)
                {
                    sunAzimuthAngleUSatempDeg = -sunAzimuthAngleUSatempDeg;
                }
                else
                {
                    sunAzimuthAngleUSatempDeg = 2.0d * 180 + sunAzimuthAngleUSatempDeg;
                }
            }

            // Shifts that are still negative, or above 360, are adjusted by 180 rather than 360.
            if ((sunAzimuthAngleUSatempDeg < 0))
            {
                sunAzimuthAngleUSatempDeg = sunAzimuthAngleUSatempDeg + 180;
            }

            if ((sunAzimuthAngleUSatempDeg > 360))
            {
                sunAzimuthAngleUSatempDeg = sunAzimuthAngleUSatempDeg - 180;
            }

            //elevation kann negativ werden, wenn nachts anlage waagrecht steht
            // sonne ist hinter der Stand-Alone Anlage
            if (helper7 >= 90 && helper7 < 270)
            {
                sunElevationAngleUSatempDeg = -sunElevationAngleUSatempDeg;
            }

            result[0] = sunAzimuthAngleUSatempDeg;
            result[1] = sunElevationAngleUSatempDeg;
            return result;
        }

        /// <summary>
        /// Returns the unit sun vector (cos el·sin az, cos el·cos az, sin el); for example, az 90
        /// and el 0 give (1, 0, 0).
        /// </summary>
        private double[] sunVectorCoord(double sunAziDeg, double sunElevDeg)
        {
            double cosSunElev = Math.Cos(DegToRad(sunElevDeg));
            double[] rotsonne = new double[] { cosSunElev * Math.Sin(DegToRad(sunAziDeg)), cosSunElev * Math.Cos(DegToRad(sunAziDeg)), Math.Sin(DegToRad(sunElevDeg)) };
            return rotsonne;

        }

        /// <summary>
        /// The product X(−incl)·Z(−azi) applied to the vector first undoes the azimuth and then the
        /// inclination, giving the sun in generator coordinates.
        /// </summary>
        private double[] sunVectorRotatedCoord(double sunAziDeg, double sunElevDeg, double genAziDeg, double genInclDeg)
        {
            //Matrix aus Drehungen um die Achsen erstellen

            double[][] multrix = this.matrix.MatrixProduct
                (this.matrix.GetRotMatrix(DegToRad(-genInclDeg), 'X'), this.matrix.GetRotMatrix(DegToRad(-genAziDeg), 'Z'));
            multrix = this.matrix.RoundValues(multrix, 10); //rechnet sonst -0, bzw 1,0x10E-17

            return this.matrix.MatrixProduct(multrix, sunVectorCoord(sunAziDeg, sunElevDeg));
        }

        /// <summary>
        /// Starts from the upward normal (0, 0, 1) and applies Z(azi)·X(incl)·Y(−rot), so the
        /// rotation about Y acts first, then inclination, then azimuth.
        /// </summary>
        private double[] GenNormalVectorRoationedCoord(double genAziDeg, double genInclDeg, double genRotDeg)
        {
            double[] genVektorCoord = new double[] { 0.0d, 0.0d, 1.0d };//Normalenvektor der Modulfläche: Nullposition - zeigt nach oben
            double[][] arrrotgenNeg = this.matrix.GetRotMatrix(DegToRad(genAziDeg), 'Z');//Azimut
            double[][] arrrotgenNegx = this.matrix.GetRotMatrix(DegToRad(genInclDeg), 'X');//Inklination
            arrrotgenNeg = this.matrix.MatrixProduct(arrrotgenNeg, arrrotgenNegx);
            double[][] arrrotgenNegy = this.matrix.GetRotMatrix(DegToRad(-genRotDeg), 'Y');//Drehwinkel
            arrrotgenNeg = this.matrix.MatrixProduct(arrrotgenNeg, arrrotgenNegy);
            genVektorCoord = this.matrix.MatrixProduct(arrrotgenNeg, genVektorCoord);

            return genVektorCoord;
        }

        /// <summary>
        /// Returns the rotation in degrees about the generator's Y axis that would face the sun, or
        /// 0 when the sun is below the horizon. It is clamped to ±anlDrehLim/2.
        /// </summary>
        private double IncidencAngleSolErzeugEbene(double sunAziDeg, double sunElevDeg, double genAziDeg, double genInclDeg, double anlDrehLim)
        {
            if (sunElevDeg < 0.0d)
            {
                return 0;
            }

            double[] sunVectorRotatedCoord = this.sunVectorRotatedCoord(sunAziDeg, sunElevDeg, genAziDeg, genInclDeg);

            for (int i = 0; i < sunVectorRotatedCoord.Length; i++)
            {
                // Components below 1e−10 are set to zero so the exact-zero tests below catch cases
                // that are zero except for rounding.
                if (Math.Abs(sunVectorRotatedCoord[i]) < Math.Pow(10, -10))
                {
                    sunVectorRotatedCoord[i] = 0;
                }
            }

            double rotAngleSolErzeugEbene;
            //division by zero
            if ((Math.Pow(sunVectorRotatedCoord[2], 2) + Math.Pow(sunVectorRotatedCoord[0], 2)).Equals(0d))
                rotAngleSolErzeugEbene = 0;
            else
            {
                // A zero z component with a non-zero x component also gives 0 instead of ±90.
                if (sunVectorRotatedCoord[2].Equals(0d))
                    rotAngleSolErzeugEbene = 0; //division by zero (sonst Infinity)
                else
                    rotAngleSolErzeugEbene = RadToDeg(Math.Atan(sunVectorRotatedCoord[0] / sunVectorRotatedCoord[2]));
            }
            // Atan only covers ±90°, so a negative z moves the angle by 180° in either direction.
            // For example, x = 1 and z = −1 give −45 + 180 = 135°.
            if (sunVectorRotatedCoord[2] < 0.0d)
            {
                if (sunVectorRotatedCoord[0] > 0.0d)
                {
                    rotAngleSolErzeugEbene = rotAngleSolErzeugEbene + 180;
                }
                else
                {
                    rotAngleSolErzeugEbene = rotAngleSolErzeugEbene - 180;
                }
            }

            // With a limit of 120, the 135° from the example above is clamped to 60.
            if (rotAngleSolErzeugEbene < -(anlDrehLim / 2))
            {
                rotAngleSolErzeugEbene = -(anlDrehLim / 2);
            }
            else if (rotAngleSolErzeugEbene > (anlDrehLim / 2))
            {
                rotAngleSolErzeugEbene = (anlDrehLim / 2);
            }
            return rotAngleSolErzeugEbene;
        }

        /// <summary>
        /// Returns the angle between the rotated normal and the vertical: 90 − atan(z / horizontal
        /// length). A normal of (0, 0.5, 0.866) gives 90 − 60 = 30°.
        /// </summary>
        private double GetVerticalPlaneInclination(double genAzimuthDeg, double genInclinationDeg, double genRotationDeg)
        {
            double verticalPlaneInclinationDeg;
            double[] genNormVectorRoatedCoord = GenNormalVectorRoationedCoord(genAzimuthDeg, genInclinationDeg, genRotationDeg);
            for (int i = 0; i < genNormVectorRoatedCoord.Length; i++)
            {
                if (Math.Abs(genNormVectorRoatedCoord[i]) < Math.Pow(10, -10))
                {
                    genNormVectorRoatedCoord[i] = 0;
                }
            }

            double helper1 = Math.Pow(genNormVectorRoatedCoord[0], 2) + Math.Pow(genNormVectorRoatedCoord[1], 2);
            // A normal with no horizontal part counts as flat (0°), and one with no vertical part
            // counts as 90°.
            if (helper1 == 0)
            {
                verticalPlaneInclinationDeg = 0;
            }
            else
            {
                if (genNormVectorRoatedCoord[2] == 0)
                {
                    verticalPlaneInclinationDeg = 90;
                }
                else
                {
                    verticalPlaneInclinationDeg = 90 - RadToDeg(Math.Atan(genNormVectorRoatedCoord[2] / Math.Sqrt(helper1)));
                }
            }
            return verticalPlaneInclinationDeg;

        }

        /// <summary>
        /// Returns the compass angle atan(x/y) of the rotated normal, corrected by ±180° when y is
        /// negative; for example, x = −1 and y = −1 give 45 − 180 = −135°.
        /// </summary>
        private double GetVerticalPlaneAzimuth(double genAzimuthDeg, double genInclinationDeg, double genRotationDeg)
        {
            double verticalPlaneAzimuthDeg;

            double[] genNormVectorRotatedCoord = GenNormalVectorRoationedCoord(genAzimuthDeg, genInclinationDeg, genRotationDeg);
            for (int i = 0; i < genNormVectorRotatedCoord.Length; i++)
            {
                if (Math.Abs(genNormVectorRotatedCoord[i]) < Math.Pow(10, -10))
                {
                    genNormVectorRotatedCoord[i] = 0;
                }
            }

            // When y is nearly zero, the sign of x gives ±90. A normal with no horizontal part
            // returns the input azimuth unchanged.
            if (Math.Abs(genNormVectorRotatedCoord[1] - 0) < Math.Pow(10, -6)) //kürzt bei i==12 gegen Null
            {
                if (genNormVectorRotatedCoord[0] > 0)
                {
                    verticalPlaneAzimuthDeg = 90;
                }
                else if (genNormVectorRotatedCoord[0] < 0)
                {
                    verticalPlaneAzimuthDeg = -90;
                }
                else
                {
                    verticalPlaneAzimuthDeg = genAzimuthDeg;
                }
            }
            else
            {
                verticalPlaneAzimuthDeg = RadToDeg(Math.Atan(genNormVectorRotatedCoord[0] / genNormVectorRotatedCoord[1]));

                if (genNormVectorRotatedCoord[1] < 0)
                {
                    if (genNormVectorRotatedCoord[0] < 0)
                    {
                        verticalPlaneAzimuthDeg = verticalPlaneAzimuthDeg - 180;
                    }
                    else
                    {
                        verticalPlaneAzimuthDeg = verticalPlaneAzimuthDeg + 180;
                    }
                }
            }
            return verticalPlaneAzimuthDeg;
        }

        /// <summary>
        /// Multiplies by π/180, written out as a decimal constant.
        /// </summary>
        private double DegToRad(double deg)
        {
            return deg * 0.0174532925199433;
        }

        /// <summary>
        /// The rounding to six decimals also applies to every limit comparison that converts
        /// through this method.
        /// </summary>
        private double RadToDeg(double rad)
        {
            return Math.Round(rad / 0.0174532925199433, 6);
        }
    }
}
