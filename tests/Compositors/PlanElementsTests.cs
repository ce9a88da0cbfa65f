/*
 * Tests for the plan compositors. One test draws a small project's circuit diagram into an SVG
 * file and reads the string-cable labels back out of the markup. The other builds a side legend
 * from internal types reached by reflection and checks how OrderElements spreads the entries over
 * columns. The class is in the "Project" collection, so xUnit never runs it at the same time as
 * other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.InterfaceImplementations;
using BravoMex.PV.GUI.Compositors.Plans;
using BravoMex.PV.GUI.Compositors.Plans.Controller;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Compositors
{
    /// <summary>
    /// The plan elements of 017's circuit diagram made from small projects.
    /// </summary>
    [Collection("Project")]
    public class PlanElementsTests
    {
        /// <summary>
        /// CircuitDiagramController takes an IUserData. Only Unternehmen has a value; the other
        /// fields stay null.
        /// </summary>
        private class UserData : IUserData
        {
            public string Ansprechpartner { get; set; }
            public string Unternehmen { get; set; } = "Planning Ltd";
            public string Adresse1 { get; set; }
            public string Adresse2 { get; set; }
            public string Land { get; set; }
            public string Telefon { get; set; }
            public string Telefax { get; set; }
            public string EMail { get; set; }
            public string Bildpfad { get; set; }
        }

        /// <summary>
        /// Renders the project into a uniquely named SVG file in the temp folder and returns the
        /// file's text. The settings are fixed: A3 landscape, no fit or colour option, the legend
        /// at the bottom, black, and single consumers. The file is left in place.
        /// </summary>
        private static string CircuitDiagramSvg(BravoMex.PV.Models.ProjectModel project)
        {
            var svgPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".svg");
            new CircuitDiagramController(svgPath, new UserData(), Path.GetTempPath(), "rsvg-convert").CreateCircuitDiagram(project, new PageProperties(PaperFormat.DINA3) { IsLandscape = true },
                FitOption.None, ColorOption.None, false, PlanLegendPosition.Bottom, Color.Black, true, ConsumersDrawingOption.Single);
            return File.ReadAllText(svgPath);
        }

        [Fact]
        public void CircuitDiagram_EveryInvertersStringCablesNameTheirOwnStringCount()
        {
            // Two inverters, each with one tracker holding a group of 2 strings and a group of 1.
            var project = PlansTests.SmallProject();
            var areaId = project.PvGeneratorModel.Data.ModuleAreaList[0].Data.Id;
            var inverters = project.AllInverterModel;
            // Adds a second inverter of the same database type as the first one. It goes into the
            // first Verschaltung and is tied to the project's only module area.
            AllInverterController.NewWr(inverters.Data.Verschaltungen, inverters.Data.Verschaltungen[0], new List<Guid> { areaId }, inverters.UsedInverters[0].Data.Inverter.Data.DbInverter);
            foreach (var wr in inverters.UsedInverters)
            {
                var tracker = wr.Data.ListOfMppTrackers[0];
                // Every inverter, old and new, gets the same layout on its first tracker: its
                // first string group is set to 2 strings, and a further group is added beside it.
                tracker.Data.Strings[0].Data.Strings = 2;
                tracker.Data.Strings.AddStrangAndNr(tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, areaId, 2, false);
            }
            // Brings the cable model in line with the changed inverters before drawing, so the
            // diagram's cables reflect the strings set above.
            project.AllCablesModel.SynchronizeWithAllInverterModel(inverters);
            project.AcGridModel.Data.IsGesamtverlust = false;

            var svg = CircuitDiagramSvg(project);

            // Captures the single leading digit of every text node shaped like ">2 x ... m<", that
            // is, a count, " x ", and text ending in "m". A count of ten or more would not match.
            var counts = Regex.Matches(svg, @">(\d) x [^<]*m<").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            // The counts are sorted, so the order in which the inverters are drawn does not
            // matter. Two inverters, each with groups of 1 and 2 strings, give 1, 1, 2, 2.
            Assert.Equal(new[] { "1", "1", "2", "2" }, counts.OrderBy(c => c));
        }

        [Fact]
        public void LegendAtTheSide_NoColumnHoldsMoreEntriesThanTheFirst()
        {
            // Five equal entries in a side legend whose page height takes two of them per column.
            var assembly = typeof(CircuitDiagramController).Assembly;
            // SvgLegendEntryFactory and PlanLegend are reached by their full names through
            // reflection. Instance is read as a static property, so no target object is passed.
            var factory = assembly.GetType("BravoMex.PV.GUI.Compositors.Plans.SvgLegendEntryFactory");
            var instance = factory.GetProperty("Instance").GetValue(null);
            var entries = Enumerable.Range(0, 5).Select(i =>
            {
                // GetMethod is given the parameter types so that the CreateEntry overload taking a
                // PlanElementType is the one chosen.
                var entry = (ISvgLegendEntry)factory.GetMethod("CreateEntry", new[] { typeof(PlanElementType) }).Invoke(instance, new object[] { PlanElementType.Generator });
                entry.AddSingleText("Generator");
                return entry;
            }).ToList();
            // A pitch of one entry height plus 2 is taken as the vertical space each entry needs.
            var pitch = entries[0].Entry.Bounds.Height + 2;
            // A page height of 4 plus 2.5 pitches has room for two entries but not three. With
            // entries 10 high, for example, the pitch is 12 and the page is 34 high.
            var page = new RectangleF(0, 0, 400, 4 + 2.5f * pitch);
            var legend = (IPlanLegend)Activator.CreateInstance(assembly.GetType("BravoMex.PV.GUI.Compositors.Plans.PlanLegend"), page, PlanLegendPosition.Left, "Legend", false);
            legend.SvgLegendEntries.AddRange(entries);

            legend.OrderElements();

            // Entries in one column share a left edge, so grouping by the rounded left edge gives
            // one group per column. GroupBy keeps the order in which each edge first appears.
            var columns = entries.GroupBy(e => Math.Round(e.Entry.Bounds.Left)).Select(g => g.Count()).ToList();
            // Five entries at two per column fill two columns and leave one entry for a third.
            Assert.Equal(new[] { 2, 2, 1 }, columns);
        }
    }
}
