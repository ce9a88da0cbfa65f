using Newtonsoft.Json;
using PVModelling.DiffuseModel.data;
using System;

namespace PVModelling.DiffuseModel
{
    /// <summary>
    /// Tunable weights, sky-condition thresholds, the random Markov chain and several fitted
    /// estimates of the minimal diffuse fraction dfMin.
    /// </summary>
    public class ModelParameter
    {
        // ganz eigentlicher Parameter des Hourly Models fuer Standard-Tage
        public double W1_standard; // 0.2, Weight for the unlimited Markov process, diffuse fraction follows the total irradiance in general
        public double W2_standard; // 0.8, Weight for the limited Markov process, should only allow diffuse fractions corresponding to kTmax
        public double W3_standard; //0.0, in testing 0.2, Weight for (1 - kT), making more sense for unclear sky conditions.
        // clear sky parameters
        public double W1_clearsky; // 0, no Markov process for clear sky days
        public double W2_clearsky; // 0.2, only limited Markov process for clear sky days
        public double W3_clearsky; // 0.8, main effect: (1 - kT) for clear sky days
        // transition parameters
        public double W1_transition; // 0.2, yet unlimited Markov process for transition days
        public double W2_transition; // 0.2, limited Markov process for transition days
        public double W3_transition; // 0.6, main effect: (1 - kT) for transition days

        public double DfMin; // 0.11
        public double MeanAbsoluteDktLower;  //  0.005
        public double MeanAbsoluteDktUpper;  //  0.010
        public double ClearSkyKtLower;  // 0.9  
        public double ClearSkyKtUpper; // 1.2

        /// <summary>
        /// In the hourly simulation, the Markov function returns a new random number
        /// totalNr random numbers are returned
        /// only a part of them is produced by the Markov process
        /// But totalNr is determined to be 5 for all kinds of simulations yet.
        /// </summary>
        public int MarkovTotalNr; // = MarkovNrOfStatics + MarkovNrOfRandoms
        public int MarkovNrOfRandoms;
        private Random rnd;
        /// <summary>
        /// This index is static, so every instance shares it. Each new ModelParameter resets it to
        /// 0, which restarts the predefined chain for all instances.
        /// </summary>
        private static int RandomIndex;
         

        public ModelParameter()
        {
            // standard values from hourly simulation
            W1_standard = 0.2;
            W2_standard = 0.8;
            W3_standard = 0.0;
            W1_clearsky = 0.0;
            W2_clearsky = 0.2;
            W3_clearsky = 0.8;
            W1_transition = 0.2;
            W2_transition = 0.2;
            W3_transition = 0.6;
            DfMin = 0.11;
            // other parameters according to 15-minute model keep most values from above
            MeanAbsoluteDktLower = 0.005;
            MeanAbsoluteDktUpper = 0.010;
            ClearSkyKtLower = 0.9;
            ClearSkyKtUpper = 1.2;

            // With these defaults MarkovNrOfStatics is 5 - 2 = 3.
            MarkovTotalNr = 5;
            MarkovNrOfRandoms = 2;
            rnd = new Random();
            RandomIndex = 0;
        }
        /// <summary>
        /// Overwrites only the nine weights and the two mean-absolute-dkt thresholds. DfMin, the kt
        /// bounds and the Markov counts keep their current values.
        /// </summary>
        public void SetStandardWeightsForHourlySimulation()
        {
            // Values for the hourly simulation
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
            get { return (MarkovTotalNr - MarkovNrOfRandoms); }
        }
        /// <summary>
        /// Averages MarkovNrOfStatics fixed terms of 0.5 with MarkovNrOfRandoms draws from [0, 1).
        /// For example, draws 0.2 and 0.9 give (1.5 + 0.2 + 0.9) / 5 = 0.52. With the defaults the
        /// result always lies in [0.3, 0.7). If MarkovTotalNr is 0, the division yields NaN or
        /// infinity.
        /// </summary>
        public double GetMarkov(bool usePredefinedRandomNumbers)
        {
            double erg = 0.5 * MarkovNrOfStatics;
            for (int i = 0; i < MarkovNrOfRandoms; i++)
            {
                erg += GetNextRandomNumber(usePredefinedRandomNumbers);
            }
            erg /=(1.0 * MarkovTotalNr);
            return erg;
        }

        private double GetNextRandomNumber(bool usePredefinedRandomNumbers)
        {
            if(usePredefinedRandomNumbers)
            {
                // The shared index wraps to 0 after 8760 reads, so the predefined sequence repeats
                // in the same order.
                double erg = PredefinedRandomChain.Values[RandomIndex];
                RandomIndex++;
                if (RandomIndex == 8760)
                    RandomIndex = 0;
                return erg;
            }
            return rnd.NextDouble();
        }

        /// <summary>
        /// kt must lie in [ClearSkyKtLower, ClearSkyKtUpper) and meanAbsDkt must be strictly below
        /// the lower threshold.
        /// </summary>
        public bool GetClearSkyCondition(double kt, double meanAbsDkt)
        {
            return meanAbsDkt < MeanAbsoluteDktLower && kt >= ClearSkyKtLower && kt < ClearSkyKtUpper;
        }
        /// <summary>
        /// Both bounds are strict here. A meanAbsDkt exactly equal to MeanAbsoluteDktLower, or a kt
        /// exactly equal to ClearSkyKtLower, satisfies neither this test nor the clear-sky test.
        /// </summary>
        public bool GetTransitionCondition(double kt, double meanAbsDkt)
        {
            return meanAbsDkt < MeanAbsoluteDktUpper && meanAbsDkt > MeanAbsoluteDktLower && kt > ClearSkyKtLower && kt < ClearSkyKtUpper;
        }
        /// <summary>
        /// In the hourly simulation, df2 should only be built if the parameters for hourly simulation as above are given
        /// In the minutely simulation, this procedure should not be applied
        /// </summary>
        /// <param name="i">array index</param>
        /// <param name="dfs">array of diffuse fractions</param>
        /// <param name="ddf2">non-negative perturbation factor for the better definition of the diffuse fraction</param>
        public double GetDf2(int i, double[] dfs, double ddf2)
        {
            // Scales the previous diffuse fraction by (1 + ddf2), then clamps the result to [0.03,
            // 1]. For example, a previous value of 0.4 with ddf2 = 0.5 gives 0.6. At i = 0, or
            // when the previous value is not positive, the result is 1 + ddf2, which clamps to 1
            // for any non-negative ddf2.
            double erg = 0;
            if (i > 0 && dfs[i - 1] > 0)
            {
                erg = (1 + ddf2) * dfs[i - 1];
            }
            else
            {
                erg = ddf2 + 1;
            }
            if (erg > 1)
                erg = 1;
            if (erg < 0.03)
                erg = 0.03;
            return erg;
        }

        /// <summary>
        /// dfMin methodology after Erbs, page 5
        /// </summary>
        public double GetDf3AirMass(double gamma, double gammaMax, double dfMin)
        {
            // Math.Sin takes radians. Returning early for gamma <= 0 avoids the infinite or
            // undefined air mass at and below zero.
            if (gamma <= 0)
                return 0;
            double mGamma = 1 / Math.Pow(Math.Sin(gamma), 0.8695652173913044);
            double mGammaMax = 1 / Math.Pow(Math.Sin(gammaMax), 0.8695652173913044);
            // A lower gamma gives a larger air mass, so dfMin grows relative to its value at
            // gammaMax. The result is capped at 1.
            double mFactor = mGamma / mGammaMax;
            return Math.Min(1, mFactor * dfMin);
        }
        /// <summary>
        /// This function represents the clear sky boundary curve of Skartveit et al. (1998) 
        /// We took values from the plot (fit == green curve). 
        /// We tried polynomial functions of higher degree but didn't get satisfying results. 
        /// Skartveit `s curve covers high values of kt - especially 1. 
        /// Therefor we truncate the result at 0.05, which is smaller than Erbs (1982) lowest value of 0.105.
        /// </summary>
        public double GetDfMinGnuFit2(double kt, double ktVar, double gamma, double aod, double wv, double updown, bool hasPeriodicSandstorms)
        {
            // Air-mass-like factor; gamma is in radians. At gamma = 0 it becomes infinity, and the
            // result then clamps to 1.
            double aPrime = 1 / Math.Sin(gamma);
            double result;
            // Picks the fit. If aod and wv are both below 9 and updown is above 9, use the full
            // six-term fit. If updown is above 9 but either aod or wv is not below 9, use a fit
            // without aod and wv. If updown is 9 or less, use a fit in kt, ktVar and aPrime only.
            if (aod < 9 && wv < 9 && updown > 9)
            {
                if (hasPeriodicSandstorms)
                {
                    // Fit for places with sandstorms
                    double aValue1 = -4.29127;
                    double bValue1 = 0.195889;
                    double cValue1 = 0.0965567;
                    double dValue1 = 0.937971;
                    double eValue1 = -1.26822;
                    double fValue1 = 0.0379453;
                    double gValue1 = 0.0594026;
                    double hValue1 = 1.48181;
                    double iValue1 = -0.309913;
                    double jValue1 = 0.0858781;
                    double kValue1 = 0.000427561;
                    double lValue1 = 0.798014;
                    double mValue1 = 6.01645;
                    result = aValue1 * Math.Pow(kt, bValue1) +
                            cValue1 * Math.Pow(ktVar, dValue1) +
                            eValue1 * Math.Pow(aPrime, fValue1) +
                            gValue1 * Math.Pow(aod, hValue1) +
                            iValue1 * Math.Pow(wv, jValue1) +
                            kValue1 * Math.Pow(updown, lValue1) +
                                 mValue1;
                }
                else
                {
                    double aValue1 = -2.49013;
                    double bValue1 = 0.150652;
                    double cValue1 = 0.0834454;
                    double dValue1 = 0.722044;
                    double eValue1 = 0.00673088;
                    double fValue1 = 2.25298;
                    double gValue1 = 0.141067;
                    double hValue1 = 0.756145;
                    double iValue1 = -0.0585314;
                    double jValue1 = 0.374133;
                    double kValue1 = 0.00157843;
                    double lValue1 = 0.676902;
                    double mValue1 = 2.58895;
                    result = aValue1 * Math.Pow(kt, bValue1) +
                            cValue1 * Math.Pow(ktVar, dValue1) +
                            eValue1 * Math.Pow(aPrime, fValue1) +
                            gValue1 * Math.Pow(aod, hValue1) +
                            iValue1 * Math.Pow(wv, jValue1) +
                            kValue1 * Math.Pow(updown, lValue1) +
                            mValue1;
                }
            }
            else
            {
                if ((!(aod < 9) || !(wv < 9)) && updown > 9)
                {
                    double aValue1 = -0.755679;
                    double bValue1 = 0.163125;
                    double cValue1 = 0.107439;
                    double dValue1 = 0.58318;
                    double eValue1 = 0.0253295;
                    double fValue1 = 1.26937;
                    double kValue1 = 0.0120339;
                    double lValue1 = 0.45174;
                    double mValue1 = 0.718542;
                    result = aValue1 * Math.Pow(kt, bValue1) +
                            cValue1 * Math.Pow(ktVar, dValue1) +
                            eValue1 * Math.Pow(aPrime, fValue1) +
                            kValue1 * Math.Pow(updown, lValue1) +
                                 mValue1;
                }
                else
                {
                    // here, dfMin is somewhere between 5% and 100 %
                    double aValue1 = -2.28942;
                    double bValue1 = 0.273083;
                    double cValue1 = 0.235886;
                    double dValue1 = 0.193713;
                    double eValue1 = 0.0244453;
                    double fValue1 = 1.26262;
                    double mValue1 = 2.23274;
                    result = aValue1 * Math.Pow(kt, bValue1) +
                    cValue1 * Math.Pow(ktVar, dValue1) +
                    eValue1 * Math.Pow(aPrime, fValue1) +
                        mValue1;
                }
            }
            // Every branch is clamped to [0.05, 1].
            return Math.Min(1, Math.Max(0.05, result));
        }
        /// <summary>
        /// Estimates dfMin with a small neural network, the result is between 0 and 1
        /// </summary>
        /// <param name="locationParameter">gamma, aerosol optical depth, water vapor, upside / downside irradiance ratio</param>
        public double GetDfMinNeuronal(double[] locationParameter)
        {
            double gamma = locationParameter[0];
            double aod = locationParameter[1];
            double wv = locationParameter[2];
            double upDownRatio = locationParameter[3];
            // Inputs are scaled before the network, and the aod term is floored at 0.
            double g = gamma / 1.5;
            double a = Math.Max(0, aod / 3000);
            double wv2 = (wv + 90) / 180;
            double u = upDownRatio / 1000;
            double[][] v = new double[][] { new double[] { 2.075947785, 2.097893674, 0.539437149, -0.681423123, 1.434464802, -0.990953389 }, 
                new double[] { 0.326283941, -3.717710678, -0.354283993, -0.335055925, -2.602107148, -0.646591913 },
                new double[] { -3.506414083, -0.002993269, 0.505264972, 1.099525762, 2.185840288, 1.965041843 }, 
                new double[] { 2.041744095, -2.739855772, -1.007577004, 0.789671748, -5.084782421, -1.108169461 },
                new double[] { 0.964770508, -1.656212146, 0.0630871, -0.386625989, 0.132261703, -0.774909408 } };

            double[] x = new double[] { 0.271081108, -0.87952757, -0.632821647, 0.305583498, 0.509066773, -0.16916977, -0.767327873 };

            // One hidden layer of six tanh units. Rows 0 to 3 of v are input weights and row 4
            // holds the hidden biases. x[0..5] are output weights and x[6] is the output bias.
            double[] y = new double[v[0].Length];
            for (int i = 0; i < y.Length; i++)
            {
                double argument = g * v[0][i] + a * v[1][i] + wv2 * v[2][i] + u * v[3][i] + v[4][i];
                double tanh = Math.Tanh(argument);
                y[i] = tanh;
            }
            double res = 0;
            for (int i = 0; i < y.Length; i++)
            {
                res += y[i] * x[i];
            }
            res += x[6];
            double a2 = Math.Tanh(res);
            // tanh stays below 1 and negatives are raised to 0, so the result lies in [0, 1).
            return Math.Max(0, a2);
        }
        /// <summary>
        /// dfmin gnu fit
        /// </summary>
        /// <param name="ktMean"></param>
        /// <param name="ktVar"></param>
        public double GetDfminGnuFit(double ktMean, double ktVar)
        {
            double MM4 = 11.3967;
            double MM3 = -33.3674;
            double MM2 = 31.8961;
            double V3 = 0.586204;
            double V2 = -0.972325;
            double V1 = 0.498522;
            double Cons = -9.82028;

            // Cubic in ktMean plus cubic in ktVar. The result is not clamped and can fall outside
            // [0, 1].
            double res = MM4 * ktMean * ktMean * ktMean + MM3 * ktMean * ktMean + MM2 * ktMean + V3 * ktVar * ktVar * ktVar + V2 * ktVar * ktVar + V1 * ktVar + Cons;

            return res;

        }
        /// <summary>
        /// Linear estimate of dfMin from kt
        /// </summary>
        /// <param name="kt"></param>
        public double GetDfMin(double kt)
        {
            // Linear in kt and not clamped. For example, kt = 0.95 gives 0.3, kt = 1.1 gives 0.07,
            // and kt above about 1.14 gives a negative value.
            double dfMin = 0.3 - (kt - 0.95) * 0.23 / 0.15;
            return dfMin;
        }

        /// <summary>
        /// Overrides the default ToString, so calls through an object reference also return the JSON
        /// serialization.
        /// </summary>
        public override string ToString()
        {
            // Serializes the public fields and the MarkovNrOfStatics property. The private rnd and
            // the static RandomIndex are not included.
            return JsonConvert.SerializeObject(this);
        }
    }
}
