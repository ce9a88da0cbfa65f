/*
 * Derives percentage limits for checking an inverter's dimensioning factor and for drawing them on
 * a scale. The constructor runs Berechnen once, and the properties hold only its results. Limit
 * fractions become percentages, and the drawn range reaches 10 points beyond the absolute limits.
 * Most differences are measured from that drawn minimum, so they act as offsets along the scale.
 */
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;

namespace QuareTix.PV.Main.Inverter;

public class UeberpruefungWRLeistung
		{
			public double DifferenzAbsMinimumPaintMinimum { get; set; }

			public double MinimumForThePainting { get; set; }

			public double MaximumForThePainting { get; set; }

			public double DifferenzPaintingMinimumMaximum { get; set; }

			public double AbsolutesMaximum { get; set; }

			public double AbsolutesMinimum { get; set; }

			public double DifferenzMinimumMaximum { get; set; }

			public double DifferenzMinimumDimensionierungsfaktor { get; set; }

			public double DifferenzRelMinimumRelMaximum { get; set; }

			public double DifferenzRelMinimumPaintMinimum { get; set; }

			public UeberpruefungWRLeistung(WrModel anObj, ModuleAreaList areaListWR, ProjectModel model)
			{
				Berechnen(anObj, areaListWR, model);
			}

			private void Berechnen(WrModel anObj, ModuleAreaList areaListWR, ProjectModel model)
			{
				VerschaltungsGrenzen verschaltungsgrenzen = model.AllInverterModel.Verschaltungsgrenzen;
				// Fractions become percentages, e.g. 1.2 → 120.
				double num = verschaltungsgrenzen.AbsMaxDimFaktor.Value * 100.0;
				double num2 = verschaltungsgrenzen.RelMaxDimFaktor.Value * 100.0;
				// For ZalbeRa inverters the inverter-specific maximum factors replace the
				// general limits; the minimum factors always come from the general limits.
				if (anObj.IsHerstellerZalbeRa)
				{
					ValidationWr validationWr = ValidationFactory.GetValidationWr(anObj, areaListWR, ProjectController.ProjectModel);
					WRGrenzenDTO getWRGrenzenDTO = validationWr.Grenze.GetWRGrenzenDTO;
					num = getWRGrenzenDTO.AbsMaxFaktor * 100.0;
					num2 = getWRGrenzenDTO.RelMaxFaktor * 100.0;
				}
				double num3 = verschaltungsgrenzen.RelMinDimFaktor.Value * 100.0;
				AbsolutesMaximum = num;
				AbsolutesMinimum = verschaltungsgrenzen.AbsMinDimFaktor.Value * 100.0;
				// Example: absolute limits 80 and 120 give a drawn range of 70 to 130, a span of
				// 60, and an absolute minimum offset of 10.
				MinimumForThePainting = AbsolutesMinimum - 10.0;
				MaximumForThePainting = AbsolutesMaximum + 10.0;
				DifferenzPaintingMinimumMaximum = MaximumForThePainting - MinimumForThePainting;
				DifferenzMinimumMaximum = AbsolutesMaximum - AbsolutesMinimum;
				double num4 = ValidationFactory.GetValidationWr(anObj, areaListWR, ProjectController.ProjectModel).DimensionierungsfaktorInProz(ProjectController.ProjectModel);
				// The percentage factor is placed on the drawn scale, e.g. 100 % with a drawn
				// minimum of 70 gives 30.
				DifferenzMinimumDimensionierungsfaktor = num4 - MinimumForThePainting;
				// The relative maximum may come from the inverter-specific limits, while the
				// relative minimum always comes from the general ones.
				DifferenzRelMinimumRelMaximum = num2 - num3;
				DifferenzRelMinimumPaintMinimum = num3 - MinimumForThePainting;
				DifferenzAbsMinimumPaintMinimum = AbsolutesMinimum - MinimumForThePainting;
			}
		}
