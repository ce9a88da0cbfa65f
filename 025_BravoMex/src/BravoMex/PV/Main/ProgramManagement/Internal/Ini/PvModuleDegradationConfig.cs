/*
 * Stores PV module degradation settings as strings and moves them between a PvModuleDegradation
 * XML element and a PvModuleDegradationModel. AssignFrom turns the model's numbers into strings,
 * and Save writes them as attributes. Load reads them back, and CopyTo parses them into the model
 * again. Linear points travel as attributes named point0, point1 and so on, each holding a key and
 * a value joined by a pipe.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuareTix.Common;
using BravoMex.PV;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
// ReSharper disable BuiltInTypeReferenceStyle

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
	/// Degradation der PV-Module
	/// </summary>
	internal class PvModuleDegradationConfig : IPvModuleDegradation
	{
		public PvModuleDegradationConfig()
		{
			// Empty strings make CopyTo skip the year and value fields when nothing has been
			// loaded or assigned.
			TypeOfDegradation = String.Empty;
			LastYear = String.Empty;
			FirstYear = String.Empty;
			LastValue = String.Empty;
			FirstValue = String.Empty;
			// The default holds one pair of empty strings, so a Save without Load or AssignFrom
			// writes a single point0 attribute whose value is just "|".
			LinearPoints = new Dictionary<String, String>{{"", ""}};
		}

		public void Load(XElement parent)
		{
			XElement pvModuleDegradationConfigElement = parent.Element("PvModuleDegradation");
			if(pvModuleDegradationConfigElement != null)
			{
				TypeOfDegradation = AlsavexXmlReader.ReadAttribute(pvModuleDegradationConfigElement, "type", TypeOfDegradation);
				LastYear = AlsavexXmlReader.ReadAttribute(pvModuleDegradationConfigElement, "lastYear", LastYear);
				FirstYear = AlsavexXmlReader.ReadAttribute(pvModuleDegradationConfigElement, "firstYear", FirstYear);
				LastValue = AlsavexXmlReader.ReadAttribute(pvModuleDegradationConfigElement, "lastValue", LastValue);
				FirstValue = AlsavexXmlReader.ReadAttribute(pvModuleDegradationConfigElement, "firstValue", FirstValue);
				// Replacing the dictionary drops the constructor's pair whenever the element is
				// present, even if the element has no point attributes.
				LinearPoints = new Dictionary<String, String>();
			    // Every attribute whose name starts with point is taken, whatever follows the
			    // prefix, in the element's attribute order.
			    foreach (var element in pvModuleDegradationConfigElement.Attributes().Where(attr => attr.Name.ToString().StartsWith("point")))
			    {
			        // For example, point0="5|0.9" gives key "5" and value "0.9". A value without a
			        // pipe makes vals[1] throw, and a repeated key makes Add throw.
			        var vals = element.Value.Split('|');
			        LinearPoints.Add(vals[0], vals[1]);
			    }
			}
		}

		public void Save(XElement parent)
		{
			XElement pvModuleDegradationConfigElement = new XElement("PvModuleDegradation",
				new XAttribute("type", TypeOfDegradation),
				new XAttribute("lastYear", LastYear),
				new XAttribute("firstYear", FirstYear),
				new XAttribute("lastValue", LastValue),
				new XAttribute("firstValue", FirstValue),
                GetLinearPointsElement());
			parent.Add(pvModuleDegradationConfigElement);
		}

        /// <summary>
        /// Attributes are numbered from zero in enumeration order, so the prefix filter in Load
        /// finds them again.
        /// </summary>
        private List<XAttribute> GetLinearPointsElement()
        {
            var elements = new List<XAttribute>();
            int i = 0;
            foreach (var point in LinearPoints)
            {
                string val = point.Key + "|" + point.Value;
                elements.Add(new XAttribute("point" + i, val));
                i++;
            }

            return elements; 
        }

	    /// <summary>
	    /// Reads Value from each year and value field and converts it with ToInvString, and
	    /// converts the enum with ToString, giving the strings that CopyTo parses back.
	    /// </summary>
	    public void AssignFrom(PvModuleDegradationModel degradationModel)
		{
			var degradationModelData = degradationModel.Data;

			TypeOfDegradation = degradationModelData.TypeOfDegradation.ToString();
			LastYear = degradationModelData.LastYear.Value.ToInvString();
			FirstYear = degradationModelData.FirstYear.Value.ToInvString();
			LastValue = degradationModelData.LastValue.Value.ToInvString();
			FirstValue = degradationModelData.FirstValue.Value.ToInvString();

            // A fresh dictionary replaces whatever Load or the constructor left, so only the
            // model's points remain.
            LinearPoints = new Dictionary<String, String>();
            foreach (var point in degradationModelData.LinearPoints)
            {
                LinearPoints.Add(point.Key.ToInvString(), point.Value.ToInvString());
            }
		}

		public void CopyTo(PvModuleDegradationModel degradationModel)
		{
			var degradationModelData = degradationModel.Data;

			// This Enum.Parse is case-sensitive and throws on an empty or unknown name, so
			// TypeOfDegradation must hold a ModuleDegradation name.
			degradationModelData.TypeOfDegradation =
                (ModuleDegradation)System.Enum.Parse(typeof(ModuleDegradation), TypeOfDegradation);

			// Empty strings leave the model's current value untouched, so only the fields that
			// hold text are overridden.
			if (!string.IsNullOrEmpty(LastYear))
			{
				degradationModelData.LastYear.Value = LastYear.ToInt();
			}
			if (!string.IsNullOrEmpty(LastValue))
			{
				degradationModelData.LastValue.Value = LastValue.ToDouble();
			}

			if (!string.IsNullOrEmpty(FirstYear))
			{
				degradationModelData.FirstYear.Value = FirstYear.ToInt();
			}
			if (!string.IsNullOrEmpty(FirstValue))
			{
				degradationModelData.FirstValue.Value = FirstValue.ToDouble();
			}

            if (LinearPoints != null && LinearPoints.Count > 0)
            {
                degradationModelData.LinearPoints = new Dictionary<Int32, Double>();
                foreach (var point in LinearPoints)
                {
                    degradationModelData.LinearPoints.Add(point.Key.ToInt(), point.Value.ToDouble());
                }
            }
		}

        public String TypeOfDegradation { get; set; }

        public String LastYear { get; set; }

        public String FirstYear { get; set; }

        public String LastValue { get; set; }

        public String FirstValue { get; set; }

        /// <summary>
        /// Keys and values are the text forms of the model's integer keys and double values.
        /// </summary>
        public Dictionary<String, String> LinearPoints { get; set; }
	}
}
