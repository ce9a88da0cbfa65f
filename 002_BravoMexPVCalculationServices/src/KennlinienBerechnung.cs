/*
 * Runs the plant simulation on a caller-supplied plant XML document after overwriting its
 * temperature (and, for UI curves, irradiation) parameters with fixed values, then reads results
 * back. Both public calculations find parameter nodes through SearchParameterByName and write new
 * text into them, which changes the caller's document in place. They then point a
 * SimulationFrameworkManager at a result directory taken from AppDomain data, load the document
 * and start the simulation before reading output.
 */
using QuareTix.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources;
using BravoMex.Simulation.Core;

namespace BravoMex.PV.Calculation.Services
{
    public class KennlinienBerechnung
    {
        /// <summary>
        /// Returns the PVGenerator result series for one fixed temperature, read from the
        /// port_part_OutU0 port when pvsolmodel is true and from port_part_OutUmpp otherwise.
        /// </summary>
        public List<double> CalculateEfficiencyCurve(bool pvsolmodel, XmlDocument plantXmlDocument, double temperatur)
        {
            
            // This is a static setting rather than one scoped to this call, so it also governs any
            // code that runs afterwards.
            ExceptionHandling.CurrentPolicy = ExceptionPolicy.Strict;
            // Created only for the parameter name it exposes; nothing else of it is used here.
            MeteoData mdata = new MeteoData(string.Empty, null);
            
            XmlNodeList parameterNodes = plantXmlDocument.GetElementsByTagName(SimDict.Parameter);
            // If no parameter carries that name, the first parameter node comes back instead, and
            // the text written below would overwrite an unrelated parameter.
            XmlNode tempParamNode = SearchParameterByName(mdata.temperatur.Name, parameterNodes);

            StringBuilder sbuilder = new StringBuilder();
            // Builds 101 identical Kelvin values, 100 with a trailing semicolon plus a final one;
            // for example, 25 gives 298.15;298.15;...;298.15.
            for (int i = 0; i < 100; i++)
            {
                sbuilder.Append(((temperatur+273.15).ToInvString()) + ";");
            }
            sbuilder.Append((temperatur + 273.15).ToInvString());
            tempParamNode.InnerText = sbuilder.ToString();



            // GetData returns null when the AppDomain has no SimulationResultFilePath entry, and
            // ToString then throws.
            string tempDir = Path.Combine(AppDomain.CurrentDomain.GetData("SimulationResultFilePath").ToString(), @"KENNLINIE");

            SimulationFrameworkManager sim = new SimulationFrameworkManager();
            sim.SetResultFilePath(tempDir);
            sim.LoadSystem(plantXmlDocument);
            sim.StartSimulation();
            return sim.ReturnResultValues(SimDict.PVGenerator, (pvsolmodel)?SimDict.port_part_OutU0: SimDict.port_part_OutUmpp).ToList();
        }

        public string CalculateUICurves(XmlDocument plantXmlDocument, double temperature, double irradiation)
        {
            ExceptionHandling.CurrentPolicy = ExceptionPolicy.Strict;
            MeteoData mdata = new MeteoData(string.Empty, null);

            XmlNodeList parameterNodes = plantXmlDocument.GetElementsByTagName(SimDict.Parameter);
            XmlNode tempParamNode = SearchParameterByName(mdata.temperatur.Name, parameterNodes);

            StringBuilder sbuilder = new StringBuilder();
            sbuilder.Append((temperature + 273.15).ToInvString());
                
            tempParamNode.InnerText = sbuilder.ToString();

            // The same first-node fallback applies here, and irradiation is written unconverted as
            // a single value.
            XmlNode iradiationNode = SearchParameterByName(mdata.einstrahlung.Name, parameterNodes);

            sbuilder = new StringBuilder();
            sbuilder.Append((irradiation).ToInvString());

            iradiationNode.InnerText = sbuilder.ToString();


            string tempDir = Path.Combine(AppDomain.CurrentDomain.GetData("SimulationResultFilePath").ToString(), @"QAHT\");

            SimulationFrameworkManager sim = new SimulationFrameworkManager();
            sim.SetResultFilePath(tempDir);
            sim.LoadSystem(plantXmlDocument);
            sim.StartSimulation();

            // Results are read from CurrentBasisPath plus Models\QAHT, not from tempDir; if the
            // entry is missing, ?. yields null and the path becomes the relative Models\QAHT.
            var directory = AppDomain.CurrentDomain.GetData("CurrentBasisPath")?.ToString() + @"Models\QAHT";
            var files = Directory.GetFiles(directory);
            foreach (var file in files)
            {
                // Contains tests the full path, so a directory named with result also matches;
                // GetFiles order is not guaranteed.
                if (file.Contains("result"))
                {
                    var lines = File.ReadAllLines(file);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        var values = lines[i].Split('\t');
                        // Returns the second tab-separated field of the first line; a line with no
                        // tab throws IndexOutOfRangeException, and an empty file falls through to
                        // the next file.
                        return values[1];
                        
                    }
                }
            }
            // Reached when no file matches or every matching file is empty.
            return "";

        }

        /// <summary>
        /// Compares the text of the attribute named by ModelContent.Name; a node without it throws.
        /// With no match it returns nodes[0], which is null for an empty list.
        /// </summary>
        XmlNode SearchParameterByName(string value, XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
            {
                if (node.Attributes.GetNamedItem(ModelContent.Name).InnerText == value)
                    return node;
            }
            return nodes[0];
        }
        /// <summary>
        /// Searches only direct children and returns the first one with any attribute whose value
        /// equals searchString (case-sensitive, name ignored), or null if none does.
        /// </summary>
        public XElement XelementFromString(XElement xe, string searchString)
        {
            return (from e in xe.Elements()
                    where e.Attributes().FirstOrDefault(a => a.Value.Equals(searchString)) != null
                    select e).FirstOrDefault();
        }
    }
}
