/*
 * Static helpers create and replace inverter models (WrModel) inside wiring groups
 * (WRVerschaltung) kept in a WRVerschaltungen collection, which AllInverterModelData holds.
 * GenerateAnlagenWr and New each build a fresh group with a single inverter and insert it through
 * InsertVs, while NewInverter swaps the inverter product of existing inverters by position. The
 * build paths call AdaptMPPs before adding the inverter to its group and AngleichenMppListe after
 * it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
	public class AllInverterController
	{
		public static WRVerschaltung VsForModulArea(WRVerschaltungen verschaltungen, Guid anModuleAreaID)
		{
			// Returns the first group with an inverter wired to the area, or null when no group
			// holds it.
			return verschaltungen.FirstOrDefault(verschaltung => verschaltung.ConnectedModulAreaIDs.Contains(anModuleAreaID));
		}

		/// <summary>
		/// Generiert die Wr entsprechend der neuen Verdrahtung in den passenden Größen. Klappt auch nur bei sehr regelmäßigen Anlagen.
		/// </summary>
		public static void NewInverter(WRVerschaltungen listOfVerschaltungen, WRVerschaltung newSystem)
		{
			foreach (WRVerschaltung verschaltung in listOfVerschaltungen)
			{
				// Position i in every existing group is paired with position i in newSystem, so
				// inverters past newSystem's count keep their product.
				for (int i = 0; i < verschaltung.Count; i++)
				{
					WrModel anInv = verschaltung[i];
					if (newSystem.Count > i)
					{
						// The product is only swapped when the new inverter has at least as many
						// MPP trackers as areas wired to the old one: an old inverter on 3 areas
						// against a new one with 2 trackers stays as it is.
						if (anInv.ConnectedModulAreaIDs.Count <= newSystem[i].Data.ListOfMppTrackers.Count)
						{
							anInv.Data.Inverter = new InverterWrapper(newSystem[i].Data.Inverter.Data.DbInverter);
							anInv.AngleichenMppListe();
						}
					}
				}
			}
		}

		/// <summary>
		/// creates one inverter for a number of modulareas
		/// </summary>
		public static int GenerateAnlagenWr(WRVerschaltungen listOfVerschaltungen, ModuleAreaList list, ProductsPVInverter aWr, ModuleAreaList allAreas)
		{
			WRVerschaltung newVerschaltung = new();
			WrModel newWrModel = new()
			{
				Data =
				{
					Inverter = new InverterWrapper(aWr),
					Quantity = 1
				}
			};

			int areaCounter = 0;
			// Each MPP tracker of the product gets the next area in list order, and once the areas
			// run out the last one repeats: 3 trackers and areas A, B give A, B, B.
			for (int i = 0; i < aWr.GetNrOfMPPTrackers(); i++)
			{
				MPPTrackerConfiguration mPPTrackerConfigurations = new(1, 9, list[areaCounter].Data.Id, newWrModel.Data.InverterConfigurationGuid);
				newWrModel.Data.ListOfMppTrackers.Add(mPPTrackerConfigurations);
				newWrModel.AddConnectedModulAreaID(list[areaCounter].Data.Id);
				if (areaCounter + 1 < list.Count)
				{
					areaCounter++;
				}
			}

			// With more areas than trackers the loop above only reached the first ones, so all
			// areas are connected here and the inverter is marked for polystring wiring: 2
			// trackers and areas A to D connect all four.
			if (aWr.GetNrOfMPPTrackers() < list.Count)
			{
				newWrModel.WithPolyStringConnection = true;
				for (int batchCounter = 0; batchCounter < list.Count; batchCounter++)
				{
					newWrModel.AddConnectedModulAreaID(list[batchCounter].Data.Id);
				}
			}

			newWrModel.AdaptMPPs();

			newVerschaltung.Add(newWrModel);
			newVerschaltung.ForEach(anInv => anInv.AngleichenMppListe());
			// The result is whatever InsertVs returns for the inserted group.
			return listOfVerschaltungen.InsertVs(allAreas, newVerschaltung);
		}

		public static WRVerschaltung New(WRVerschaltungen listOfVerschaltungen, ModuleAreaList areaList, Guid modulfeldId, ProductsPVInverter newProductsPvInverter)
		{
			WRVerschaltung wrVerschaltung = new();
			// A single-area group built through NewWr.
			NewWr(listOfVerschaltungen, wrVerschaltung, new List<Guid> { modulfeldId }, newProductsPvInverter);
			listOfVerschaltungen.InsertVs(areaList, wrVerschaltung);
			return wrVerschaltung;
		}

		public static void NewWr(WRVerschaltungen listOfVerschaltungen, WRVerschaltung wrVerschaltung, List<Guid> list, ProductsPVInverter newProductsPvInverter = null)
		{
			// Falls back to a default product when none is passed.
			newProductsPvInverter ??= new ProductsPVInverter();

			WrModel wrModel = new()
			{
				Data =
				{
					Quantity = 2,
					Inverter = new InverterWrapper(newProductsPvInverter)
				}
			};
			// Only one tracker is created, bound to the first ID, even when several areas are
			// connected, so the list must hold at least one ID.
			MPPTrackerConfiguration mPPTrackerConfigurations = new(1, 9, list[0], wrModel.Data.InverterConfigurationGuid);

			foreach (Guid id in list)
			{
				wrModel.AddConnectedModulAreaID(id);
			}
			wrModel.Data.ListOfMppTrackers.Add(mPPTrackerConfigurations);

			wrModel.AdaptMPPs();
			wrVerschaltung.Add(wrModel);
			wrModel.AngleichenMppListe();
		}
	}

	public class AllInverterModelData
	{
		public WRVerschaltungen Verschaltungen { get; set; }

		public AllInverterModelData()
		{
		}

		/// <summary>
		/// Starts with one group holding one inverter for the given area.
		/// </summary>
		internal AllInverterModelData(Guid moduleAreaId)
		{
			Verschaltungen = new WRVerschaltungen { new WRVerschaltung { new WrModel(moduleAreaId) } };
		}
	}

}
