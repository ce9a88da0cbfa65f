using System;
using System.Linq;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Simulation;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class SimulationTests
    {
        [Fact]
        public void SmallProjectIsSimulated()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var db = BravoMex.PV.Main.Controller.Database.Controller;
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                area.Data.PvModuleModel.Data = db.GetDbEntryInLatestVersion<ProductsPVModule>(new Guid("22222222-2222-2222-0000-000000000001"));
                var newInverter = db.GetDbEntryInLatestVersion<ProductsPVInverter>(new Guid("44444444-4444-4444-0000-000000000001"));
                var inverter = model.AllInverterModel.UsedInverters[0];
                inverter.Data.Inverter.Data.DbInverter = newInverter;
                inverter.Data.Inverter = new InverterWrapper(newInverter);
                inverter.AngleichenMppListe();
                Console.WriteLine("modules " + inverter.Modulanzahl + " area " + area.Data.ModulanzahlDirekteEingabe.Value);

                var controller = new SimulationFrameworkController();
                var xml = controller.GenerateXmlFromPlant(false);
                Console.WriteLine(xml.OuterXml.Substring(0, Math.Min(4000, xml.OuterXml.Length)));
                controller.SimulatePlant(SimulationType.PVNetz, false);
                Console.WriteLine("yield " + model.ResultModel.SimulationResultsModel.Data);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }
    }
}
