/*
 * Hands the diffuse calculation to the external DiffuseModel library. The constructor keeps the
 * step size, the global horizontal irradiance series and the site. Initialize configures the
 * library, runs it once over the whole series and keeps the returned array. GetDiffuseFraction
 * then only indexes that array, at a resolution derived from the array's length rather than from
 * the simulation step.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using DiffuseModel;
using BravoMex.Simulation.General.MeteoModels;

namespace BravoMex.Simulation.General.MeteoModels
{
    /// <summary>
    /// Wrapper for the external DiffuseModel library
    /// </summary>
    public class MeteoDiffuseHofmann : IDiffuseModel
    {
        DiffuseModel.DiffuseModel model;
        double[] diffuseFraction = null;
        int stepSize_Diff = 60;
        int stepSize = 0;
        double[] direktstrahlung;
        LocationInfo locationInfo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeteoDiffuseHofmann(SimulationInfo simulationInfo, double[] irradianceGlobalHorizontal, LocationInfo locationInfo)
        {
            this.stepSize = (int)simulationInfo.StepSize;
            this.direktstrahlung = irradianceGlobalHorizontal;
            this.locationInfo = locationInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize()
        {
            model = new DiffuseModel.DiffuseModel();
            model.SetConfigInfo(new DiffuseModel.ConfigInfo() { UseNrelSpa = false, ResolutionInSeconds = this.stepSize, UsePredefinedRandomNumbers = true });
            // Site angles are held in radians and converted to degrees for the library; time zone
            // and height pass through unchanged.
            model.SetLocationInfo(new DiffuseModel.LocationInfo() { Latitude = locationInfo.Latitude * 180 / Math.PI, Longitude = locationInfo.Longitude * 180 / Math.PI, Timezone = locationInfo.Timezone, Height = locationInfo.Height });
            model.SetInputData(this.direktstrahlung.ToList());
            if (model.Error.Equals(""))
            {
                this.diffuseFraction = (double[])model.Run();
                // This assumes the result spans 365 days of 31,536,000 seconds: 8760 entries give
                // 3600 s per entry, and 525,600 entries give 60 s.
                this.stepSize_Diff = (int)(31536000 / this.diffuseFraction.Length);
            }
            else
            {
                // An error reported by the library after the setup calls stops initialization with
                // that message.
                throw new Exception(model.Error);
            }
            for (int i = 0; i < this.diffuseFraction.Length; i++)
            {
                // A single NaN anywhere in the result rejects the whole run.
                if (double.IsNaN(this.diffuseFraction[i])) throw new Exception("Ein oder mehrere NaN-Werte in dieser Datenzeile");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetDiffuseFraction(double sinh, double irradiance, double kt, int simulationTime)
        {
            // With 3600 s per entry, time 5400 reads index 1; before Initialize the array is null
            // and 0 is returned.
            int time = simulationTime / this.stepSize_Diff;
            double Kd = 0.0;
            if (this.diffuseFraction != null && this.diffuseFraction.Length > 0)
            {
                Kd = this.diffuseFraction[time];
            }
            return Kd;
        }
    }
}
