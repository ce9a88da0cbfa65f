/*
 * Converts consumer XML into a DelphiConsumptionModel and back. Reading first validates the
 * document against the consumer schema. It then takes the first Ereignishistorie under
 * Verbraucher/Datentyp, uses its BereitsteHistorieItems text as Leistung and the first Name under
 * Verbraucher as Verbraucher. The first InitDaten node's semicolon-separated numbers, each
 * multiplied by 1000, are appended to Values. Writing emits only Name and Leistung, nested under
 * Verbrauchsgruppentyp.
 */
using BravoMex.PV.Models;
using System;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using QuareTix.Common;

namespace QuareTix.PV.Main.Consumption
{
    public class XMLConverter
	{
		//Strom aus Datei holen
		public DelphiConsumptionModel Xml2Elements(XmlDocument xmlSystem)
		{
			var delphiConsumptionModel = new DelphiConsumptionModel(false);

			// Validation failures are shown in a message box rather than thrown, so reading
			// continues after an invalid document.
			XMLValidator.Validate(xmlSystem);

			var consumptions = xmlSystem.DocumentElement.SelectNodes("Verbraucher//Datentyp/Ereignishistorie");
			var consumption = consumptions[0];

			delphiConsumptionModel.Data.Leistung = consumption.SelectNodes("BereitsteHistorieItems")[0].InnerText;

			delphiConsumptionModel.Data.Verbraucher = xmlSystem.DocumentElement.SelectNodes("Verbraucher//Name")[0].InnerText;

			// Only the first InitDaten node is read.
			double[] maxLeistung = LoadDataFileSepHour(consumption.SelectNodes("InitDaten"));
			delphiConsumptionModel.Data.Values.Data.AddRange(maxLeistung.ToList());
			
			return delphiConsumptionModel;
		}

		//Strom in Datei speichern
		public XDocument ElementsToXml(DelphiConsumptionModelData consumptionModel)
		{
			return new XDocument(
				new XElement("Verbraucher",
					 new XElement("Name", consumptionModel.Verbraucher),
					 new XElement("Verbrauchsgruppentyp",
						new XElement("Ereignishistorie",
							new XElement("BereitsteHistorieItems", consumptionModel.Leistung)
						)
					)
				));
		}

		/// <summary>
		/// Returns on the first node, so later nodes are ignored; an empty list gives null.
		/// </summary>
		private double[] LoadDataFileSepHour(XmlNodeList nodeList)
		{
			foreach (XmlNode nod in nodeList)
			{
				string[] split = nod.InnerText.Split(';');
				double[] d = new double[split.Length];
				for (int i = 0; i < split.Length; i++)
				{
					d[i] = split[i].ToDouble() * 1000;
				}
				return d;
			}
			return null;
		}
	}
	}
