using System;
using System.Collections.Concurrent;
using BravoMex.Simulation.MathHelpers;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// A pv module whose equivalent circuit parameters Rs, Rp and Iph are calculated with a 2 diode model.
    /// </summary>    
    public class RefPVModul2D : SubComponent, IRefModul
    {
        /// <summary>
        /// The 2-diode model used to calculate the current-voltage characteristic.
        /// </summary>
        private IU2DiodesModel diodesModel;

        /// <summary>
        /// The number of parallel cell strings of the module.
        /// </summary>
        public Parameter<int> NrOfStrings;

        /// <summary>
        /// The energy gap of the modules semiconductor material.
        /// </summary>
        public Parameter<double> EGap;

        /// <summary>
        /// Specify the value of the first photocurrent density parameter for the double diode model.
        /// </summary>
        public Parameter<double> C1;

        /// <summary>
        /// Specify the value of the second photocurrent density parameter for the double diode model.
        /// </summary>
        public Parameter<double> C2;

        /// <summary>
        /// Specify the value of the first carrier concentration parameter for the double diode model.
        /// </summary>
        public Parameter<double> M1;

        /// <summary>
        /// Specify the value of the second carrier concentration parameter for the double diode model.
        /// </summary>
        public Parameter<double> M2;

        /// <summary>
        /// Specify the value of the first saturation current density parameter for the double diode model.
        /// </summary>
        public Parameter<double> Cs1;

        /// <summary>
        /// Specify the value of the second saturation current density parameter for the double diode model.
        /// </summary>
        public Parameter<double> Cs2;

        /// <summary>
        /// Series resistance per cell.
        /// </summary>
        public Parameter<double> RsSTC;

        /// <summary>
        /// Parallel resistance per cell.
        /// </summary>
        public Parameter<double> RpSTC;

        /// <summary>
        /// Photo current for STC conditions.
        /// </summary>
        public Parameter<double> IphSTC;

        /// <summary>
        /// If set to true the 2-diode model parameters 'Cs1', 'Cs2', 'C1', 'C2', 'M1' and 'M2' are calculated from the standard 1-diode model values.
        /// </summary>
        public Parameter<bool> Calculate2DStandardParameters;

        /// <summary>
        /// Ratio of the mpp current to the short circuit current at STC.
        /// </summary>
        private double mppCurrentRatio;

        /// <summary>
        /// Ratio of the short circuit current per string to the photo current at STC.
        /// </summary>
        private double photoCurrentFactor;

        public RefPVModul2D(Component parent, string name)
            : base(parent, name)
        {
            this.diodesModel = new IU2DiodesModel();
            this.TypesOfComponentThatUseThisClass.Add(typeof(PVGenerator));
            this.NrOfStrings = new Parameter<int>(this, "NrOfStrings", Contexts.NumberOf);
            this.EGap = new Parameter<double>(this, "EGap", Contexts.Energy);
            this.C1 = new Parameter<double>(this, "C1", Contexts.Current);
            this.C2 = new Parameter<double>(this, "C2", Contexts.Current);
            this.M1 = new Parameter<double>(this, "M1", Contexts.Current);
            this.M2 = new Parameter<double>(this, "M2", Contexts.Current);
            this.Cs1 = new Parameter<double>(this, "Cs1", Contexts.Current);
            this.Cs2 = new Parameter<double>(this, "Cs2", Contexts.Current);
            this.RsSTC = new Parameter<double>(this, "RsSTC", Contexts.Resistance);
            this.RpSTC = new Parameter<double>(this, "RpSTC", Contexts.Resistance);
            this.IphSTC = new Parameter<double>(this, "IphSTC", Contexts.Current);
            this.Calculate2DStandardParameters = new Parameter<bool>(this, "Calculate2DStandardParameters", Contexts.YesNo);
            this.Modul = new RefPVModul(this, name);
        }

        /// <summary>
        /// The RefPVModul includes the physical parameters of a PV module.
        /// </summary>
        public RefPVModul Modul { get; set; }

        /// <summary>
        /// The voltage as a function of the current.
        /// </summary>
        public LinearInterpolation UvonIKennlinie { get; set; }

        /// <summary>
        /// The voltage as a function of the current for the diffuse irradiance.
        /// </summary>
        public LinearInterpolation UvonIKennlinieDiffus { get; set; }

        /// <summary>
        /// The voltage-current characteristics that have already been calculated.
        /// </summary>
        public ConcurrentDictionary<string, LinearInterpolation> SchonGerechneteUvonIKennlinie { get; set; }

        /// <summary>
        /// The current as a function of the voltage.
        /// </summary>
        public LinearInterpolation IvonUKennlinie { get; set; }

        /// <summary>
        /// Calculates the parameters for the 2-diode model.
        /// </summary>
        public void CalculateParameters()
        {
            // The temperature coefficients are made relative by dividing by the STC values, so
            // I0STC and U0STC must not be zero.
            double a = this.Modul.dI_dT.Value / this.Modul.I0STC.Value;
            double b = this.Modul.dU_dT.Value / this.Modul.U0STC.Value;
            this.diodesModel.CalcutateStandardParameters(this.Modul.U0STC.Value, this.Modul.I0STC.Value, this.Modul.UmppSTC.Value, this.Modul.ImppSTC.Value, b, a, this.Modul.NrOfCells.Value / this.NrOfStrings.Value, this.NrOfStrings.Value);
        }

        /// <summary>
        /// Initiates the module.
        /// </summary>
        public void Initialise(SimulationInfo info)
        {
            this.InitialiseThermics(info);
            this.InitialiseElectric();
            this.Modul.InitialisePowerOptimizer();
        }

        /// <summary>
        /// Initialises the electrical properties of the module.
        /// </summary>
        public void InitialiseElectric()
        {
            this.Modul.InitialiseParameterArrays();
            // An IU curve point count above 20 replaces the module's existing default.
            if (this.Modul.NumberOfPointsPerIUCurve.Value > 20)
            {
                this.Modul.NrOfIUCurvePoints = this.Modul.NumberOfPointsPerIUCurve.Value;
            }

            this.Modul.I0STCDeviated = this.Modul.ApplyManufacturerDeviation(this.Modul.I0STC.Value, this.Modul.Herstellerabweichung.Value);
            this.Modul.ImppSTCDeviated = this.Modul.ApplyManufacturerDeviation(this.Modul.ImppSTC.Value, this.Modul.Herstellerabweichung.Value);
            // CalculateParameters divides the cell count by NrOfStrings using integer division, so
            // the cells must split evenly into strings.
            this.CalculateParameters();
            this.mppCurrentRatio = this.Modul.ImppSTC.Value / this.Modul.I0STC.Value;
            // This is the ratio of the short-circuit current per string to the model photocurrent
            // at STC. It scales the per-cell photocurrent to the sampled currents.
            // CalculateParameters must run first so that IphSTC is set.
            this.photoCurrentFactor = this.Modul.I0STC.Value / this.NrOfStrings.Value / this.diodesModel.ModelParameter.IphSTC;
            // Computing the curve at 1000 and 298.15 sets Impp and Umpp at STC, and their product
            // is stored as PmppSTC.
            this.CalculateCharacteristics(1000.0, 298.15);
            this.Modul.PmppSTC = this.Modul.Impp * this.Modul.Umpp;
        }

        /// <summary>
        /// Initialises the thermal properties of the module.
        /// </summary>
        public void InitialiseThermics(SimulationInfo info)
        {
            this.Modul.Thermie = new ModulThermieKlassisch(info)
            {
                Einbau = this.Modul.Einbau.Value,
                Area = this.Modul.Area.Value,
                Weight = this.Modul.Weight.Value,
                IsHalfCellModule = this.Modul.IsHalfCellModule.Value
            };
            this.Modul.Thermie.Initialise();
        }

        /// <summary>
        /// Calculates the current-voltage characteristic of the module.
        /// </summary>
        /// <param name="withDiffuse">If set to true, the characteristic for the diffuse irradiation is calculated as well.</param>
        public void Simulate(bool withDiffuse)
        {
            // The cache is cleared on every call.
            this.SchonGerechneteUvonIKennlinie = new ConcurrentDictionary<string, LinearInterpolation>();
            try
            {
                // At 1 or below, the curve collapses to a single zero point and all outputs are
                // set to zero.
                if (this.Modul.Irradiance > 1.0)
                {
                    LinearInterpolation[] characteristics = this.CalculateCharacteristics(this.Modul.Irradiance, this.Modul.mTmodul.Value);
                    if (this.Modul.Umpp * this.Modul.Impp > 0.0)
                    {
                        // The efficiency correction is linear in the deviation from 298.15. It is
                        // only applied when the mpp power is positive.
                        double temperatureCorrection = -this.Modul.dEta_dT.Value * (this.Modul.mTmodul.Value - 298.15);
                        this.Modul.TemperatureEfficiencyCorrection = temperatureCorrection;
                    }
                    else
                    {
                        this.Modul.TemperatureEfficiencyCorrection = 0.0;
                    }

                    this.UvonIKennlinie = characteristics[0];
                    this.IvonUKennlinie = characteristics[1];
                    if (withDiffuse)
                    {
                        double u0 = this.Modul.U0;
                        double i0 = this.Modul.I0;
                        double umpp = this.Modul.Umpp;
                        double impp = this.Modul.Impp;
                        var characteristicsDiffus = this.CalculateCharacteristics(this.Modul.DiffuseIrradiance, this.Modul.mTmodul.Value);
                        this.UvonIKennlinieDiffus = characteristicsDiffus[0];
                        this.Modul.U0 = u0;
                        this.Modul.I0 = i0;
                        this.Modul.Umpp = umpp;
                        this.Modul.Impp = impp;
                    }
                }
                else
                {
                    this.Modul.U0 = 0.0;
                    this.Modul.I0 = 0.0;
                    this.Modul.Umpp = 0.0;
                    this.Modul.Impp = 0.0;
                    this.Modul.TemperatureEfficiencyCorrection = 0.0;
                    double[] u = new double[1];
                    double[] i = new double[1];
                    this.UvonIKennlinie = new LinearInterpolation(u, i);
                    if (withDiffuse)
                    {
                        this.UvonIKennlinieDiffus = this.UvonIKennlinie;
                    }
                }
            }
            catch (Exception)
            {
                this.Modul.U0 = 0.0;
                this.Modul.I0 = 0.0;
                this.Modul.Umpp = 0.0;
                this.Modul.Impp = 0.0;
                this.Modul.TemperatureEfficiencyCorrection = 0.0;
                double[] u = new double[1];
                double[] i = new double[1];
                this.UvonIKennlinie = new LinearInterpolation(u, i);
                this.IvonUKennlinie = new LinearInterpolation(i, u);
                if (withDiffuse)
                {
                    this.UvonIKennlinieDiffus = this.UvonIKennlinie;
                }
            }
        }

        /// <summary>
        /// Calculates the current-voltage characteristic of the module.
        /// </summary>
        /// <param name="irradiance">The value of irradiance defining the point of operation.</param>        
        /// <param name="temperature">The value of temperature defining the point of operation.</param>        
        private LinearInterpolation[] CalculateCharacteristics(double irradiance, double temperature)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double[] array = new double[this.Modul.NrOfIUCurvePoints];
            double[] array2 = new double[this.Modul.NrOfIUCurvePoints];
            double[] array3 = new double[this.Modul.NrOfIUCurvePoints];
            // The bandgap is taken at 298.15 K regardless of the operating temperature.
            double bandgapSiliciumInJoule = IUDiodeModel.GetBandgapSiliciumInJoule(298.15);
            double bandgapInElectronVolt = bandgapSiliciumInJoule / 1.602176565E-19;
            double thermalVoltage = IUDiodeModel.GetThermalVoltage(temperature);
            double photoCurrent = IUDiodeModel.GetPhotoCurrent(irradiance, temperature, this.diodesModel.ModelParameter.C1, this.diodesModel.ModelParameter.C2);
            double theta = IUDiodeModel.GetTheta(temperature, this.diodesModel.ModelParameter.Kappa1);
            double theta2 = IUDiodeModel.GetTheta(temperature, this.diodesModel.ModelParameter.Kappa2);
            double gamma = IUDiodeModel.GetGamma(temperature, bandgapSiliciumInJoule, this.M1.Value);
            double gamma2 = IUDiodeModel.GetGamma(temperature, bandgapSiliciumInJoule, this.M2.Value);
            double thermalVoltage2 = IUDiodeModel.GetThermalVoltage(298.15);
            double is2 = IUDiodeModel.GetIs(IUDiodeModel.GetIs0(this.Modul.U0STC.Value, this.Modul.I0STCDeviated, this.Modul.NrOfCells.Value, this.NrOfStrings.Value, thermalVoltage2), temperature, bandgapInElectronVolt, thermalVoltage);
            double num4 = IUDiodeModel.GetUoc(photoCurrent, is2, thermalVoltage);
            double saturationCurrent = IUDiodeModel.GetSaturationCurrent(this.diodesModel.ModelParameter.Cs1, theta, gamma);
            double saturationCurrent2 = IUDiodeModel.GetSaturationCurrent(this.diodesModel.ModelParameter.Cs2, theta2, gamma2);
            double num5 = this.diodesModel.ModelParameter.RpSTC;
            double rsSTC = this.diodesModel.ModelParameter.RsSTC;
            // With irradiance-dependent Rp, Rp grows as 1000/G, damped by a factor that runs from
            // 0.5 up to 1 as irradiance rises. At 500 this gives 2 × 0.75 = 1.5 times RpSTC.
            if (this.Modul.IrradianceDependentRp)
            {
                double num6 = 0.5;
                num5 = this.diodesModel.ModelParameter.RpSTC * Math.Pow(1000.0 / irradiance, 1.0);
                double num7 = num6 + irradiance / 1000.0 * (1.0 - num6);
                num5 *= num7;
            }

            array[0] = 0.0;
            array2[0] = this.diodesModel.Iterate(array[0], num4, thermalVoltage, photoCurrent, saturationCurrent, saturationCurrent2, rsSTC, num5, this.M1.Value, this.M2.Value);
            // The lower half of the curve spaces currents on a sine from 0 up to the estimated mpp
            // current, which puts more points near zero current. Each point seeds the solver with
            // the previous voltage, so the order of points matters.
            for (int i = 2; (double)i <= (double)this.Modul.NrOfIUCurvePoints / 2.0; i++)
            {
                array[i - 1] = Math.Round(Math.Sin((double)i / (double)this.Modul.NrOfIUCurvePoints * 3.1415926535897931) * photoCurrent * this.photoCurrentFactor * this.mppCurrentRatio, 6);
                double num8 = this.diodesModel.Iterate(array[i - 1], array2[i - 2], thermalVoltage, photoCurrent, saturationCurrent, saturationCurrent2, rsSTC, num5, this.M1.Value, this.M2.Value);
                array2[i - 1] = num8;
            }

            // The upper half of the curve starts at the mpp current estimate and rises by a sine
            // step toward the short-circuit current. Each voltage is solved from the previous
            // point's voltage, so this loop must follow the lower-half loop.
            for (int j = (int)((double)this.Modul.NrOfIUCurvePoints / 2.0) + 1; j <= this.Modul.NrOfIUCurvePoints; j++)
            {
                array[j - 1] = Math.Round(photoCurrent * this.photoCurrentFactor * this.mppCurrentRatio + Math.Sin((double)(j - this.Modul.NrOfIUCurvePoints / 2) / (double)this.Modul.NrOfIUCurvePoints * 3.1415926535897931) * photoCurrent * this.photoCurrentFactor * (1.0 - this.mppCurrentRatio), 6);
                double num9 = this.diodesModel.Iterate(array[j - 1], array2[j - 2], thermalVoltage, photoCurrent, saturationCurrent, saturationCurrent2, rsSTC, num5, this.M1.Value, this.M2.Value);
                array2[j - 1] = num9;
            }

            // The last two interior points are extended as a straight line to the voltage axis,
            // which gives an estimate of the short-circuit current for the final point.
            double num10 = array2[this.Modul.NrOfIUCurvePoints - 3] - array2[this.Modul.NrOfIUCurvePoints - 2];
            double num11 = (array[this.Modul.NrOfIUCurvePoints - 3] - array[this.Modul.NrOfIUCurvePoints - 2]) / num10;
            double num12 = array[this.Modul.NrOfIUCurvePoints - 2] - num11 * array2[this.Modul.NrOfIUCurvePoints - 2];
            // If the extrapolated current does not exceed the mpp current estimate, the scaled
            // photocurrent is used instead.
            num12 = ((!(num12 > photoCurrent * this.photoCurrentFactor * this.mppCurrentRatio)) ? (photoCurrent * this.photoCurrentFactor) : num12);
            double num13 = this.diodesModel.Iterate(num12, array2[this.Modul.NrOfIUCurvePoints - 2], thermalVoltage, photoCurrent, saturationCurrent, saturationCurrent2, rsSTC, num5, this.M1.Value, this.M2.Value);
            // A final voltage more negative than a fifth of the open-circuit voltage is rejected.
            // Only at exactly 1000 and 298.15 is the last point then forced to the scaled
            // photocurrent at zero volts. In any other case the last slot keeps its initial zero.
            if (num13 < (0.0 - array2[0]) / 5.0)
            {
                if (Math.Abs(irradiance - 1000.0) < 0.001 && Math.Abs(temperature - 298.15) < 0.001)
                {
                    array[this.Modul.NrOfIUCurvePoints - 1] = photoCurrent * this.photoCurrentFactor;
                    array2[this.Modul.NrOfIUCurvePoints - 1] = 0.0;
                }
            }
            else
            {
                array[this.Modul.NrOfIUCurvePoints - 1] = num12;
                array2[this.Modul.NrOfIUCurvePoints - 1] = num13;
            }

            // This finds the sampled point with the highest power. If no product is positive the
            // index stays 0, and the neighbour lookup below then reads index -1 and throws.
            // Simulate catches this and treats it as zero output.
            int num14 = 0;
            for (int k = 1; k <= this.Modul.NrOfIUCurvePoints; k++)
            {
                array3[k - 1] = array[k - 1] * array2[k - 1];
                if (array3[k - 1] > num3)
                {
                    num14 = k - 1;
                    num2 = array[num14];
                    num = array2[num14];
                    num3 = array3[num14];
                }
            }

            // The maximum point must have a neighbour on both sides. Here the index reaches
            // outside the arrays when the maximum is the first or the last point.
            double num15 = array2[num14 - 1];
            double num16 = array2[num14];
            double num17 = array2[num14 + 1];
            double num18 = array[num14 - 1];
            double num19 = array[num14];
            double num20 = array[num14 + 1];
            // The maximum is refined by stepping in 1/20 intervals toward the lower neighbour, and
            // then toward the upper neighbour. A better point overwrites the sample at the same
            // index, so the curve keeps its length.
            for (int l = 1; l < 20; l++)
            {
                double num21 = num15 + (double)l / 20.0 * (num16 - num15);
                double num22 = num18 + (double)l / 20.0 * (num19 - num18);
                double num23 = num21 * num22;
                if (num23 > num3)
                {
                    array[num14] = num22;
                    array2[num14] = num21;
                    array3[num14] = num23;
                    num2 = array[num14];
                    num = array2[num14];
                    num3 = array3[num14];
                }
            }

            for (int m = 1; m < 20; m++)
            {
                double num24 = num17 + (double)m / 20.0 * (num16 - num17);
                double num25 = num20 + (double)m / 20.0 * (num19 - num20);
                double num26 = num24 * num25;
                if (num26 > num3)
                {
                    array[num14] = num25;
                    array2[num14] = num24;
                    array3[num14] = num26;
                    num2 = array[num14];
                    num = array2[num14];
                    num3 = array3[num14];
                }
            }

            // Per-cell, per-string results are scaled to the module. Current is multiplied by the
            // number of strings, and voltage by the cells per string. For example, 60 cells in 2
            // strings give a factor of 30 on voltage and 2 on current.
            double num27 = photoCurrent * (double)this.NrOfStrings.Value * this.photoCurrentFactor;
            double num28 = array2[0] * (double)this.Modul.NrOfCells.Value / (double)this.NrOfStrings.Value;
            num *= (double)this.Modul.NrOfCells.Value / (double)this.NrOfStrings.Value;
            num2 *= (double)this.NrOfStrings.Value;
            num3 *= (double)this.Modul.NrOfCells.Value;
            this.Modul.U0 = num28;
            this.Modul.I0 = num27;
            this.Modul.Umpp = num;
            this.Modul.Impp = num2;
            // The whole curve is scaled the same way and rounded to 6 decimals before the
            // interpolations are built.
            for (int n = 0; n < this.Modul.NrOfIUCurvePoints; n++)
            {
                array[n] = Math.Round(array[n] * (double)this.NrOfStrings.Value, 6);
                array2[n] = Math.Round(array2[n] * (double)this.Modul.NrOfCells.Value / (double)this.NrOfStrings.Value, 6);
            }

            // The first interpolation gives voltage from current, and the second gives current
            // from voltage. Simulate takes them in that order.
            LinearInterpolation linearInterpolation = new LinearInterpolation(array, array2);
            LinearInterpolation linearInterpolation2 = new LinearInterpolation(array2, array);
            return new LinearInterpolation[2] { linearInterpolation, linearInterpolation2 };
        }

        #region "Reporting"

        /// <summary>
        /// Returns the current for a specific voltage.
        /// </summary>
        public double GetI(double u)
        {
            // The same irradiance threshold as in Simulate guards the lookup, so the
            // interpolations are not read after a dark step.
            if (this.Modul.Irradiance > 1.0)
            {
                return this.IvonUKennlinie.GetLinearY(u);
            }
            return 0;
        }

        /// <summary>
        /// Returns the voltage for a specific current.
        /// </summary>
        public double GetU(double i)
        {
            if (this.Modul.Irradiance > 1.0)
            {
                return this.UvonIKennlinie.GetLinearY(i);
            }
            return 0;
        }

        #endregion

    }

}
