using QuareTix.PV.Common;
using BravoMex.PV.Models;

namespace QuareTix.PV.Plantbuilder
{
	/// <summary>
	/// Bauanleitung für die Systembauerstellung von 1 PVModul mit bzw. ohne Verschattung mit fester Einstrahlung für altes Energy Modul.
	/// Gebaut wird ein einzelnes Modul ( feld ) .
	/// Zusätzlich wird der Modulreihenanschluss in der Zone PV angelegt.
	/// </summary>
	public class PVModuleIVCurvesFixedIrradiancePlantBuilder : MainPlantBuilder
	{
		public double Irradiance { get; set; }
		public double[] Temperature { get; set; }
		public PVRefModulDto PVRefModulData { get; set; }

		public override BravoMex.PV.Calculation.Services.Plant BuildPlant()
		{
			Plant = new BravoMex.PV.Calculation.Services.Plant();

			AddTemperatureArrayComponent(Temperature);
			var generator = AddPVGenerator();
			var refModul = AddPVRefModul(generator, PVRefModulData);

			// A single field, with 1 module in each of its two counts below, fixes the build to
			// one module.
			var feld = AddPvFeld(generator, 0, 0, 0, 1, 0);
			AddPvModules(generator, feld.Name, 1, 1, PVRefModulData.ModulflaechenId);

			// The irradiance is fixed here and stays the same for every temperature in the array.
			AddEinstrahlungsComponent(Irradiance, generator, refModul);

			// A constant of 0 is wired to the field by ConnectConstante.
			var konstante = AddKonstante(0);
			ConnectConstante(feld, generator, konstante);

			return Plant;
		}
	}
}
