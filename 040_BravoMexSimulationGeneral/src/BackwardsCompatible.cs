/*
 * Turns horizontal direct and diffuse irradiance into irradiance on a tilted module with one of
 * five sky models chosen by name. It also builds a 360-degree horizon profile from sparse points
 * and integrates step functions over integer intervals. MeteoTranspositionModel parses its model
 * name once in the constructor. Each GetIrradianceOnTiltedSurface call then dispatches on that
 * name and fills a MeteoTranspositionModelOutput from a MeteoTranspositionModelInput, passing
 * angles straight to Math.Sin and Math.Cos, so they are in radians. HorizontWinkelberechnung
 * interpolates horizon heights given in degrees and returns them keyed and valued in radians.
 * PiecewiseConstantFunction needs SetAbscissa before SetOrdinate or SetOrdinates, and it keeps a
 * segment cursor between integral calls so that rising start points are found without rescanning
 * from the first segment.
 */
namespace BravoMex.Simulation.General
{
    using System;

    public class MeteoTranspositionModel
    {
        #region Attributes

        /// <summary>
        /// Set once by the constructor and read on every GetIrradianceOnTiltedSurface call to pick
        /// the model.
        /// </summary>
        private TranspositionModelType transpositionModel;

        // Perez coefficients
        private double[][] F = new double[8][];

        #endregion Attributes

        #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="MeteoTranspositionModel"/> class.
    /// </summary>
    /// <param name="model">The model.</param>
    public MeteoTranspositionModel(string model)
        {
            // Eight rows of six values. ModelPerez picks row GetPerezSkyType(eps) - 1, uses
            // entries 0 to 2 for f1 and 3 to 5 for f2, each as a constant plus a multiple of airm
            // and a multiple of the zenith angle.
            F[0] = new[] { -0.008, 0.588, -0.062, -0.060, 0.072, -0.022 };
            F[1] = new[] { 0.130, 0.683, -0.151, -0.019, 0.066, -0.029 };
            F[2] = new[] { 0.330, 0.487, -0.221, 0.055, -0.064, -0.026 };
            F[3] = new[] { 0.568, 0.187, -0.295, 0.109, -0.152, -0.014 };
            F[4] = new[] { 0.873, -0.392, -0.362, 0.226, -0.462, 0.001 };
            F[5] = new[] { 1.132, -1.237, -0.412, 0.288, -0.823, 0.056 };
            F[6] = new[] { 1.060, -1.600, -0.359, 0.264, -1.127, 0.131 };
            F[7] = new[] { 0.678, -0.327, -0.250, 0.156, -1.377, 0.251 };
            // Enum.Parse matches member names case-sensitively and throws ArgumentException for a
            // name outside TranspositionModelType, so a bad name fails at construction rather than
            // at the first calculation.
            transpositionModel = (TranspositionModelType)Enum.Parse(typeof(TranspositionModelType), model);
        }

        #endregion Constructors

        #region Public Methods

    /// <summary>
    /// Gets the irradiance on tilted surface.
    /// </summary>
    /// <param name="input">The input.</param>
    /// <returns></returns>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public MeteoTranspositionModelOutput GetIrradianceOnTiltedSurface(MeteoTranspositionModelInput input)
        {
            var output = new MeteoTranspositionModelOutput();
            // Each of the five models returns a new output object; any other enum value throws
            // ArgumentOutOfRangeException.
            switch (transpositionModel)
            {
                case TranspositionModelType.HayDavies:
                    output = ModelHaydavies(input);
                    break;
                case TranspositionModelType.LiuJordan:
                    output = ModelLiujordan(input);
                    break;
                case TranspositionModelType.Klucher:
                    output = ModelKlucher(input);
                    break;
                case TranspositionModelType.Perez:
                    output = ModelPerez(input);
                    break;
                case TranspositionModelType.Reindl:
                    output = ModelReindl(input);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return output;
        }

        #endregion Public Methods

        #region Private Methods

    /// <summary>
    /// Models the haydavies.
    /// </summary>
    /// <param name="inputs">The inputs.</param>
    /// <returns></returns>
    private MeteoTranspositionModelOutput ModelHaydavies(MeteoTranspositionModelInput inputs)
    {
        var sinElevationSun = Math.Sin(inputs.ElevationSun);
        var cosSlantModuleElevation = Math.Cos(inputs.ElevationModule);
        var cosSlantModuleAngleIncident = inputs.CosineOfAngleOfIncident;
        // The ratio cos(incidence)/sin(sun elevation) scales IrradianceDirect onto the module
        // plane. It is forced to 0 when the incidence cosine is below 0.01 or the elevation sine
        // below 0.035, which also keeps the division away from zero near the horizon.
        var emp = cosSlantModuleAngleIncident < 0.01 || sinElevationSun < 0.035 ? 0.0 : cosSlantModuleAngleIncident / sinElevationSun;
        // Ratio of direct to clear-sky irradiance, or 0 when there is no positive clear-sky value
        // or the sun is low.
        var agefr2 = inputs.IrradianceClearSky > 0 && sinElevationSun > 0.035 ? inputs.IrradianceDirect / inputs.IrradianceClearSky : 0.0;
        // Example: direct 600 and clear sky 500 give 1.2, so with diffuse 200 the ratio becomes 1
        // - 200/800 = 0.75. For non-negative diffuse this keeps the value at or below 1.
        if (agefr2 > 1)
        {
            agefr2 = 1.0 - inputs.IrradianceDiffuse / (inputs.IrradianceDirect + inputs.IrradianceDiffuse);
        }

        // Diffuse not assigned to the sun's direction, weighted by the sky-view factor (1 + cos
        // ElevationModule)/2.
        var tdid = inputs.IrradianceDiffuse * ((1 - agefr2) * (1.0 + cosSlantModuleElevation) / 2);
        // Fully isotropic diffuse. It is reported as IrradianceDiffuseTilted but is not added to
        // the global sum, which uses tdid and transmDiffuse instead.
        var tdib = inputs.IrradianceDiffuse * (1.0 + cosSlantModuleElevation) / 2;
        // Ground reflection is total horizontal irradiance times albedo times (1 - cos
        // ElevationModule)/2, so a module angle of 0 receives none.
        var tdir = (inputs.IrradianceDiffuse + inputs.IrradianceDirect) * inputs.Albedo * (1.0 - cosSlantModuleElevation) / 2;
        var trdir = inputs.IrradianceDirect * emp;
        // The diffuse share tied to the sun's direction, scaled by the same ratio as the direct
        // beam.
        var transmDiffuse = inputs.IrradianceDiffuse * agefr2 * emp;
        var sum1 = trdir + transmDiffuse;
        var sum2 = tdid + tdir;
        // Global = (direct + sun-direction diffuse) + (remaining diffuse + ground), which matches
        // the anisotropic and isotropic output fields.
        var tirr = sum1 + sum2;
        var output = new MeteoTranspositionModelOutput { IrradianceGlobalTilted = tirr, IrradianceAnisotropicTilted = sum1, IrradianceIsotropicTilted = sum2, IrradianceDiffuseTilted = tdib, IrradianceDirectTilted = trdir, IrradianceGroundReflectedTilted = tdir };
        return output;
    }

        /// <summary>
        /// Models the liujordan.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <returns></returns>
        private MeteoTranspositionModelOutput ModelLiujordan(MeteoTranspositionModelInput inputs)
        {
            var sinElevationSun = Math.Sin(inputs.ElevationSun);
            var cosSlantModuleElevation = Math.Cos(inputs.ElevationModule);
            var cosSlantModuleAngleIncident = inputs.CosineOfAngleOfIncident;
            var emp = cosSlantModuleAngleIncident < 0.01 || sinElevationSun < 0.035 ? 0.0 : cosSlantModuleAngleIncident / sinElevationSun;
            var trdir = inputs.IrradianceDirect * emp;
            // All diffuse is treated as uniform over the sky, so the anisotropic part is the
            // direct term alone.
            var tdid = inputs.IrradianceDiffuse * (1.0 + cosSlantModuleElevation) / 2;
            var tdir = (inputs.IrradianceDiffuse + inputs.IrradianceDirect) * inputs.Albedo * (1.0 - cosSlantModuleElevation) / 2;
            var sum1 = trdir;
            var sum2 = tdid + tdir;
            var sum = sum1 + sum2;
            var output = new MeteoTranspositionModelOutput { IrradianceGlobalTilted = sum, IrradianceAnisotropicTilted = sum1, IrradianceIsotropicTilted = sum2, IrradianceDiffuseTilted = tdid, IrradianceDirectTilted = trdir, IrradianceGroundReflectedTilted = tdir };
            return output;
        }

        /// <summary>
        /// Models the klucher.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private MeteoTranspositionModelOutput ModelKlucher(MeteoTranspositionModelInput input)
        {
            var totalH = input.IrradianceDiffuse + input.IrradianceDirect;
            // nebul = 1 - (diffuse/total)^2. Example: diffuse 200 and total 800 give 0.9375. A
            // total of 0 gives 0.
            var nebul = totalH > 0 ? 1.0 - input.IrradianceDiffuse / totalH * (input.IrradianceDiffuse / totalH) : 0.0;
            var sinElevationSun = Math.Sin(input.ElevationSun);
            var cosSlantModuleElevation = Math.Cos(input.ElevationModule);
            var cosSlantModuleAngleIncident = input.CosineOfAngleOfIncident;
            var emp = cosSlantModuleAngleIncident < 0.01 || sinElevationSun < 0.035 ? 0.0 : cosSlantModuleAngleIncident / sinElevationSun;
            var trdir = input.IrradianceDirect * emp;
            // Sine of half the module angle, cubed in tdid below.
            var sinModuleElevation = Math.Sin(input.ElevationModule / 2);
            var cosElevationSun = Math.Cos(input.ElevationSun);
            // Isotropic diffuse times two factors, each scaled by nebul: one grows with
            // sin³(ElevationModule/2), the other with cos²(incidence)·cos³(sun elevation). With
            // nebul 0 both factors are 1, and tdid equals ModelLiujordan's value.
            var tdid = input.IrradianceDiffuse * (1.0 + cosSlantModuleElevation) / 2 * (1.0 + nebul * sinModuleElevation * sinModuleElevation * sinModuleElevation) * (1.0 + nebul * cosSlantModuleAngleIncident * cosSlantModuleAngleIncident * cosElevationSun * cosElevationSun * cosElevationSun);
            var tdir = totalH * input.Albedo * (1 - cosSlantModuleElevation) / 2.0;
            var sum1 = trdir;
            var sum2 = tdid + tdir;
            var sum = sum1 + sum2;
            var output = new MeteoTranspositionModelOutput { IrradianceGlobalTilted = sum, IrradianceAnisotropicTilted = sum1, IrradianceIsotropicTilted = sum2, IrradianceDiffuseTilted = tdid, IrradianceDirectTilted = trdir, IrradianceGroundReflectedTilted = tdir };
            return output;
        }

        /// <summary>
        /// Models the perez.
        /// </summary>
        /// <param name="inputs">The inputs.</param>
        /// <returns></returns>
        private MeteoTranspositionModelOutput ModelPerez(MeteoTranspositionModelInput inputs)
        {
            var totalH = inputs.IrradianceDiffuse + inputs.IrradianceDirect;
            var sinElevationSun = Math.Sin(inputs.ElevationSun);
            var cosSlantModuleElevation = Math.Cos(inputs.ElevationModule);
            var cosSlantModuleAngleIncident = inputs.CosineOfAngleOfIncident;
            var emp = cosSlantModuleAngleIncident < 0.01 || sinElevationSun < 0.035 ? 0.0 : cosSlantModuleAngleIncident / sinElevationSun;
            var trdir = inputs.IrradianceDirect * emp;
            var tdir = totalH * inputs.Albedo * (1.0 - cosSlantModuleElevation) / 2;
            var normTotalIrrad = inputs.IrradianceDiffuse;
            var normDirectirrad = inputs.IrradianceDirect;

            var u5 = 1.041;
            // Sun zenith angle in radians; it is used in eps, in both f terms and in b.
            var zsol = Math.PI / 2 - inputs.ElevationSun;
            var zsol3 = u5 * zsol * zsol * zsol;
            // Example: diffuse 100, direct 50 and elevation π/6 give zsol ≈ 1.047 and zsol3 ≈
            // 1.196. The first ratio is (100 + 50/0.5)/100 = 2, so eps ≈ 3.196/2.196 ≈ 1.455,
            // which is sky class 3.
            var eps = ((normTotalIrrad + normDirectirrad / sinElevationSun) / normTotalIrrad + zsol3) / (1 + zsol3);
            var iclass = GetPerezSkyType(eps);
            var f = F[iclass - 1];
            // The 1/sin factor is capped at 20, so airm stays bounded as the sun approaches the
            // horizon.
            var airm = Math.Min(20, 1 / sinElevationSun) * normTotalIrrad / 1367;
            // f1 and f2 are clamped at 0, so a coefficient row can never give them a negative
            // weight.
            var f1 = Math.Max(0, f[0] + f[1] * airm + f[2] * zsol);
            var f2 = Math.Max(0, f[3] + f[4] * airm + f[5] * zsol);
            var a = Math.Max(0, cosSlantModuleAngleIncident);
            // The denominator is held at or above the cosine of a fixed angle, so a low sun cannot
            // make f1·a/b grow without bound.
            var b = Math.Max(Math.Cos(1.4835298641951802), Math.Cos(zsol));
            // Weights: the isotropic part gets (1 - f1), the sun-direction part f1·a/b, and a band
            // term f2·sin(ElevationModule). tdid then clamps any negative result to 0.
            var coef = (1 - f1) * (1 + cosSlantModuleElevation) / 2 + f1 * a / b + f2 * Math.Sin(inputs.ElevationModule);
            var tdid = Math.Max(0, inputs.IrradianceDiffuse * coef);
            var sum1 = trdir;
            var sum2 = tdid + tdir;
            var sum = sum1 + sum2;
            var output = new MeteoTranspositionModelOutput { IrradianceGlobalTilted = sum, IrradianceAnisotropicTilted = sum1, IrradianceIsotropicTilted = sum2, IrradianceDiffuseTilted = tdid, IrradianceDirectTilted = trdir, IrradianceGroundReflectedTilted = tdir };
            return output;
        }

        /// <summary>
        /// Gets the type of the perez sky.
        /// </summary>
        /// <param name="eps">The eps.</param>
        /// <returns></returns>
        private int GetPerezSkyType(double eps)
        {
            // Upper bounds are exclusive, so eps 1.065 already gives 2. Anything from 6.2 up, and
            // NaN because every comparison is false, gives 8. The 1-to-8 result is shifted by one
            // to index F.
            if (eps < 1.065)
                return 1;
            if (eps < 1.230)
                return 2;
            if (eps < 1.500)
                return 3;
            if (eps < 1.950)
                return 4;
            if (eps < 2.800)
                return 5;
            if (eps < 4.500)
                return 6;
            if (eps < 6.200)
                return 7;

            return 8;
        }



    /// <summary>
    /// Models the reindl.
    /// </summary>
    /// <param name="inputs">The inputs.</param>
    /// <returns></returns>
    private MeteoTranspositionModelOutput ModelReindl(MeteoTranspositionModelInput inputs)
    {
        var totalH = inputs.IrradianceDiffuse + inputs.IrradianceDirect;
        var sinElevationSun = Math.Sin(inputs.ElevationSun);
        var cosSlantModuleElevation = Math.Cos(inputs.ElevationModule);
        var cosSlantModuleAngleIncident = inputs.CosineOfAngleOfIncident;

        var emp = cosSlantModuleAngleIncident < 0.01 || sinElevationSun < 0.035 ? 0.0 : cosSlantModuleAngleIncident / sinElevationSun;
        // Direct divided by sin(sun elevation) and by 1367, used as the weight of the
        // sun-direction diffuse. It is 0 when the clear-sky value is not positive or the sun is
        // low.
        var agefr = inputs.IrradianceClearSky > 0 && sinElevationSun > 0.035 ? inputs.IrradianceDirect / sinElevationSun / 1367 : 0.0;
        var trdir = inputs.IrradianceDirect * emp;
        // This weighted diffuse joins the direct term in the anisotropic sum; the remaining 1 -
        // agefr share goes to trdif2.
        var trdif1 = inputs.IrradianceDiffuse * agefr * emp;
        var sum1 = trdir + trdif1;
        var tdir = totalH * inputs.Albedo * (1.0 - cosSlantModuleElevation) / 2;
        var sinModuleElevation = Math.Sin(inputs.ElevationModule / 2);
        // The square root of the direct share of the total. A total of 0 gives 0.
        var sqr = totalH > 0 ? Math.Sqrt(inputs.IrradianceDirect / totalH) : 0.0;
        // Example: direct 600 of a total of 800 gives sqr ≈ 0.866, so barc = 1 +
        // 0.866·sin³(ElevationModule/2).
        var barc = 1.0 + sqr * sinModuleElevation * sinModuleElevation * sinModuleElevation;
        var trdif2 = inputs.IrradianceDiffuse * (1.0 - agefr) * (1.0 + cosSlantModuleElevation) / 2 * barc;
        var sum2 = trdif2 + tdir;
        var sum = sum1 + sum2;

        var output = new MeteoTranspositionModelOutput { IrradianceGlobalTilted = sum, IrradianceAnisotropicTilted = sum1, IrradianceIsotropicTilted = sum2, IrradianceDiffuseTilted = trdif2, IrradianceDirectTilted = trdir, IrradianceGroundReflectedTilted = tdir };

        return output;
    }
        #endregion Private Methods
    }


    /// <summary>
    /// Field bag filled by the caller. The models take CosineOfAngleOfIncident as given and do not
    /// derive it from the azimuth fields.
    /// </summary>
    public class MeteoTranspositionModelInput

{
    #region Attributes

    /// used in all
    public double ElevationSun;

    public double AzimuthSun;

    /// used in all
    public double ElevationModule;

    public double AzimuthModule;

    /// used in Hay and Reindl
    public double IrradianceClearSky;

        public double IrradianceDniExtra;

        /// used in all
        public double IrradianceDiffuse;

        /// used in all
        public double IrradianceDirect;

        /// used in all
        public double Albedo;

        /// used in all
        public double CosineOfAngleOfIncident;

        #endregion Attributes
    }

    public class MeteoTranspositionModelOutput

{
    #region Attributes

    /// <summary>
    /// In every model, Global = Anisotropic + Isotropic. Anisotropic is the direct term alone,
    /// except in HayDavies and Reindl, where it also includes the sun-direction diffuse.
    /// </summary>
    public double IrradianceGlobalTilted;

    public double IrradianceAnisotropicTilted;

    public double IrradianceIsotropicTilted;

    /// <summary>
    /// Holds each model's sky diffuse term; in HayDavies it is the full isotropic value rather than
    /// the part counted in the global sum.
    /// </summary>
    public double IrradianceDiffuseTilted;

    public double IrradianceDirectTilted;

    public double IrradianceGroundReflectedTilted;
    #endregion Attributes
    }
}

namespace BravoMex.Simulation.General.Methods
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Expands sparse horizon heights, keyed by azimuth in degrees, into one height per whole
    /// degree.
    /// </summary>
    public class HorizontWinkelberechnung
    {
    /// <summary>
    /// Gets the 360 grad horizont.
    /// </summary>
    /// <param name="horizontpunkte">The horizontpunkte.</param>
    /// <returns></returns>
    /// <exception cref="System.Exception"></exception>
    public SortedList<double, double> Get360GradHorizont(SortedList<double, double> horizontpunkte)
        {
            // Result keyed by the azimuth in radians for each whole degree from 0 to 359, with the
            // height in radians as the value.
            var horizonteSortedList = new SortedList<double, double>();

            // Without a point at 0, a height for 0 is interpolated across the 360/0 wrap. Example:
            // points 90:10 and 270:20 give dx = 180, dy = -10 and y = 20 - 90/18 = 15.
            if (!horizontpunkte.ContainsKey(0))
            {
                var first = horizontpunkte.First();
                var last = horizontpunkte.Last();
                var dx = first.Key + 360 - last.Key;
                var dy = first.Value - last.Value;
                var a = dy / dx;
                var y = last.Value + a * (360 - last.Key);

                // This Add and the one for 360 write into the caller's list, so that list keeps
                // both keys afterwards.
                horizontpunkte.Add(0, Math.Round(y, 2));
            }

            if (!horizontpunkte.ContainsKey(360))
            {
                // Key 360 copies the value at 0 so the profile closes; the loop's First(o => o.Key
                // > azimut) needs a key above 359.
                horizontpunkte.Add(360, horizontpunkte.First(o => o.Key == 0).Value);
            }

            for (var azimut = 0; azimut < 360; azimut++)
            {
                // Only the two bracketing points are range-checked, so a value outside 0 to 90
                // throws a plain Exception only when it brackets a whole degree.
                var t0 = horizontpunkte.Last(o => o.Key <= azimut);
                var t1 = horizontpunkte.First(o => o.Key > azimut);

                if (t0.Value < 0 || t1.Value < 0)
                    throw new Exception("Keine negativen Horizontwerte!");
                if (t0.Value > 90 || t1.Value > 90)
                    throw new Exception("Horizontwerte ueber 90°!");

                // Linear interpolation. Example: with points 0:15 and 90:10, azimuth 45 gives 15 +
                // (-5/90)·45 = 12.5 degrees.
                var y = t0.Value + ((t1.Value - t0.Value) / (t1.Key - t0.Key)) * (azimut - t0.Key);


                horizonteSortedList.Add(Grad2Rad(azimut), Grad2Rad(y));
            }

            return horizonteSortedList;
        }

    /// <summary>
    /// Grads to rad.
    /// </summary>
    /// <param name="grad">The grad.</param>
    /// <returns></returns>
    private double Grad2Rad(double grad)
        {
            return grad * Math.PI / 180;
        }
    }
}

namespace BravoMex.Simulation.General.Methods
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Step function where Y[i] holds on [X[i], X[i+1]) and the last Y continues past the last
    /// abscissa.
    /// </summary>
    public class PiecewiseConstantFunction
    {
        /// <summary>
        /// Segment where the latest integral started. FindK uses it as a restart point when a new
        /// start lies before the cursor.
        /// </summary>
        public int IdxLow = 0;
        private string Identifier;
        private int Count;
        private int[] X;
        private double[] Y;
        private double[] Y2;
        /// <summary>
        /// Cursor to the current segment, kept between calls.
        /// </summary>
        private int K = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="PiecewiseConstantFunction" /> class.
        /// </summary>
        /// <param name="Identifier">The identifier.</param>
        /// <param name="Count">The count.</param>
        public PiecewiseConstantFunction(string Identifier, int Count)
        {
            // Count starts as the number of points the caller supplies, and rises by one later if
            // a 0 abscissa is prepended.
            if (Count <= 0)
            {
                throw new Exception(Identifier + ": Count cannot be less than 1");
            }

            this.Count = Count;
            this.Identifier = Identifier;
        }

        /// <summary>
        /// Sets the abscissa.
        /// </summary>
        /// <param name="X">The x.</param>
        /// <exception cref="System.Exception"></exception>
        public void SetAbscissa(int[] X)
        {
            if (X.Length != Count)
            {
                throw new Exception(Identifier + ": X length not equal to number of ordinates");

            }

            // Make sure X array increases monotonously
            for (int i = 0; i < X.Length - 1; i++)
            {
                if (X[i + 1] <= X[i])
                {
                    throw new Exception(Identifier + ": X-array is not increasingly sorted");
                }
            }

            // Example: X {5, 10} with Count 2 is stored as {0, 5, 10}. Once ordinates are set, the
            // function is 0 on [0, 5).
            if (X[0] == 0)
            {
                this.X = new int[Count];
                X.CopyTo(this.X, 0);
            }
            else
            {
                this.X = new int[this.Count + 1];
                this.X[0] = 0;
                X.CopyTo(this.X, 1);
            }
        }

        /// <summary>
        /// Sets the ordinate.
        /// </summary>
        /// <param name="Y">The y.</param>
        /// <exception cref="System.Exception"></exception>
        public void SetOrdinate(double[] Y)
        {
            if (Y.Length != Count)
            {
                throw new Exception(Identifier + ": Y-array and X-array do not have same length!");
            }

            // This compares against the stored X, so SetAbscissa must run first. After a prepend,
            // Count grows by one and Y gets a leading 0 to stay aligned.
            if (X.Length == Count)
            {
                this.Y = new double[Count];
                Y.CopyTo(this.Y, 0);
            }
            else
            {
                Count++;
                this.Y = new double[Count];
                this.Y[0] = 0;
                Y.CopyTo(this.Y, 1);
            }
        }

        /// <summary>
        /// Sets the ordinates.
        /// </summary>
        /// <param name="Y">The y.</param>
        /// <param name="Y2">The y2.</param>
        /// <exception cref="System.Exception"></exception>
        public void SetOrdinates(double[] Y, double[] Y2)
        {
            if (Y.Length != Count)
            {
                throw new Exception(Identifier + ": Y-array and X-array do not have same length!");
            }

            if (Y2.Length != Count)
            {
                throw new Exception(Identifier + ": Y2-array and X-array do not have same length!");
            }

            if (X.Length == Count)
            {
                this.Y = new double[Count];
                Y.CopyTo(this.Y, 0);
                this.Y2 = new double[Count];
                Y2.CopyTo(this.Y2, 0);
            }
            else
            {
                Count++;
                this.Y = new double[Count];
                this.Y[0] = 0;
                Y.CopyTo(this.Y, 1);
                this.Y2 = new double[Count];
                this.Y2[0] = 0;
                Y2.CopyTo(this.Y2, 1);
            }
        }

        /// <summary>
        /// Example: X {0, 10, 20}, Y {1, 2, 3} from 5 to 15 gives (10-5)·1 + (15-10)·2 = 15.
        /// </summary>
        public double GetIntegral(int X0, int X1)
        {
            this.FindK(X0);
            IdxLow = K;
            // The last segment extends without end, so the whole interval uses its value.
            if (K == Count - 1)
            {
                return (X1 - X0) * Y[K];
            }
            else if (this.X[K + 1] >= X1)
            {
                return (X1 - X0) * Y[K];
            }
            else
            {
                var integral = (this.X[K + 1] - X0) * Y[K];
                while (K < Count - 1)
                {
                    K++;
                    if (K == Count - 1)
                    {
                        return integral += (X1 - this.X[K]) * Y[K];
                    }
                    else if (this.X[K + 1] >= X1)
                    {
                        return integral += (X1 - this.X[K]) * Y[K];
                    }
                    else
                    {
                        integral += (this.X[K + 1] - this.X[K]) * Y[K];
                    }
                }
            }

            throw new Exception("Fehler in PiecewiseConstantFunction.GetIntegral()");
        }

        /// <summary>
        /// Same walk as GetIntegral, but it sums Y and Y2 together and therefore needs SetOrdinates
        /// to have filled Y2.
        /// </summary>
        public void GetIntegrals(int X0, int X1, ref double integral, ref double integral2)
        {
            this.FindK(X0);
            IdxLow = K;
            if (K == Count - 1 || this.X[K + 1] >= X1)
            {
                integral = (X1 - X0) * Y[K];
                integral2 = (X1 - X0) * Y2[K];
                return;
            }
            else
            {
                integral = (this.X[K + 1] - X0) * Y[K];
                integral2 = (this.X[K + 1] - X0) * Y2[K];
                while (K < Count - 1)
                {
                    K++;
                    if (K == Count - 1 || this.X[K + 1] >= X1)
                    {
                        integral += (X1 - this.X[K]) * Y[K];
                        integral2 += (X1 - this.X[K]) * Y2[K];
                        return;
                    }
                    else
                    {
                        integral += (this.X[K + 1] - this.X[K]) * Y[K];
                        integral2 += (this.X[K + 1] - this.X[K]) * Y2[K];
                    }
                }
            }

            throw new Exception("Fehler in PiecewiseConstantFunction.GetIntegral()");
        }

        /// <summary>
        /// Moves K to the segment containing x, starting from the current cursor. If the cursor
        /// lies past x, it restarts from IdxLow when that is not past x, otherwise from 0.
        /// </summary>
        private void FindK(int x)
        {
            if (this.X[K] > x)
            {
                if (this.X[IdxLow] <= x)
                {
                    K = IdxLow;
                }
                else
                {
                    K = 0;
                }
            }

            while (K < Count)
            {
                // The last segment is open-ended, so any x at or beyond its start stops here.
                if (K == Count - 1)
                {
                    return;
                }
                else if (this.X[K + 1] > x)
                {
                    return;
                }
                else
                {
                    K++;
                }
            }

            throw new Exception("Cannot find K");
        }
    }
}
