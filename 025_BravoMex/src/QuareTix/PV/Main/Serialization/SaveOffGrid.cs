/*
 * Turns a ProjectModel's off-grid settings into a tree of LoadAndSave XML data objects and can
 * write that tree to a file as XML. Save(model) creates an empty OffGridData and fills it in turn
 * from the consumption model, the backup generator model and the cluster configuration model. For
 * each cluster, the cluster step calls SaveLaderegelung and SaveBatterieSchonbetrieb, which copy
 * values into child objects created just before the call. Save(fileName, model) runs that same
 * mapping, then serializes the result with XmlSerializer. Numbers are mostly turned into strings
 * with ToInvString, while flags, counts and ids use ToString.
 */
namespace QuareTix.PV.Main.Serialization
{
    using System.IO;
    using System.Xml.Serialization;
    using QuareTix.Common;
    using BravoMex.PV.Models;

    /// <summary>
    /// SaveOffGrid class.
    /// </summary>
    internal class SaveOffGrid
    {
        #region Methods (8)

        // Internal Methods (5)

        /// <summary>
        /// The internal Save method for offgrid.
        /// </summary>
        /// <param name="fileName">The filename.</param>
        /// <param name="model">The model.</param>
        internal void Save(string fileName, ProjectModel model)
        {
            // Builds the whole data tree in memory before the file is opened, so an exception
            // during mapping happens before the StreamWriter runs and leaves any existing file
            // untouched.
            var xmlFile = Save(model);
            // StreamWriter on a path creates the file or overwrites it, and the using block
            // flushes and closes it once serialization ends or throws.
            using (TextWriter writer = new StreamWriter(fileName))
            {
                // The serializer is built for OffGridData, the type that Save(model) returns, so
                // the root element and the nested layout follow that class's XML serialization
                // attributes and public members.
                var serializer = new XmlSerializer(typeof(BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridData));
                serializer.Serialize(writer, xmlFile);
            }
        }

        /// <summary>
        /// The internal Save method for offgrid.
        /// </summary>
        /// <param name="model">The offgrid model data.</param>
        internal BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridData Save(ProjectModel model)
        {
            // Starts from a fresh OffGridData on each call, so nothing from an earlier save
            // carries over into the result.
            BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridData offGridData = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridData();
            // Each helper assigns new child objects on offGridData (Verbrauch and PVGenerator,
            // ZusatzgeneratorData, ClustersData), so the three calls do not overwrite each other's
            // parts and their order does not change the result.
            SaveConsumptionModel(model.ConsumptionModel, offGridData);
            SaveBackUpGenerator(model.BackupGeneratorModel, offGridData);
            SaveClusterConfigurationModel(model.ClusterConfigurationModel, offGridData);
            // The caller gets the filled object, which it can either serialize itself or pass back
            // through the file overload.
            return offGridData;
        }

        /// <summary>
        /// The internal SaveBatterieSchonbetrieb method for offgrid.
        /// </summary>
        /// <param name="batteryInverterOffGridModel">The batteryInverterOffGridModel.</param>
        /// <param name="clusterXML">The cluster xml.</param>
        internal void SaveBatterieSchonbetrieb(BatteryInverterOffGridModel batteryInverterOffGridModel, BravoMex.PV.Main.ProjectManagment.LoadAndSave.ClusterType clusterXML)
        {
            // Copies the battery inverter settings into clusterXML.Batteriewechselrichter. That
            // child must already be assigned, and SaveClusterConfigurationModel does this just
            // before it calls this method.
            BatteryInverterOffGridModelData source = batteryInverterOffGridModel.Data;
            // The SOC levels are stored as strings.
            clusterXML.Batteriewechselrichter.SOCStufe1 = source.SocStufe1.Value.ToString();
            clusterXML.Batteriewechselrichter.SOCStufe2 = source.SocStufe2.Value.ToString();
            clusterXML.Batteriewechselrichter.SOCStufe3 = source.SocStufe3.Value.ToString();
            // The time values are assigned directly with no conversion, so their type in the model
            // matches the type of the XML property.
            clusterXML.Batteriewechselrichter.Time1Stufe1 = source.Time1Stufe1.Value;
            clusterXML.Batteriewechselrichter.Time2Stufe1 = source.Time2Stufe1.Value;
            clusterXML.Batteriewechselrichter.Time1Stufe2 = source.Time1Stufe2.Value;
            clusterXML.Batteriewechselrichter.Time2Stufe2 = source.Time2Stufe2.Value;
        }

        /// <summary>
        /// The internal Save method.
        /// </summary>
        /// <param name="batteryOffGridModel">The batteryOffGrid model.</param>
        /// <param name="batterieXml">The battery xml.</param>
        internal void SaveLaderegelung(BatteryOffGridModel batteryOffGridModel, BravoMex.PV.Main.ProjectManagment.LoadAndSave.ClusterTypeBatterie batterieXml)
        {
            // Copies the charge control settings of one cluster's battery onto batterieXml. The
            // battery's identity fields are set separately by the caller after this returns.
            BatteryOffGridModelData source = batteryOffGridModel.Data;
            // CalculateLadeMax and UseStandardLoadValues are written with ToString, while the
            // numeric charge limits, durations, SOC thresholds and cycle counts below use
            // ToInvString.
            batterieXml.CalculateLadeMax = source.CalculateLadeMax.Value.ToString();
            batterieXml.ILadeMaxProzent = source.LadeMaxProzent.Value.ToInvString();
            batterieXml.UseStandardLoadValues = source.UseStandardLoadValues.Value.ToString();
            batterieXml.TLadeBoost = source.TLadeBoost.Value.ToInvString();
            batterieXml.TLadeFull = source.TLadeFull.Value.ToInvString();
            batterieXml.TLadeEqual = source.TLadeEqual.Value.ToInvString();
            batterieXml.SocMin = source.SocMin.Value.ToInvString();
            batterieXml.SocBoostStart = source.SocBoostStart.Value.ToInvString();
            batterieXml.SocBoostEnd = source.SocBoostEnd.Value.ToInvString();
            batterieXml.SocFloatStart = source.SocFloatStart.Value.ToInvString();
            batterieXml.SocFullEnd = source.SocFullEnd.Value.ToInvString();
            batterieXml.SocEqualEnd = source.SocEqualEnd.Value.ToInvString();
            batterieXml.ZyklusFull = source.ZyklusFull.Value.ToInvString();
            batterieXml.ZyklusEqual = source.ZyklusEqual.Value.ToInvString();
        }

        /// <summary>
        /// The internal Save method.
        /// </summary>
        /// <param name="socSwitchModel">The socSwitch model.</param>
        /// <param name="xmlPrio">The xml prio.</param>
        internal void SavePrio(SocSwitchModel socSwitchModel, BravoMex.PV.Main.ProjectManagment.LoadAndSave.PrioData xmlPrio)
        {
            // Maps one SocSwitchModel onto a PrioData object that the caller supplies.
            // SaveBackUpGenerator fills the same nine PrioData fields inline from its own
            // SocSwitchModel rather than calling this method.
            SocSwitchModelData source = socSwitchModel.Data;
            xmlPrio.Time1 = source.Time1.Value;
            xmlPrio.Time2 = source.Time2.Value;
            // The four SOC thresholds are turned into strings with ToInvString, while Time1, Time2
            // and LastStart keep their model type.
            xmlPrio.SOC1 = source.SOC1.Value.ToInvString();
            xmlPrio.SOC2 = source.SOC2.Value.ToInvString();
            xmlPrio.SOC3 = source.SOC3.Value.ToInvString();
            xmlPrio.SOC4 = source.SOC4.Value.ToInvString();
            xmlPrio.LastStart = source.LastStart.Value;
            xmlPrio.StartLastSchwelle = source.StartLastschwelle.Value.ToInvString();
            xmlPrio.StoppLastSchwelle = source.StoppLastschwelle.Value.ToInvString();
        }

        // Private Methods (3)

        /// <summary>
        /// The SaveClusterConfigurationModel method.
        /// </summary>
        /// <param name="clusterConfigurationModel">The clusterConfiguration model.</param>
        /// <param name="offgridXML">The offgrid xml class object.</param>
        private void SaveClusterConfigurationModel(ClusterConfigurationModel clusterConfigurationModel, BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridData offgridXML)
        {
            // Replaces any earlier ClustersData with a new one. Reading SelectedMcBox.Data below
            // throws a NullReferenceException if no MC box is selected.
            offgridXML.ClustersData = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridDataClustersData();
            offgridXML.ClustersData.MCBox = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridDataClustersDataMCBox();
            offgridXML.ClustersData.MCBox.ID = clusterConfigurationModel.Data.SelectedMcBox.Data.Id.ToString();
            offgridXML.ClustersData.MCBox.Name = clusterConfigurationModel.Data.SelectedMcBox.Data.Name;
            offgridXML.ClustersData.MCBox.MaxCurrent = clusterConfigurationModel.Data.SelectedMcBox.Data.MaxCurrent.ToInvString();
            // The target autonomy time is stored under Autonomiezeit, and the design window under
            // Auslegungsfenster is written with ToString.
            offgridXML.ClustersData.Autonomiezeit = clusterConfigurationModel.Data.SollAutonomieZeit.Value.ToInvString();
            offgridXML.ClustersData.Auslegungsfenster = clusterConfigurationModel.Data.Auslegungsfenster.Value.ToString();
            // The array is sized to the cluster count before the loop fills it. With two clusters
            // it gets length 2 and the loop fills indexes 0 and 1; with no clusters the array is
            // empty and the loop body never runs.
            offgridXML.ClustersData.Cluster = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.ClusterType[clusterConfigurationModel.Data.Clusters.Count];
            for (int i = 0; i < clusterConfigurationModel.Data.Clusters.Count; i++)
            {
                var cluster = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.ClusterType();
                cluster.ClusterName = clusterConfigurationModel.Data.Clusters[i].Data.ClusterName;
                // The inverter and battery counts are read through .Value, while AnzahlBattReihe
                // is converted directly.
                cluster.AnzahlWR = clusterConfigurationModel.Data.Clusters[i].Data.AnzahlWR.Value.ToString();
                cluster.AnzahlBatt = clusterConfigurationModel.Data.Clusters[i].Data.AnzahlBatt.Value.ToString();
                cluster.AnzahlBattReihe = clusterConfigurationModel.Data.Clusters[i].Data.AnzahlBattReihe.ToString();
                // Batterie must exist before SaveLaderegelung runs, because that method writes
                // into it and does not create it.
                cluster.Batterie = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.ClusterTypeBatterie();
                SaveLaderegelung(clusterConfigurationModel.Data.Clusters[i].Data.BatteryOffGridModel, cluster.Batterie);
                // Id, version, manufacturer name and product name for the battery are added after
                // the charge settings, using the Battery referenced by the cluster's
                // BatteryOffGridModel.
                cluster.Batterie.BatterieId = clusterConfigurationModel.Data.Clusters[i].Data.BatteryOffGridModel.Data.Battery.Id.ToString();
                cluster.Batterie.BatterieVersion = clusterConfigurationModel.Data.Clusters[i].Data.BatteryOffGridModel.Data.Battery.Version.ToString();
                cluster.Batterie.BatterieHersteller = clusterConfigurationModel.Data.Clusters[i].Data.BatteryOffGridModel.Data.Battery.Company.Name;
                cluster.Batterie.BatterieName = clusterConfigurationModel.Data.Clusters[i].Data.BatteryOffGridModel.Data.Battery.Name;
                // Batteriewechselrichter is created here because SaveBatterieSchonbetrieb writes
                // its SOC and time fields into this existing object.
                cluster.Batteriewechselrichter = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.ClusterTypeBatteriewechselrichter();
                SaveBatterieSchonbetrieb(clusterConfigurationModel.Data.Clusters[i].Data.BatteryInverterOffGridModel, cluster);
                // The inverter's identity fields are set after the settings copy, on the same
                // Batteriewechselrichter object.
                cluster.Batteriewechselrichter.BatterieInvId = clusterConfigurationModel.Data.Clusters[i].Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Id.ToString();
                cluster.Batteriewechselrichter.BatterieInvVersion = clusterConfigurationModel.Data.Clusters[i].Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Version.ToString();
                cluster.Batteriewechselrichter.BatterieInvHersteller = clusterConfigurationModel.Data.Clusters[i].Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Company.Name;
                cluster.Batteriewechselrichter.BatterieInvName = clusterConfigurationModel.Data.Clusters[i].Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Name;
                // Each finished cluster goes into the slot that matches its index in the model, so
                // the saved order is the order of the model's Clusters list.
                offgridXML.ClustersData.Cluster[i] = cluster;
            }
        }

        /// <summary>
        /// The SaveConsumptionModel method.
        /// </summary>
        /// <param name="consumption">The consumption.</param>
        /// <param name="offgridXML">The offgrid xml class object.</param>
        private void SaveConsumptionModel(ConsumptionModel consumption, BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridData offgridXML)
        {
            // Records whether the power is entered by hand instead of being calculated, along with
            // the entered value.
            offgridXML.Verbrauch = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridDataVerbrauch();
            offgridXML.Verbrauch.LeistungEingebenStattBerechnen = consumption.Data.LeistungEingebenStattBerechnen.Value.ToString();
            offgridXML.Verbrauch.LeistungEingabe = consumption.Data.LeistungEingabe.Value.ToInvString();
            // The PV generator section gets its design period from the consumption model, not from
            // a separate PV model.
            offgridXML.PVGenerator = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridDataPVGenerator();
            offgridXML.PVGenerator.Auslegungszeitraum = consumption.Data.SolarAuslegungszeitraum.ToString();
        }

        /// <summary>
        /// The SaveBackUpGenerator method.
        /// </summary>
        /// <param name="backupGenerator">The backupGenerator.</param>
        /// <param name="offgridXML">The offgrid xml class object.</param>
        private void SaveBackUpGenerator(BackupGeneratorModel backupGenerator, BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridData offgridXML)
        {
            // Stores the backup generator's product identity and its current as strings, followed
            // by its SOC-based start settings.
            offgridXML.ZusatzgeneratorData = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.OffGridDataZusatzgeneratorData();
            offgridXML.ZusatzgeneratorData.GeneratorId = backupGenerator.Data.ProductsGenerator.Id.ToString();
            offgridXML.ZusatzgeneratorData.GeneratorHersteller = backupGenerator.Data.ProductsGenerator.Company.Name;
            offgridXML.ZusatzgeneratorData.GeneratorName = backupGenerator.Data.ProductsGenerator.Name;
            offgridXML.ZusatzgeneratorData.Generatorstrom = backupGenerator.Data.GeneratorCurrent.ToInvString();
            // SOCStart holds the same fields that SavePrio writes, copied here directly from the
            // generator's SocSwitchModel, so a change to one mapping is not picked up by the
            // other.
            offgridXML.ZusatzgeneratorData.SOCStart = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.PrioData();
            offgridXML.ZusatzgeneratorData.SOCStart.Time1 = backupGenerator.Data.SocSwitchModel.Data.Time1.Value;
            offgridXML.ZusatzgeneratorData.SOCStart.Time2 = backupGenerator.Data.SocSwitchModel.Data.Time2.Value;
            offgridXML.ZusatzgeneratorData.SOCStart.SOC1 = backupGenerator.Data.SocSwitchModel.Data.SOC1.Value.ToInvString();
            offgridXML.ZusatzgeneratorData.SOCStart.SOC2 = backupGenerator.Data.SocSwitchModel.Data.SOC2.Value.ToInvString();
            offgridXML.ZusatzgeneratorData.SOCStart.SOC3 = backupGenerator.Data.SocSwitchModel.Data.SOC3.Value.ToInvString();
            offgridXML.ZusatzgeneratorData.SOCStart.SOC4 = backupGenerator.Data.SocSwitchModel.Data.SOC4.Value.ToInvString();
            offgridXML.ZusatzgeneratorData.SOCStart.LastStart = backupGenerator.Data.SocSwitchModel.Data.LastStart.Value;
            offgridXML.ZusatzgeneratorData.SOCStart.StartLastSchwelle = backupGenerator.Data.SocSwitchModel.Data.StartLastschwelle.Value.ToInvString();
            offgridXML.ZusatzgeneratorData.SOCStart.StoppLastSchwelle = backupGenerator.Data.SocSwitchModel.Data.StoppLastschwelle.Value.ToInvString();
        }
        #endregion Methods
    }


}
