/*
 * Holds a site's coordinates with range checks, plus a set of tunable coefficients and helper
 * formulas for the diffuse model. LocationInfo starts with every field at negative infinity, so
 * AllValuesSetAndGood reports each field until it holds an in-range value. ModelParameter keeps
 * its weight sets, thresholds and Markov settings as public fields that callers read directly. Its
 * methods classify a step as clear-sky or transition, produce a Markov smoothing value from random
 * numbers, and compute minimum and bounded diffuse fractions from several fitted formulas. Random
 * numbers come either from a Random instance or from a static index into a predefined chain that
 * all instances share.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace DiffuseModel
{
    public class LocationInfo
    {
        /// <summary>
        /// Negative infinity fails every range check below, so an instance built with the default
        /// constructor is reported invalid for all four fields.
        /// </summary>
        private double missingNumber = double.NegativeInfinity;
        public double Latitude;
        public double Longitude;
        public double Timezone;
        public double Height;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationInfo()
        {
            Latitude = missingNumber;
            Longitude = missingNumber;
            Timezone = missingNumber;
            Height = missingNumber;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocationInfo(double lat, double lon, double tz, double height)
        {
            Latitude = lat;
            Longitude = lon;
            Timezone = tz;
            Height = height;
        }
        /// <summary>
        /// Concatenates the messages of the four checks. An empty string means every field is in
        /// range; otherwise the result holds one CRLF-terminated line per bad field. NaN also
        /// fails, because every comparison with NaN is false. Example: Latitude 95 with the other
        /// fields valid yields only the latitude line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string AllValuesSetAndGood()
        {
            string errorMessage = "";
            errorMessage += checkLat(Latitude);
            errorMessage += checkLon(Longitude);
            errorMessage += checkTimezone(Timezone);
            errorMessage += checkHeight(Height);
            return errorMessage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string checkLat(double number)
        {
            if (number >= -90 && number <= 90)
            { }
            else
            {
                // The trailing tag is the executing assembly's file name, cut at its first dot.
                return "Error! Latitude is not in range -90 to 90: " + number + ". (" + System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location).Split('.')[0] + ")\r\n";
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string checkLon(double number)
        {
            if (number >= -180 && number <= 180)
            { }
            else
            {
                return "Error! Longitude is not in range -180 to 180: " + number + ". (" + System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location).Split('.')[0] + ")\r\n";
            }
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string checkTimezone(double number)
        {
            if (number >= -12 && number <= 14)
            { }
            else
            {
                return "Error! Timezone is not in the range -12 to 14: " + number + ". (" + System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location).Split('.')[0] + ")\r\n";
            }
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string checkHeight(double number)
        {
            // The lower bound is exclusive here, so a height of exactly -100 is rejected while
            // 10000 is accepted.
            if (number > -100 && number <= 10000)
            { }
            else
            {
                return "Error! Height is not in range -100 to 10.000: " + number + ". (" + System.IO.Path.GetFileName(System.Reflection.Assembly.GetExecutingAssembly().Location).Split('.')[0] + ")\r\n";
            }
            return "";
        }
    }

    public class ModelParameter
    {
        /// <summary>
        /// Default weights. The three W values of each set sum to 1: 0.2+0.8+0, 0+0.2+0.8 and
        /// 0.2+0.2+0.6.
        /// </summary>
        public double W1_standard = 0.2;
        public double W2_standard = 0.8;
        public double W3_standard = 0;
        public double W1_clearsky = 0;
        public double W2_clearsky = 0.2;
        public double W3_clearsky = 0.8;
        public double W1_transition = 0.2;
        public double W2_transition = 0.2;
        public double W3_transition = 0.6;
        public double DfMin = 0.11;
        /// <summary>
        /// These bounds split the mean absolute change of kt. A value below the lower bound can
        /// count as clear sky, and a value between the two bounds can count as transition.
        /// </summary>
        public double MeanAbsoluteDktLower = 0.005;
        public double MeanAbsoluteDktUpper = 0.01;
        public double ClearSkyKtLower = 0.9;
        public double ClearSkyKtUpper = 1.2;
        /// <summary>
        /// GetMarkov averages MarkovTotalNr terms. MarkovNrOfRandoms of them are random, and the
        /// rest are fixed at 0.5.
        /// </summary>
        public int MarkovTotalNr = 5;
        public int MarkovNrOfRandoms = 2;


        private Random generator = new Random();
        /// <summary>
        /// Static, so every ModelParameter shares one position in the predefined chain, and each
        /// new instance resets that position to 0 for all of them.
        /// </summary>
        static int counter = 0;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelParameter()
        {
            counter = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStandardWeightsForHourlySimulation()
        {
            W1_standard = 0.8;
            W2_standard = 0.2;
            W3_standard = 0.0;
            W1_clearsky = 0.2;
            W2_clearsky = 0.2;
            W3_clearsky = 0.6;
            W1_transition = 0.3;
            W2_transition = 0.2;
            W3_transition = 0.5;
            MeanAbsoluteDktLower = 0.1;
            MeanAbsoluteDktUpper = 0.7;
        }


        public double MarkovNrOfStatics
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (MarkovTotalNr - MarkovNrOfRandoms);
            }
        }

        /// <summary>
        /// Averages the fixed halves and the random draws. With the defaults and NextDouble draws,
        /// 3 × 0.5 = 1.5 plus two draws in [0,1) gives a sum in [1.5, 3.5). Divided by 5, that puts
        /// the result in [0.3, 0.7), centred on 0.5. More random terms widen the spread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetMarkov(bool usePredefinedRandomNumbers)
        {
            double Markov = MarkovNrOfStatics * 0.5;
            //getting the random numbers
            for (int i = 0; i < MarkovNrOfRandoms; i++)
            {
                Markov = Markov + randomDouble(usePredefinedRandomNumbers);
            }
            Markov = Markov / (1 * (MarkovTotalNr));
            return Markov;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        private double randomDouble(bool usePredefinedRandomNumbers)
        {
            if (usePredefinedRandomNumbers)
            {
                // Reads the chain at the shared counter and wraps after 8760 reads, so the chain
                // must hold at least 8760 values. Calls from any instance advance the same
                // position.
                double rand = DiffuseModel.data.PredefinedRandomChain.Values[counter];
                counter++;
                if (counter == 8760) { counter = 0; }
                return rand;
            }
            return generator.NextDouble();

        }

        /// <summary>
        /// True only for a calm step, where meanAbsDkt is below the lower bound and kt lies in
        /// [ClearSkyKtLower, ClearSkyKtUpper).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetClearSkyCondition(double kt, double meanAbsDkt)
        {
            return (meanAbsDkt < MeanAbsoluteDktLower && kt >= ClearSkyKtLower && kt < ClearSkyKtUpper);

        }

        /// <summary>
        /// Needs meanAbsDkt strictly between the two bounds and kt strictly inside the kt band.
        /// Because both bounds are exclusive, a meanAbsDkt exactly equal to MeanAbsoluteDktLower
        /// meets neither this test nor the clear-sky test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetTransitionCondition(double kt, double meanAbsDkt)
        {
            return (meanAbsDkt < MeanAbsoluteDktUpper && meanAbsDkt > MeanAbsoluteDktLower && kt > ClearSkyKtLower && kt < ClearSkyKtUpper);
        }


        /// <summary>
        /// Scales the previous entry of dfs by (1 + ddf2). When there is no previous positive value
        /// it uses 1 + ddf2 instead, and then it clamps the result to [0.03, 1]. Example: dfs[i-1]
        /// = 0.5 and ddf2 = 0.2 give 0.6. At i = 0 with ddf2 = -0.5 the result is 0.5, and ddf2 =
        /// -1 drops to the 0.03 floor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDf2(int i, double[] dfs, double ddf2)
        {

            double Df2 = 0;

            if (i > 0 && dfs[i - 1] > 0)
            {
                Df2 = (1 + ddf2) * dfs[i - 1];
            }
            else
            {
                Df2 = ddf2 + 1;
            }

            if (Df2 > 1) { Df2 = 1; }
            if (Df2 < 0.03) { Df2 = 0.03; }
            return Df2;
        }


        /// <summary>
        /// Raises dfMin as gamma falls below gammaMax, using the ratio of the powered inverse
        /// sines, and caps the result at 1. Both angles are in radians, since they go to Math.Sin.
        /// When gamma equals gammaMax the quotient is 1 and the result is min(1, dfMin); gamma at
        /// or below 0 returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDf3AirMass(double gamma, double gammaMax, double dfMin)
        {
            if (gamma <= 0) { return 0; }

            double term1 = 1 / Math.Pow(Math.Sin(gamma), 0.8695652173913044);
            double term2 = 1 / Math.Pow(Math.Sin(gammaMax), 0.8695652173913044);
            double Quotient = term1 / term2;

            return Math.Min(1, Quotient * dfMin);
        }

        /// <summary>
        /// Chooses a fitted coefficient set from three flags: aod below 9, wv below 9 and updown
        /// above 9. When all three hold, it uses the full sum, with a separate set when
        /// hasPeriodicSandstorms is true. When updown is above 9 but aod or wv is not below 9, the
        /// aod and wv terms drop out. When updown is not above 9, only the kt, ktVar and air-mass
        /// terms remain. The result is clamped to [0.05, 1].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDfMinGnuFit2(double kt, double ktVar, double gamma, double aod, double wv, double updown, bool hasPeriodicSandstorms)
        {
            // Air mass as 1 / sin(gamma), with gamma in radians.
            double amass = 1.0 / Math.Sin(gamma);

            double dfmin;

            Boolean AOD = (aod < 9);
            Boolean WV = (wv < 9);
            Boolean UD = (updown > 9);

            if (AOD && WV && UD)
            {
                if (hasPeriodicSandstorms)
                {
                    var p1 = -4.29127;
                    var p2 = 0.195889;
                    var p3 = 0.0965567;
                    var p4 = 0.937971;
                    var p5 = -1.26822;
                    var p6 = 0.0379453;
                    var p7 = 0.0594026;
                    var p8 = 1.48181;
                    var p9 = -0.309913;
                    var p10 = 0.0858781;
                    var p11 = 0.000427561;
                    var p12 = 0.798014;
                    var p13 = 6.01645;

                    dfmin = p1 * Math.Pow(kt, p2) + p3 * Math.Pow(ktVar, p4) + p5 * Math.Pow(amass, p6) + p7 * Math.Pow(aod, p8) + p9 * Math.Pow(wv, p10) + p11 * Math.Pow(updown, p12) + p13;
                }
                else
                {
                    var p1 = -2.49013;
                    var p2 = 0.150652;
                    var p3 = 0.0834454;
                    var p4 = 0.722044;
                    var p5 = 0.00673088;
                    var p6 = 2.25298;
                    var p7 = 0.141067;
                    var p8 = 0.756145;
                    var p9 = -0.0585314;
                    var p10 = 0.374133;
                    var p11 = 0.00157843;
                    var p12 = 0.676902;
                    var p13 = 2.58895;

                    dfmin = p1 * Math.Pow(kt, p2) + p3 * Math.Pow(ktVar, p4) + p5 * Math.Pow(amass, p6) + p7 * Math.Pow(aod, p8) + p9 * Math.Pow(wv, p10) + p11 * Math.Pow(updown, p12) + p13;
                }
            }
            else if ((!AOD || !WV) && UD)
            {
                var p1 = -0.755679;
                var p2 = 0.163125;
                var p3 = 0.107439;
                var p4 = 0.58318;
                var p5 = 0.0253295;
                var p6 = 1.26937;
                // A zero coefficient with a zero exponent makes each such term 0 × Math.Pow(x, 0)
                // = 0, whatever the input value.
                var p7 = 0;
                var p8 = 0;
                var p9 = 0;
                var p10 = 0;
                var p11 = 0.0120339;
                var p12 = 0.45174;
                var p13 = 0.718542;

                dfmin = p1 * Math.Pow(kt, p2) + p3 * Math.Pow(ktVar, p4) + p5 * Math.Pow(amass, p6) + p7 * Math.Pow(aod, p8) + p9 * Math.Pow(wv, p10) + p11 * Math.Pow(updown, p12) + p13;
            }
            else
            {
                var p1 = -2.28942;
                var p2 = 0.273083;
                var p3 = 0.235886;
                var p4 = 0.193713;
                var p5 = 0.0244453;
                var p6 = 1.26262;
                var p7 = 0;
                var p8 = 0;
                var p9 = 0;
                var p10 = 0;
                var p11 = 0;
                var p12 = 0;
                var p13 = 2.23274;

                dfmin = p1 * Math.Pow(kt, p2) + p3 * Math.Pow(ktVar, p4) + p5 * Math.Pow(amass, p6) + p7 * Math.Pow(aod, p8) + p9 * Math.Pow(wv, p10) + p11 * Math.Pow(updown, p12) + p13;
            }

            return Math.Min(1, Math.Max(0.05, dfmin));
        }



        /// <summary>
        /// Runs a small fixed network. The four scaled inputs feed six tanh units, whose outputs
        /// feed one tanh output clamped at 0, so the result lies in [0, 1). The inputs must be
        /// ordered latitude, height, longitude, aod.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDfMinNeuronal(double[] locationParameter)
        {
            double lat = locationParameter[0];
            double height = locationParameter[1];
            double lon = locationParameter[2];
            double aod = locationParameter[3];

            double scaled_lat = lat / 1.5;
            // Negative heights are scaled as 0.
            double scaled_height = Math.Max(0, height / 3000.0);
            double scaled_lon = (lon + 90) / 180;
            double scaled_aod = aod / 1000.0;

            // Rows 0 to 3 hold the input weights, one column per hidden unit. Row 4 holds the unit
            // biases, which is why the inner loop stops one row short.
            double[,] lay_w = new double[, ]
            {
                { 2.075947785, 2.097893674, 0.539437149, -0.681423123, 1.434464802, -0.990953389 },
                { 0.326283941, -3.717710678, -0.354283993, -0.335055925, -2.602107148, -0.646591913 },
                { -3.506414083, -0.002993269, 0.505264972, 1.099525762, 2.185840288, 1.965041843 },
                { 2.041744095, -2.739855772, -1.007577004, 0.789671748, -5.084782421, -1.108169461 },
                { 0.964770508, -1.656212146, 0.06308710, -0.386625989, 0.132261703, -0.774909408 }
            };

            // Six output weights, followed by the output bias in the last slot.
            var lay_w_4 = new double[] { 0.271081108, -0.87952757, -0.632821647, 0.305583498, 0.509066773, -0.16916977, -0.767327873 };

            var inputs = new double[] { scaled_lat, scaled_height, scaled_lon, scaled_aod };

            var psms = new double[6]; //param_1_scaled 

            for (int g = 0; g < lay_w.GetLength(1); g++)
            {
                double sum_sig = 0;

                for (int j = 0; j < lay_w.GetLength(0) - 1; j++)
                {
                    var g_input = inputs[j];
                    sum_sig = sum_sig + lay_w[j, g] * g_input;
                }

                var lay_w_0 = lay_w[lay_w.GetLength(0) - 1, g];


                double param_1_scaled = Math.Tanh(sum_sig + lay_w_0);
                psms[g] = param_1_scaled;
            }

            //stage4
            double indsigma = 0;

            for (int j = 0; j < psms.GetLength(0); j++)
            {
                var g_input = psms[j];
                indsigma = indsigma + g_input * lay_w_4[j];
            }

            indsigma += lay_w_4[lay_w_4.GetLength(0) - 1];

            double result = Math.Tanh(indsigma);


            return Math.Max(0, result);
        }


        /// <summary>
        /// A cubic polynomial in ktMean plus a cubic in ktVar plus a constant. Unlike
        /// GetDfMinGnuFit2, its result is not clamped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDfminGnuFit(double ktMean, double ktVar)
        {
            //rounded to 6 digits
            var p1 = 11.3967;
            var p2 = -33.3674;
            var p3 = 31.8961;
            var p4 = 0.586204;
            var p5 = -0.972325;
            var p6 = 0.498522;
            var p7 = -9.82028;

            return p1 * ktMean * ktMean * ktMean + p2 * ktMean * ktMean + p3 * ktMean + p4 * ktVar * ktVar * ktVar + p5 * ktVar * ktVar + p6 * ktVar + p7;
        }



        /// <summary>
        /// Linear in kt: kt = 0.95 gives 0.3, and kt = 1.1 gives 0.3 - 0.23 = 0.07. The result is
        /// not clamped, so a large kt gives a negative value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDfMin(double kt)
        {
            return 0.3 - ((kt - 0.95) * 0.23 / 0.15);
        }


        /// <summary>
        /// Declared with new, it hides object.ToString, so only calls through a
        /// ModelParameter-typed reference get the JSON. String interpolation and calls through
        /// object use the default. Newtonsoft serializes the public fields and MarkovNrOfStatics
        /// but leaves out the private generator and the static counter.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public new string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
