/*
 * Turns sun azimuth and elevation (radians) into the orientation of a PV generator and the cosine
 * of the sun's angle of incidence on it. KindOfTracking selects a fixed, single-axis or two-axis
 * mode in SimulateTimeStep. The two single-axis modes rotate the azimuths into a common frame and
 * convert them to degrees. UniaxialFixedAzimuth then combines the rotation-matrix helpers
 * (GeneratorVector, Normale, via MyMatrix) with optional backtracking to return rotation,
 * inclination and azimuth in degrees. Helpers also write state variables directly: NewSunAzimuth,
 * NewSunElevation, ShadingAngle and the CtrBacktracking counter, which only grows. Ports carry
 * radians; the degree state variables mirror them.
 */
using System;
using System.Runtime.CompilerServices;
using BravoMex.Simulation.MathHelpers;

namespace BravoMex.Simulation.General
{
    public class Nachfuehrung : Component
    {
        /// <summary>
        /// KindOfTracking holds an int that is cast to this enum; any value outside these five
        /// reaches the default case and throws.
        /// </summary>
        public enum Tracking
        {
            Fixed,                              // fixed
            UniaxialFixedAzimuthNorthSouth,     // fixed azimuth (north-south)
            UniaxialFixedAzimuthEastWest,       // fixed azimuth (east-west)
            UniaxialFixedInclination,           // fixed inclination
            Biaxial                             // unrestricted
        }

        //Parameter
        public Parameter<int> KindOfTracking;
        public Parameter<int> Backtracking;
        public Parameter<double> GroundUtilization;
        public Parameter<double> GeneratorInclination;
        public Parameter<double> GeneratorAzimuth;
        public Parameter<double> RotationLimitOneDeg;
        public Parameter<double> RotationLimitTwoDeg;
        //
        //State Variables
        public StateVariable<double> SunAzimuthDeg;
        public StateVariable<double> SunElevationDeg;
        public StateVariable<double> GeneratorAzimuthDeg;
        public StateVariable<double> GeneratorInclinationDeg;
        public StateVariable<double> RotationAngleGeneratorDeg;
        public StateVariable<double> ShadingAngle;
        public StateVariable<double> TransversalSunElevation;
        public StateVariable<double> NewSunAzimuth;
        public StateVariable<double> NewSunElevation;
        public StateVariable<int> CtrBacktracking;

        //Ports
        public Port<double> SunElevationIn;
        public Port<double> SunAzimuthIn;
        public Port<double> GeneratorInclinationOut;
        public Port<double> GeneratorAzimuthOut;
        public Port<double> CosineOfAngleOfIncidence;

        //Helper
        private MathHelpers.Matrix MyMatrix;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public Nachfuehrung(string name, SimulationInfo info) : base(name, info)
        {
            // Shared matrix helper used by GeneratorVector and Normale to build and multiply the
            // rotation matrices.
            MyMatrix = new MathHelpers.Matrix();

            //Parameters
            KindOfTracking = new Parameter<int>(this, "KindOfTracking");
            Backtracking = new Parameter<int>(this, "Backtracking", Contexts.NumberOf);
            GroundUtilization = new Parameter<double>(this, "GroundUtilization", Contexts.NumberOf);
            GeneratorInclination = new Parameter<double>(this, "GeneratorInclination", Contexts.Angle);
            GeneratorAzimuth = new Parameter<double>(this, "GeneratorAzimuth", Contexts.Angle);
            RotationLimitOneDeg = new Parameter<double>(this, "RotationLimitOneDeg", Contexts.Angle);
            RotationLimitTwoDeg = new Parameter<double>(this, "RotationLimitTwoDeg", Contexts.Angle);
            //
            //StateVariables
            GeneratorAzimuthDeg = new StateVariable<double>(this, "GeneratorAzimuthDeg", info, Contexts.Angle);
            GeneratorInclinationDeg = new StateVariable<double>(this, "GeneratorInclinationDeg", info, Contexts.Angle);
            RotationAngleGeneratorDeg = new StateVariable<double>(this, "RotationAngleGeneratorDeg", info, Contexts.Angle);
            SunAzimuthDeg = new StateVariable<double>(this, "SunAzimuthDeg", info, Contexts.Angle);
            SunElevationDeg = new StateVariable<double>(this, "SunElevationDeg", info, Contexts.Angle);
            ShadingAngle = new StateVariable<double>(this, "ShadingAngle", info, Contexts.Angle);
            TransversalSunElevation = new StateVariable<double>(this, "TransversalSunElevation", info, Contexts.Angle);
            NewSunAzimuth = new StateVariable<double>(this, "NewSunAzimuth", info, Contexts.Angle);
            NewSunElevation = new StateVariable<double>(this, "NewSunElevation", info, Contexts.Angle);
            CtrBacktracking = new StateVariable<int>(this, "CtrBacktracking", info, Contexts.NumberOf);
            //
            // Create Ports
            SunElevationIn = new Port<double>(this, "SunElevationIn", info, Contexts.Angle, PortClassification.Input);
            SunAzimuthIn = new Port<double>(this, "SunAzimuthIn", info, Contexts.Angle, PortClassification.Input);
            GeneratorInclinationOut = new Port<double>(this, "GeneratorInclinationOut", info, Contexts.Angle, PortClassification.Output);
            GeneratorAzimuthOut = new Port<double>(this, "GeneratorAzimuthOut", info, Contexts.Angle, PortClassification.Output);
            CosineOfAngleOfIncidence = new Port<double>(this, "CosOfAngleOfIncidence", info, Contexts.Angle, PortClassification.Output);
        }

        /// <summary>
        /// Simulate a time step.
        /// For computing system with different rate of time change.
        /// In another words, when no algebraic loops are present.
        /// </summary>
        /// <param name="requestedStepSize">Requested step size</param>
        /// <param name="requestedNextStepSize">Requested next step</param>
        /// <returns>Simulation status</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize,
                                                                         ref double? requestedNextStepSize)
        {
            // Both sun inputs must be new; otherwise nothing is written and the step returns OK.
            if (!SunAzimuthIn.NewValueAvailable || !SunElevationIn.NewValueAvailable)
                return SimulationStatus.OK;

            double sunAzimuth = SunAzimuthIn.NewValue;
            double sunElevation = SunElevationIn.NewValue;

            double newInclination, newAzimuth, cosIncidence;
            double[] buf;
            double azS;
            switch ((Tracking)KindOfTracking.Value)
            {
                // Parameters pass straight to the outputs; no degree state variable for the
                // generator is updated in this mode.
                case Tracking.Fixed:
                    newInclination = GeneratorInclination.Value;
                    newAzimuth = GeneratorAzimuth.Value;
                    break;
                case Tracking.UniaxialFixedAzimuthNorthSouth:
                    newInclination = GeneratorInclination.Value;
                    newAzimuth = GeneratorAzimuth.Value;
                    // An azimuth of 0, or one within 0.1 rad of 2π, is remapped to π, and the sun
                    // azimuth is turned by π into the same frame and wrapped to at most 2π; e.g. a
                    // sun at 3π/2 becomes 5π/2 and wraps to π/2.
                    if (GeneratorAzimuth.Value == 0 || (Math.Abs(GeneratorAzimuth.Value - 2 * Math.PI)) < 0.1)
                    {
                        newAzimuth = Math.PI;
                        sunAzimuth = sunAzimuth + Math.PI;
                        if (sunAzimuth > 2 * Math.PI)
                        {
                            sunAzimuth = sunAzimuth - 2 * Math.PI;
                        }
                    }
                    // Both azimuths lose 180° on the way into degrees, so a generator azimuth of π
                    // enters the helper as 0°.
                    buf = UniaxialFixedAzimuth(Deg(sunAzimuth - Math.PI), Deg(sunElevation), Deg(newAzimuth - Math.PI), Deg(newInclination));
                    if (GeneratorAzimuth.Value == 0 || (Math.Abs(GeneratorAzimuth.Value - 2 * Math.PI)) < 0.1)
                    {
                        /*
                        Wenn die Modulausrichtung nach Norden oder Süden zeigt, so wird der nachgeführte
                        Modulazimut einer Nordausrichtung mit α = 180° zugeordnet.
                        */
                        buf[2] += 180d;
                        // Undoes the π turn of the sun azimuth so the state variable and the
                        // incidence formula use the input direction.
                        sunAzimuth = sunAzimuth - Math.PI;
                        if (sunAzimuth < 0)
                        {
                            sunAzimuth = sunAzimuth + 2 * Math.PI;
                        }
                    }
                    this.RotationAngleGeneratorDeg.Value = buf[0];
                    newInclination = Rad(buf[1]);
                    newAzimuth = Rad(buf[2]);


                    this.GeneratorInclinationDeg.Value = buf[1];
                    // A single wrap into 0..360: -30 becomes 330, 400 becomes 40.
                    azS = (buf[2] < 0) ? buf[2] + 360 : ((buf[2] > 360) ? buf[2] - 360 : buf[2]);
                    this.GeneratorAzimuthDeg.Value = azS;
                    break;
                case Tracking.UniaxialFixedAzimuthEastWest:
                    newInclination = GeneratorInclination.Value;
                    // The generator azimuth ends at π whatever GeneratorAzimuth holds, so the
                    // helper sees 0°. The sun is turned by π/2 to match, and 90° is taken off the
                    // returned azimuth afterwards.
                    newAzimuth = (Math.PI / 2);
                    newAzimuth = newAzimuth + (Math.PI / 2);
                    sunAzimuth = sunAzimuth + (Math.PI / 2);
                    if (sunAzimuth > 2 * Math.PI)
                    {
                        sunAzimuth = sunAzimuth - 2 * Math.PI;
                    }
                    double[] buf2 = UniaxialFixedAzimuth(Deg(sunAzimuth - Math.PI), Deg(sunElevation), Deg(newAzimuth - Math.PI), Deg(newInclination));
                    buf2[2] = buf2[2] - 90;
                    sunAzimuth = sunAzimuth - (Math.PI / 2);
                    if (sunAzimuth < 0)
                    {
                        sunAzimuth = sunAzimuth + 2 * Math.PI;
                    }
                    this.RotationAngleGeneratorDeg.Value = buf2[0];
                    newInclination = Rad(buf2[1]);
                    newAzimuth = Rad(buf2[2]);

                    this.GeneratorInclinationDeg.Value = buf2[1];
                    azS = (buf2[2] < 0) ? buf2[2] + 360 : ((buf2[2] > 360) ? buf2[2] - 360 : buf2[2]);
                    this.GeneratorAzimuthDeg.Value = azS;
                    break;
                case Tracking.UniaxialFixedInclination:
                    newInclination = GeneratorInclination.Value;
                    newAzimuth = sunAzimuth;
                    // The allowed arc of width RotationLimitOneDeg is centred on 180°; e.g. a
                    // limit of 240 gives 60, so the azimuth is held within 60°..300°.
                    double limit = (360d - RotationLimitOneDeg.Value) / 2;
                    if (Deg(newAzimuth) > 360d - limit)
                    {
                        newAzimuth = Rad(360d - limit);
                    }
                    else if (Deg(newAzimuth) < 0d + limit)
                    {
                        newAzimuth = Rad(0d + limit);
                    }
                    //
                    this.GeneratorInclinationDeg.Value = Deg(newInclination);
                    this.GeneratorAzimuthDeg.Value = Deg(newAzimuth);
                    break;
                case Tracking.Biaxial:
                    // Inclination equals the sun's zenith angle, clamped to
                    // 0..RotationLimitOneDeg; e.g. elevation 30° gives 60°. Azimuth follows the
                    // sun within an arc of width RotationLimitTwoDeg centred on 180°.
                    newInclination = (Math.PI / 2 - sunElevation);
                    if (Deg(newInclination) > RotationLimitOneDeg.Value)
                    {
                        newInclination = Rad(RotationLimitOneDeg.Value);
                    }
                    else if (Deg(newInclination) < 0d)
                    {
                        newInclination = 0;
                    }
                    //
                    newAzimuth = sunAzimuth;
                    double limit2 = (360d - RotationLimitTwoDeg.Value) / 2;
                    if (Deg(newAzimuth) > 360d - limit2)
                    {
                        newAzimuth = Rad(360d - limit2);
                    }
                    else if (Deg(newAzimuth) < 0d + limit2)
                    {
                        newAzimuth = Rad(0d + limit2);
                    }
                    //
                    this.GeneratorInclinationDeg.Value = Deg(newInclination);
                    this.GeneratorAzimuthDeg.Value = Deg(newAzimuth);
                    break;
                default:
                    throw new Exception("Solargenerator could not be instantiated - no TrackingType set!");
            }

            // Degree mirrors of the sun position; in the single-axis modes the azimuth has been
            // turned back to the input frame by now.
            this.SunElevationDeg.Value = Deg(sunElevation);
            this.SunAzimuthDeg.Value = Deg(sunAzimuth);

            GeneratorInclinationOut.NewValue = newInclination;
            GeneratorAzimuthOut.NewValue = newAzimuth;

            //Calculate CosTheta
            cosIncidence = -1 * Math.Cos(sunElevation) * Math.Sin(newInclination) * Math.Cos(sunAzimuth - newAzimuth + Math.PI) + Math.Sin(sunElevation) * Math.Cos(newInclination);
            CosineOfAngleOfIncidence.NewValue = cosIncidence;

            return SimulationStatus.Continue;
        }

        #region help functions

        /// <summary>
        /// Returns atan(g·sin α / (1 - g·cos α)) in radians; UniaxialFixedAzimuth calls it with the
        /// rotation angle and GroundUtilization. E.g. α = 90° and g = 0.5 give atan(0.5), about
        /// 26.57°.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double gamma(double sunAzimuth, double sunElevation)
        {
            return Math.Atan((sunElevation * Math.Sin(sunAzimuth)) /
                        (1 - sunElevation * Math.Cos(sunAzimuth)));
        }

        /// <summary>
        /// All arguments and results are in degrees; the result holds rotation angle, inclination
        /// and azimuth. Backtracking is tried only when its parameter is exactly 1. Its branch
        /// returns early when the tilted-frame sun is below that frame's horizon or falls under the
        /// shading angle; every other case falls through to plain tracking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] UniaxialFixedAzimuth(double sunAzimuth, double sunElevation, double newAzimuth, double newInclination)
        {
            double[] res = new double[3];
            if (Backtracking.Value == 1)
            {
                double[] newPositionSun = Backtraking(sunAzimuth, sunElevation, newInclination);
                NewSunAzimuth.Value = newPositionSun[0];
                NewSunElevation.Value = newPositionSun[1];
                // This rotation angle is computed from the sun position in the tilted frame with
                // inclination 0. Its sign later decides the direction of the backtracking angle.
                double rotGenAlpha = RotationAngleGenerator(newPositionSun[0], newPositionSun[1], newAzimuth, 0, RotationLimitOneDeg.Value);
                double alphaPrime = Deg(gamma(Rad(rotGenAlpha), GroundUtilization.Value));
                ShadingAngle.Value = alphaPrime;
                /// Sonne ist untergegangen
                if (newPositionSun[1] < 0)
                {
                    res[0] = 0;
                    res[1] = Inclination(newInclination, newAzimuth, 0);
                    res[2] = Azimuth(newInclination, newAzimuth, 0);
                    return res;
                }
                // Backtracking applies only while the tilted-frame elevation is smaller in
                // magnitude than the shading angle and the real sun is above the horizon; each
                // such step raises the counter by one.
                if (Math.Abs(newPositionSun[1]) < Math.Abs(alphaPrime) && sunElevation > 0)
                {
                    CtrBacktracking.Value = CtrBacktracking.Value + 1;
                    // Example: GroundUtilization 0.5 and elevation 20° give asin(2·0.342) ≈
                    // 43.16°, turned into 136.84°. The rotation is then 180 - 20 - 136.84 =
                    // 23.16°, signed like rotGenAlpha.
                    double beta_W = Deg(Math.Asin((1 / GroundUtilization.Value) * Math.Sin(Rad(newPositionSun[1]))));
                    if (beta_W < 90)
                    {
                        beta_W = 180 - beta_W;
                    }
                    double betaStrich = 180 - newPositionSun[1] - beta_W;
                    double faktor = rotGenAlpha / Math.Abs(rotGenAlpha);
                    betaStrich = betaStrich * faktor;
                    // Only this branch negates the inclination for both Inclination and Azimuth;
                    // the plain path below negates it for Azimuth alone.
                    newInclination = -newInclination;
                    res[0] = betaStrich;
                    res[1] = Inclination(newInclination, newAzimuth, betaStrich);
                    res[2] = Azimuth(newInclination, newAzimuth, betaStrich);
                    return res;
                }
            }
            // Plain tracking: the limited rotation angle is negated before the normal is rebuilt
            // from it.
            res[0] = -RotationAngleGenerator(sunAzimuth, sunElevation, newAzimuth, newInclination, RotationLimitOneDeg.Value);
            res[1] = Inclination(newInclination, newAzimuth, res[0]);
            res[2] = Azimuth(-newInclination, newAzimuth, res[0]);
            return res;
        }

        /// <summary>
        /// Builds the unit vector from the sun azimuth plus 180° and the elevation, then rotates
        /// its y-z part by newInclination. It returns the sun's azimuth and elevation in degrees in
        /// that tilted frame. The angle in the y-z plane comes from atan(z/y), less the
        /// inclination; the new azimuth is atan(x / new y) and the elevation is asin(new z).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] Backtraking(double sunAzimuth, double sunElevation, double newInclination)
        {
            double[] res = new double[2];
            double curSunAzimuth = Rad(sunAzimuth + 180);
            double curSunElevation = Rad(sunElevation);
            double cose = Math.Cos(curSunElevation);
            double sine = Math.Sin(curSunElevation);
            double vecX = cose * Math.Sin(curSunAzimuth);
            double vecY = cose * Math.Cos(curSunAzimuth);
            double distXY = Math.Sqrt(sine * sine + vecY * vecY);

            double polarAngle = Math.Atan(sine / vecY) - Rad(newInclination);
            double polarRadius = distXY * Math.Cos(polarAngle);
            double vecZNew = distXY * Math.Sin(polarAngle);
            double angleNew = Math.Atan(vecX / polarRadius);
            double elevationNew = Math.Asin(vecZNew);

            double azimuthS = Deg(angleNew);
            double elevationS = Deg(elevationNew);
            double azimuthNew = sunAzimuth + 180;
            // Math.Atan covers only ±90°, so these branches move the azimuth to the quadrant given
            // by the signs of the input and the shifted azimuth. The two checks after them pull
            // values below 0 or above 360 back by 180.
            if (azimuthS < 0 && sunAzimuth > 0)
            {
                azimuthS = 180 - azimuthS;
            }
            else if (azimuthNew >= 90)
            {
                if (azimuthNew < 180)
                {
                    azimuthS = -azimuthS;
                }
                else
                {
                    azimuthS = 360 + azimuthS;
                }
            }
            if (azimuthS < 0)
            {
                azimuthS = azimuthS + 180;
            }
            if (azimuthS > 360)
            {
                azimuthS = azimuthS - 180;
            }

            // The elevation sign flips when the shifted azimuth lies in 90..270.
            elevationS = ((azimuthNew >= 90) && (azimuthNew < 270)) ? -elevationS : elevationS;
            res[0] = azimuthS;
            res[1] = elevationS;

            return res;
        }

        /// <summary>
        /// Rotates the sun's unit vector about Z by minus the generator azimuth, then about X by
        /// minus the inclination (the right-hand matrix acts first), giving the sun direction in
        /// the generator's frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] GeneratorVector(double sunAzimuth, double sunElevation, double generatorAzimuth, double generatorInclination)
        {
            double[][] rotMatrice = MyMatrix.MatrixProduct(MyMatrix.GetRotMatrix(Rad(-generatorInclination), 'X'), MyMatrix.GetRotMatrix(Rad(-generatorAzimuth), 'Z'));
            rotMatrice = MyMatrix.RoundValues(rotMatrice, 10);
            double[] lot = CoordinatesVector(sunAzimuth, sunElevation);
            double[] retVal = MyMatrix.MatrixProduct(rotMatrice, lot);
            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] Normale(double sunAzimuth, double sunElevation, double rotationAngle)
        {
            // The up vector (0,0,1) is rotated about Y by minus the rotation angle first, then
            // about X by the inclination, then about Z by the azimuth, giving the generator
            // normal.
            double[] lot = new double[3] { 0, 0, 1 };
            double[][] rotMatrice = MyMatrix.MatrixProduct(MyMatrix.GetRotMatrix(Rad(sunAzimuth), 'Z'), MyMatrix.GetRotMatrix(Rad(sunElevation), 'X'));
            rotMatrice = MyMatrix.MatrixProduct(rotMatrice, MyMatrix.GetRotMatrix(Rad(-rotationAngle), 'Y'));
            double[] retVal = MyMatrix.MatrixProduct(rotMatrice, lot);
            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double RotationAngleGenerator(double sunAzimuth, double sunElevation, double generatorAzimuth, double generatorInclination, double rotationLimit)
        {
            // A sun below the horizon gives rotation 0.
            if (sunElevation < 0)
            {
                return 0;
            }
            double rotationAngle;

            /// Vektoren im 3-dimensionalen Raum
            double[] vecG = GeneratorVector(sunAzimuth, sunElevation, generatorAzimuth, generatorInclination);   // Generatorvector
            for (int i = 0; i < vecG.Length; i++)
            {
                // Near-zero components are set to exactly zero so that the Equals(0) checks below
                // can match.
                if (Math.Abs(vecG[i]) < 0.0000000001)
                {
                    vecG[i] = 0d;
                }
            }
            if ((Math.Pow(vecG[2], 2) + Math.Pow(vecG[0], 2)).Equals(0))
            {
                rotationAngle = 0;
            }
            else
            {
                if (vecG[2].Equals(0))
                {
                    rotationAngle = 0;
                }
                else
                {
                    // atan(x/z) in the generator frame gives ±90° at most. A negative z adds or
                    // subtracts 180° depending on the sign of x, and the result is then clamped to
                    // ±rotationLimit/2; e.g. a limit of 90 gives ±45°.
                    rotationAngle = Deg(Math.Atan(vecG[0] / vecG[2]));
                }
            }
            //Rotationswinkel muss im 1. oder 2. Quadrant liegen, deswegen entsprechende Anpassung
            if (vecG[2] < 0 && vecG[0] > 0)
            {
                rotationAngle = rotationAngle + 180;
            }
            else if (vecG[2] < 0)
            {
                rotationAngle = rotationAngle - 180;
            }
            if (rotationAngle < -rotationLimit / 2)
            {
                rotationAngle = -rotationLimit / 2;
            }
            else if (rotationAngle > rotationLimit / 2)
            {
                rotationAngle = rotationLimit / 2;
            }
            return rotationAngle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Inclination(double generatorInclination, double generatorAzimuth, double rotationAngle)
        {
            double inclination;
            double[] N = Normale(generatorAzimuth, generatorInclination, rotationAngle);
            for (int i = 0; i < N.Length; i++)
            {
                if (Math.Abs(N[i]) < 0.0000000001)
                {
                    N[i] = 0d;
                }
            }
            double sq = Math.Pow(N[0], 2) + Math.Pow(N[1], 2);
            if (sq == 0)
            {
                inclination = 0;
            }
            else
            {
                // The angle of the normal from vertical: 0 for a vertical normal, 90 when it lies
                // flat. E.g. N = (0.5, 0, 0.866) gives 90 - atan(0.866/0.5) = 90 - 60 = 30.
                inclination = N[2] == 0 ? 90 : 90 - Deg(Math.Atan(N[2] / Math.Sqrt(sq)));
            }
            return inclination;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Azimuth(double generatorInclination, double generatorAzimuth, double rotationAngle)
        {
            double azimut;
            double[] N = Normale(generatorAzimuth, generatorInclination, rotationAngle);
            for (int i = 0; i < N.Length; i++)
            {
                if (Math.Abs(N[i]) < 0.0000000001)
                {
                    N[i] = 0d;
                }
            }
            // With y near zero the azimuth is ±90 by the sign of x. If x is zero as well, the
            // passed generator azimuth is returned unchanged.
            if (Math.Abs(N[1] - 0.0) < 0.000001)
            {
                if (N[0] > 0)
                {
                    azimut = 90;
                }
                else if (N[0] < 0)
                {
                    azimut = -90;
                }
                else
                {
                    azimut = generatorAzimuth;
                }
            }
            else
            {
                // atan(x/y) is shifted by ±180 when y is negative, so results lie in -180..180;
                // e.g. N = (0.5, -0.5) gives -45 + 180 = 135.
                azimut = Deg(Math.Atan(N[0] / N[1]));
                if (N[1] < 0)
                {
                    if (N[0] < 0)
                    {
                        azimut = azimut - 180;
                    }
                    else
                    {
                        azimut = azimut + 180;
                    }
                }
            }
            return azimut;
        }

        /// Umrechnung zwischen Radianten und Grad, je nach übergebenem Wert
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Rad(double val)
        {
            return val * 0.0174532925199433;
        }

        /// Umrechnung zwischen Radianten und Grad, je nach übergebenem Wert
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Deg(double val)
        {
            // Results are rounded to six decimals, so e.g. Deg(Math.PI) is exactly 180 and the
            // equality tests on degree values behave predictably.
            return Math.Round(val / 0.0174532925199433, 6);
        }

        /// Einheitsvektor anhand des ebenengleichungsgewinnten Winkels Alpha(Azimut) und Beta(Höhe) im Himmelsraum
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double[] CoordinatesVector(double alpha, double beta)
        {
            // Takes degrees; x = cos β·sin α, y = cos β·cos α, z = sin β, so α = 90, β = 0 gives
            // (1, 0, 0) up to rounding.
            return new double[3] {
            Math.Cos(Rad(beta)) * Math.Sin(Rad(alpha)),
            Math.Cos(Rad(beta)) * Math.Cos(Rad(alpha)),
            Math.Sin(Rad(beta))
        };
        }
        #endregion help-functions        
    }
}
