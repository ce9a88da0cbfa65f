/*
 * Public fields hold a location in degrees, a timezone value, and irradiance and kelvin
 * temperature arrays.
 */
using Newtonsoft.Json;

namespace Plantbuilder.Model
{
	public partial class Meteo
	{
		public double LatitudeInGrad;
		public double LongitudeInGrad;
		public double Timezone;
		public double[] GlobalIrradiance;
		public double[] AmbientTemperatureInKelvin;
		/// <summary>
		/// Readonly, so these arrays can be assigned only in a constructor or field initializer.
		/// </summary>
		private readonly double[] _primaryValues;
		private readonly double[] _secondaryValues;
	}
}
