/*
 * Builds the project status summary shown for each reachable main page, as a dictionary from page
 * key to display rows, and derives a SHA-256 fingerprint of that summary. Reading StatusContent
 * clears the instance and rebuilds it: GroupsFor picks one builder per page key, and each builder
 * reads the current ProjectController.ProjectModel and returns plain Rows or titled Groups holding
 * Rows. The Module page is different, because its branch writes two entries straight into the
 * dictionary instead of returning rows. StatusContentHash serialises the rebuilt content in
 * dictionary order, so the fingerprint follows the current model state and the order of reachable
 * pages.
 */
using QuareTix.Common;
using QuareTix.PV.Main.Cable;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Tools.InverterConfiguration;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models.OldModels;

namespace QuareTix.PV.Main.WorkflowManager
{
    /// <summary>
    /// The class is itself the dictionary that StatusContent fills and returns, so every read of
    /// StatusContent replaces whatever an earlier read put there.
    /// </summary>
    public class StatusReporter : Dictionary<string, List<IRow>>, IStatusReporter
    {
        #region Properties
        public Dictionary<string, List<IRow>> StatusContent
        {
            get
            {
                // Clearing first makes each read a full rebuild from the current model rather than
                // a merge with stale entries.
                this.Clear();
                foreach (KeyValuePair<string, MainPageItem> kv in MainPages.PageItemsReachable)
                {
                    // A null result means the builder added nothing for this key, either because
                    // the key has no builder or because it wrote its own entries, as the Module
                    // branch of GroupsFor does.
                    List<IRow> groups = GroupsFor(kv.Key);
                    if (groups != null)
                    {
                        // Each page's list starts with a row holding the page caption and an empty
                        // value, so the caption always sits at index 0 ahead of the builder's
                        // rows.
                        var content = new List<IRow>() { new Row(kv.Value.CaptionName, string.Empty) };
                        content.AddRange(groups);
                        this.Add(kv.Key, content);
                    }
                }
                // The getter returns the instance itself rather than a copy, so a caller sees the
                // contents of the latest rebuild.
                return this;
            }
        }

        /// <summary>
        /// Returniert einen Hash Wert über StatusContent. 
        /// Bedient sich dabei des internen Aufbaus
        /// </summary>
        /// <returns>hashwert</returns>
        public string StatusContentHash()
        {
            // Reading StatusContent below triggers a full rebuild, so the hash always reflects the
            // model at call time.
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, List<IRow>> kv in this.StatusContent)
            {
                sb.Append(kv.Key + Environment.NewLine);
                foreach (IRow roworgroup in kv.Value)
                {
                    // Plain rows are written as "Text1|Text2"; for groups only the content rows
                    // are written, not the group's own title.
                    if (roworgroup is Row)
                    {
                        sb.Append(roworgroup.Text1 + "|" + roworgroup.Text2 + Environment.NewLine);
                    }
                    if (roworgroup is Group)
                    {
                        Group group = (Group)roworgroup;
                        foreach (Row row in group.Content)
                        {
                            sb.Append(row.Text1 + "|" + row.Text2 + Environment.NewLine);
                        }
                    }
                }
            }

            string src = sb.ToString();

            // An empty source only happens when no page produced content, and then the hash is the
            // empty string instead of a digest of nothing.
            if (string.IsNullOrEmpty(src))
            {
                return string.Empty;
            }

            using (SHA256Managed sha256 = new SHA256Managed())
            {
                byte[] srcBytes = Encoding.UTF8.GetBytes(src);
                byte[] cryptedBytes = sha256.ComputeHash(srcBytes);
                // BitConverter.ToString renders the 32 digest bytes as uppercase hex pairs
                // separated by hyphens.
                return BitConverter.ToString(cryptedBytes).Replace("/", string.Empty);
            }
        }

        public Image ProjectImage
        {
            get { return ProjectController.ProjectModel.ProjectInfoModel.Data.Projektabbildung.Value; }
        }

        public Image ProjectScreenShot3D
        {
            get
            {
                // Projects without 3D have no screenshot, so callers must handle a null image.
                if (!ProjectController.ProjectModel.SystemTypeInfo.Has3D)
                {
                    return null;
                }
                return ProjectController.ProjectModel.Visual3DModel.Data.ProjectScreenshot;
            }
        }
        #endregion

        /// <summary>
        /// The key is compared against each MainPages constant in turn, and the first match picks
        /// the builder. Keys with no match return null and get no entry.
        /// </summary>
        List<IRow> GroupsFor(string key)
        {
            if (key == MainPages.ProjectInfo) { return this.ProjectInfo(); }
            else if (key == MainPages.Consumption) { return this.Consumption(); }
            else if (key == MainPages.Backup) { return this.Backup(); }
            else if (key == MainPages.Grid) { return this.Grid(); }
            else if (key == MainPages.BatterySys) { return this.BatterySys(); }
            else if (key == MainPages.Car) { return this.Car(); }
            else if (key == MainPages.Therm) { return this.Therm(); }
            else if (key == MainPages.Storage) { return this.Modulpf(); }
            else if (key == MainPages.Module && !ProjectController.ProjectModel.ProjectIs3DAndPvGeneratorIsEmpty)
            {
                // 3D? -> 'Moduldaten' und 'Verschaltung' unter Module zusammenfassen
                var moduleGroups = new List<IRow>() { new Row(Resources.RS_3D_Planung, string.Empty) };
                // In the Module branch the module-area groups go under an RS_3D_Planung heading
                // instead of the page caption that StatusContent would add.
                moduleGroups.AddRange(this.Modulpf());
                base.Add(MainPages.Module, moduleGroups);

                var verschaltungGroups = new List<IRow>() { new Row(Resources.RS_Verschaltung, string.Empty) };
                verschaltungGroups.AddRange(this.Inverter());
                // The inverter wiring is stored under the AllInverter key from here, so both
                // entries exist once the Module key has been handled. This branch then falls
                // through to return null, so StatusContent adds nothing more for Module.
                base.Add(MainPages.AllInverter, verschaltungGroups);
            }
            else if (key == MainPages.Leitung && !ProjectController.ProjectModel.ProjectIs3DAndPvGeneratorIsEmpty)
            {
                // The cable page is built only when the project is not a 3D project with an empty
                // PV generator. Otherwise the condition fails, no later test matches, and the key
                // gets no entry.
                return this.Leitung();
            }
            else if (key == MainPages.AllInverter) { return this.Inverter(); }
            else if (key == MainPages.Economy || key == nameof(MainPagesEnum.ucEconomyOffGrid)) { return this.Economy(); }
            else if (key == MainPages.Cluster) { return this.Cluster(); }
            return null;
        }

        #region StatusTexts

        List<IRow> Cluster()
        {
            ClusterConfigurationModel cluster = ProjectController.ProjectModel.ClusterConfigurationModel;

            var rows = new List<IRow>()
            {
                new Row(Resources.RS_Gesamtleistung, cluster.GesamtLeistungEineNachkommastelle + " kW"),
                new Row(Resources.RS_Gesamtbatterieenergie, cluster.GesamtBatterieenergieKwh.Round(0) + " kWh")
            };

            // Each cluster becomes one group with inverter count and name, battery count and name,
            // cluster power and battery energy. Battery energy is rounded to whole kWh, so 12.6
            // shows as "13 kWh".
            for (int i = 0; i < cluster.Data.Clusters.Count(); ++i)
            {
                var model = cluster.Data.Clusters[i];
                // Unlike the other builders, every cluster group gets true as the third argument
                // and Guid.Empty as its id.
                Group group = new Group(model.Data.ClusterName, string.Empty, true, Guid.Empty);
                group.Content.Add(new Row(Resources.RS_Wechselrichter, string.Format("{0}x {1}", model.Data.AnzahlWR.Value, model.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Name)));
                group.Content.Add(new Row(Resources.RS_Batterie, string.Format("{0}x {1}", model.Data.AnzahlBatt.Value, model.Data.BatteryOffGridModel.Data.Battery.Name)));
                group.Content.Add(new Row(Resources.RS_Leistung, model.GetClusterleistung(0.5) + " kW"));
                group.Content.Add(new Row(Resources.RS_Batterieenergie, model.BattKapKWh.Round(0) + " kWh"));
                rows.Add(group);
            }

            return rows;
        }

        List<IRow> Economy()
        {
            var rows = new List<IRow>();

            EconomyModel economyModel = ProjectController.ProjectModel.EconomyModel;
            EconomyOffgridHelper economyOffgridHelper =
                new EconomyOffgridHelper(ProjectController.ProjectModel);

            // The default cost text is the investment sum rounded to two decimals with the model's
            // own unit, for example "12,345.67" followed by that unit in an en-US culture.
            string Investitionskosten = string.Format("{0:N2} {1}", economyModel.Data.Investitionen.Data.Summe.Round(2), economyModel.InvestitionskostenEinheit);

            // Off-grid projects replace the investment sum with the off-grid helper's total cost,
            // shown in whole currency units without decimals.
            if (ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                Investitionskosten = string.Format("{0:N0} {1}", economyOffgridHelper.Gesamtkosten.ToInt(), CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol);
            }

            rows.Add(new Row(Resources.RS_Investitionskosten, Investitionskosten));

            int countOfItems = 0;
            // The feed-in concept decides which tariff rows follow the cost row, and each case is
            // independent.
            Einspeisekonzept amortization = ProjectController.ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept;
            switch (amortization)
            {
                case Einspeisekonzept.Ueberschusseinspeisung:
                    foreach (ProductionTariffModel prodTariff in ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels)
                    {
                        // Only the first feed-in tariff carries the caption. With two tariffs A
                        // and B the rows are (RS_Einspeisetarife, A) and ("", B), so the list
                        // reads as one labelled block.
                        string caption = countOfItems == 0 ? Resources.RS_Einspeisetarife : string.Empty;
                        rows.Add(new Row(caption, prodTariff.FullName));
                        ++countOfItems;
                    }
                    // Surplus feed-in also lists the demand tariff after the feed-in tariffs,
                    // while full feed-in lists only the feed-in tariffs.
                    rows.Add(new Row(Resources.RS_Bezugstarif, ProjectController.ProjectModel.EconomyModel.Data.DemandTariffModel.FullName));
                    break;
                case Einspeisekonzept.Volleinspeisung:
                    foreach (ProductionTariffModel prodTariff in ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels)
                    {
                        string caption = countOfItems == 0 ? Resources.RS_Einspeisetarife : string.Empty;
                        rows.Add(new Row(caption, prodTariff.FullName));
                        ++countOfItems;
                    }
                    break;
                // Net metering shows only the net-metering tariff, under the demand-tariff
                // caption.
                case Einspeisekonzept.NetMetering:
                    rows.Add(new Row(Resources.RS_Bezugstarif, ProjectController.ProjectModel.EconomyModel.Data.NetMeteringTariffModel.FullName));
                    break;
                // Off-grid adds no tariff rows, which leaves the investment row alone.
                case Einspeisekonzept.Offgrid:
                    break;
            }
            
            return rows;
        }

        List<IRow> Inverter()
        {
            var rows = new List<IRow>();

            WRVerschaltungen wrConnections = ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen;
            ModuleAreaList modulAreaList = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList;

            // The grid's displacement factor is passed to every inverter's active-power
            // calculation, so the total depends on the AC grid settings.
            double cosphi = ProjectController.ProjectModel.AcGridModel.Data.Verschiebefaktor.Value;
            // The total sums, over every connection and every inverter in it, the active power
            // times the quantity. For example, 2 × 5 kW plus 1 × 3 kW gives 13 kW.
            double wechselrichterLeistung = wrConnections.Sum(x => x.Sum(y => y.Data.Inverter.WirkleistungInKW(cosphi) * y.Data.Quantity));
            rows.Add(new Row(Resources.RS_Gesamtleistung, wechselrichterLeistung.Round(2).ToString(CultureInfo.CurrentCulture) + " kW"));

            if (wrConnections.Count > 1)
            {
                // The overall sizing factor is generator power over inverter power in percent, so
                // 15 kWp on 12 kW gives 125.0 %. It is shown only when there is more than one
                // connection.
                var dimFaktor = ((ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung / wechselrichterLeistung) * 100);
                rows.Add(new Row(Resources.RS_Dimensionierungsfaktor, dimFaktor.Round(1).ToString(CultureInfo.CurrentCulture) + " %"));
            }

            // The inverter number keeps counting across connections. If the first connection has
            // two inverters, the first inverter of the second connection is numbered 3.
            int wechselrichterNr = 0;
            for (int i = 0; i < wrConnections.Count; ++i)
            {
                WRVerschaltung connection = wrConnections[i];
                ModuleAreaList modulAreaListByConnectionsIds = modulAreaList.AreaList(connection.ConnectedModulAreaIDs);
                // A group's title is the module-area names of the areas this connection feeds, and
                // its id comes from the first of those areas, so each connection needs at least
                // one connected area. Only the first group gets true as the third argument.
                Group group = new Group(Resources.RS_Modulflaeche, modulAreaListByConnectionsIds.Bezeichnung, i == 0, modulAreaListByConnectionsIds[0].Data.Id);
                for (int index = 0; index < connection.Count; ++index)
                {
                    ++wechselrichterNr;
                    WrModel wr = connection[index];
                    string header = string.Format("{0} {1}", Resources.RS_Wechselr, wechselrichterNr);
                    string data = wr.Data.Inverter.Data.DbInverter.Name;
                    group.Content.Add(new Row(header, data));
                    group.Content.Add(new Row("    " + Resources.RS_Anzahl, wr.Data.Quantity.ToString()));
                    group.Content.Add(new Row("    " + Resources.RS_Hersteller, wr.Data.Inverter.Data.DbInverter.Company.Name));

                    // The first MPP text line carries the wiring caption, and later lines have an
                    // empty caption so they read as a continuation.
                    for (int j = 0; j < wr.MppText.Count; ++j)
                    {
                        if (j == 0)
                        {
                            group.Content.Add(new Row("   " + Resources.RS_Verschaltung, wr.MppText[j]));
                        }
                        else
                        {
                            group.Content.Add(new Row("", wr.MppText[j]));
                        }
                    }

                    ValidationWr validationWr = new ValidationWr(wr, modulAreaList, ProjectController.ProjectModel);
                    // Each inverter also gets its own sizing factor from ValidationWr, scaled from
                    // a fraction to percent.
                    double dimFaktor = validationWr.Dimensionierungsfaktor(ProjectController.ProjectModel) * 100;
                    group.Content.Add(new Row("   " + Resources.RS_Dimensionierungsfaktor, dimFaktor.Round(1).ToString(CultureInfo.CurrentCulture) + " %"));
                }
                rows.Add(group);
            }

            return rows;
        }

        List<IRow> Modulpf()
        {
            ModuleAreaList modulAreaList = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList;
            List<IRow> rows = new List<IRow>();
            // A total generator power row appears only when there are several module areas. With a
            // single area it would repeat that area's own power row.
            if (modulAreaList.Count > 1)
            {
                rows.Add(new Row(Resources.RS_Gesamtleistung, ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.GeneratorleistungText));
            }
            for (int i = 0; i < modulAreaList.Count; i++)
            {
                // Each module area becomes a group, and only the first is created with true as the
                // third argument.
                var group = new Group(Resources.RS_Modulflaeche, modulAreaList[i].Data.Name, i == 0, modulAreaList[i].Data.Id);
                group.Content.Add(new Row(Resources.RS_Moduldaten, modulAreaList[i].Data.PvModuleModel.Data.Name));
                // A module without a company yields a null value here instead of throwing.
                group.Content.Add(new Row(Resources.RS_Hersteller, modulAreaList[i].Data.PvModuleModel.Data.Company?.Name));
                group.Content.Add(new Row(modulAreaList[i].Data.ModulanzahlDirekteEingabe.ShortCaption, modulAreaList[i].UsedModulAnzahl.ToString()));
                group.Content.Add(new Row(Resources.RS_PVGeneratorleistung, modulAreaList[i].GeneratorleistungText));
                // The three tracking checks give these row sets: fixed mounting shows tilt and
                // orientation, single-axis tracking shows the tracking type and tilt, and two-axis
                // tracking shows only the tracking type.
                if (!modulAreaList[i].Data.PvTrackingModel.HasKeineNachfuehrung)
                {
                    group.Content.Add(new Row(modulAreaList[i].Data.PvTrackingModel.Data.KindOfTracking.Caption, modulAreaList[i].Data.PvTrackingModel.Nachfuehrungsname));
                }
                if (!modulAreaList[i].Data.PvTrackingModel.HasZweiachsig)
                {
                    group.Content.Add(new Row(modulAreaList[i].Data.ModulneigungDirekteEingabe.Caption, modulAreaList[i].UsedModulneigungAndUnit));
                }
                if (modulAreaList[i].Data.PvTrackingModel.HasKeineNachfuehrung)
                {
                    group.Content.Add(new Row(modulAreaList[i].Data.ModulausrichtungDirekteEingabe.Caption, modulAreaList[i].UsedModulausrichtungAndUnit));
                }
                group.Content.Add(new Row(modulAreaList[i].Data.EinbausituationDirekteEingabe.ShortCaption, modulAreaList[i].GetEinbausituation()));
                rows.Add(group);
            }
            return rows;
        }

        List<IRow> Leitung()
        {
            ProjectModel model = ProjectController.ProjectModel;

            // This placeholder is kept when the cable calculation throws, because the empty catch
            // below swallows any exception.
            string AC_LeitungenDifferenzAusgabe = "-";
            try
            {
                CableController ctrl =
                    new CableController(model.AllCablesModel, model.AllInverterModel, model.AcGridModel, model.PvGeneratorModel.Data.ModuleAreaList);
                double practicalLosses = ctrl.GetRelativeCableLosses_AllInverter();
                // Relative losses are a fraction, scaled to percent, e.g. 0.0123 becomes "1.23 %",
                // followed by the absolute loss in W.
                AC_LeitungenDifferenzAusgabe = string.Format("{0:N2} % ({1:N1} W)", (practicalLosses * 100).Round(2), ctrl.GetCableLosses_AllInverter().Round(1));
            }
            catch
            {
            }

            // The cable page always has exactly one row, under the caption of the grid model's
            // total-loss field.
            return new List<IRow>()
            {
                new Row(ProjectController.ProjectModel.AcGridModel.Data.Gesamtverlust.ShortCaption, AC_LeitungenDifferenzAusgabe)
            };
        }
        
        List<IRow> Grid()
        {
            MeteoModel meteoModel = ProjectController.ProjectModel.MeteoModel;
            AcGridModel acGridModel = ProjectController.ProjectModel.AcGridModel;
            SystemType systemType = ProjectController.ProjectModel.SystemTypeInfo.Data.CurrentSystemType;
            
            // Variablen holen
            string auflösungDerSimulation = meteoModel.GetTimeresolutionString();

            // Output aufbauen
            List<IRow> rows = new List<IRow>() { new Row(Resources.RS_Anlagenart, ProjectTypeList.GetSystemNameWith3DFromSystemType(systemType.Id)) };
            rows.Add(new Row(meteoModel.GetMeteoValueForGui.ShortCaption, meteoModel.Data.ClimateLocationModel.GetCityAndCountryString()));
            rows.Add(new Row(Resources.RS_ZeitschrittDerSimulation, auflösungDerSimulation));
            rows.Add(new Row(Resources.RS_AC_Netz, acGridModel.AcGridText));

            // Only grid-connected systems get a row for the feed-in curtailment setting.
            if (ProjectController.ProjectModel.SystemTypeInfo.HasOnGrid)
            {
                rows.Add(new Row(Resources.RS_EinspeiseAbregelung, acGridModel.TextAbregelung()));
            }

            return rows;
        }

        List<IRow> BatterySys()
        {
            BatterySystemModel batterySystemModel = ProjectController.ProjectModel.BatterySystemModel;
            List<IRow> rows = new List<IRow>();

            // Each configured battery system becomes its own group with energy calculated by a new
            // calculator. The position found by IndexOf sets the first-group flag.
            foreach (var item in batterySystemModel.ListOfBatterySystems)
            {
                ProductsBatterySystemOngrid bs = item.BatterySystem;
                BatterySystemCalculator batterySystemCalculator = new BatterySystemCalculator();
                double batCap = batterySystemCalculator.CalculateBatteryEnergyInKwh(bs);
                int countOfBatteries = batterySystemModel.ListOfBatterySystems.IndexOf(item);

                Group group = new Group(Resources.RS_Batteriesystem, item.Name, countOfBatteries == 0, item.Id);
                // Nominal power is divided by 1000, so 5000 becomes "5 kW". It is converted from
                // watts, while the capacity is appended as calculated in kWh.
                group.Content.AddRange(new List<Row>()
                {
                    new Row(Resources.RS_Batteriesystem, bs.Name),
                    new Row(Resources.RS_Hersteller, bs.Company.Name),
                    new Row(Resources.RS_AnzahlBatterieSysteme, item.AnzahlBatterieSysteme.ToString()),
                    new Row(Resources.RS_ArtDerKopplung, item.BatCouplingText),
                    new Row(Resources.RS_Nennleistung, (bs.NominalPower / 1000.00) + " kW"),
                    new Row(Resources.RS_Batterie, bs.Battery.Name),
                    new Row(Resources.RS_Batteriekapazitaet, batCap + " kWh")
                });

                rows.Add(group);
            }

            return rows;
        }

        List<IRow> Car()
        {
            ElectricVehiclesModel electricVehiclesModel = ProjectController.ProjectModel.ElectricVehiclesModel;

            // A null model, a null car list or an empty list all give an empty list, so the page
            // still gets its caption row.
            if (electricVehiclesModel?.ListOfCars == null || electricVehiclesModel.ListOfCars.Count == 0)
            {
                return new List<IRow>();
            }

            List<IRow> rows = new List<IRow>();

            foreach (var item in electricVehiclesModel.ListOfCars)
            {
                // IndexOf finds the car's position, so only the car at index 0 is created with
                // true as the third argument.
                int countOfCar = electricVehiclesModel.ListOfCars.IndexOf(item);

                Group group = new Group(Resources.RS_ElektroAuto, item.Data.Name, countOfCar == 0, item.Data.Id);
                List<Row> content = new List<Row>()
                {
                    new Row(Resources.RS_ElektroAuto, item.GetCarAndStationText()),
                    new Row(Resources.RS_AnzahlFahrzeuge, item.Data.AnzahlFahrzeuge.ToString()),
                    new Row(Resources.RS_Ladeleistung, item.GetLadeleistungSingleText()),
                    new Row(Resources.RS_Batteriekapazitaet, item.GetAkkukapazitätText()),
                    new Row(Resources.RS_ReichweiteWltp, item.GetReichweiteText())
                };
                group.Content.AddRange(content);

                rows.Add(group);
            }
            return rows;
        }

        List<IRow> Therm()
        {
            ThermalModel thermalModel = ProjectController.ProjectModel.ThermalModel;

            List<IRow> rows = new List<IRow>();

            // The system selection row always appears, and each of the four rows after it is added
            // only when the model has that component or demand.
            rows.Add(new Row(Resources.RS_Systemauswahl, thermalModel.GetSystemTypeString()));

            if (thermalModel.HasHeizstab)
            {
                rows.Add(new Row(Resources.RS_Heizstab, thermalModel.HeizstabInfoText));
            }
            if (thermalModel.HasWaermepumpe)
            {
                rows.Add(new Row(Resources.RS_Wärmepumpe, thermalModel.WaermepumpeInfoText));
            }
            if (thermalModel.HasHeizung)
            {
                rows.Add(new Row(Resources.RS_Heizbedarf, thermalModel.HeizbedarfInKWh));
            }
            if (thermalModel.HasWarmwasser)
            {
                rows.Add(new Row(Resources.RS_Warmwasser, thermalModel.WarmwasserbedarfInKWh));
            }

            return rows;
        }
        
        List<IRow> ProjectInfo()
        {
            ProjectInfoModel projectInfoModel = ProjectController.ProjectModel.ProjectInfoModel;
            // Exactly four rows are returned: title, number, editor and commissioning date. The
            // date uses the current culture's short format.
            return new List<IRow>()
            {
                new Row(projectInfoModel.Data.Projekttitel.ShortCaption, projectInfoModel.Data.Projekttitel.Value),
                new Row(projectInfoModel.Data.Projektnummer.ShortCaption, projectInfoModel.Data.Projektnummer.Value),
                new Row(projectInfoModel.Data.Bearbeiterin.ShortCaption, projectInfoModel.Data.Bearbeiterin.Value),
                new Row(projectInfoModel.Data.InbetriebnahmeDatum.ShortCaption, projectInfoModel.Data.InbetriebnahmeDatum.Value.ToShortDateString())
            };
        }
        
        List<IRow> Consumption()
        {
            ConsumptionModel consumptionModel = ProjectController.ProjectModel.ConsumptionModel;

            // The number of values sets the resolution label. 8760 values (365 × 24) means hourly
            // data and 35040 (365 × 96) means quarter-hourly. Any other count is labelled as
            // minute values.
            string auflösungDerDaten = consumptionModel.Verbrauch.Data.NoOfValues == 8760 ?
                Resources.RS_StundenwerteNewLongNotationDemand : (consumptionModel.Verbrauch.Data.NoOfValues == 35040 ?
                Resources.RS_ViertelstundenwerteNewLongNotationDemand : Resources.RS_MinutenwerteNewLongNotationDemand);

            return new List<IRow>() { new Row(Resources.RS_Gesamtverbrauch, consumptionModel.Verbrauch.JahreswertGui),
                new Row(Resources.RS_Spitzenlast, consumptionModel.VerbrauchsleistungMaxText),
                new Row(Resources.RS_AuflösungDerDaten, auflösungDerDaten) };
        }


        List<IRow> Backup()
        {
            // The backup page holds a single row with the generator's rated AC power in kVA.
            return new List<IRow>()
            {
                new Row(Resources.RS_Dauerleistung, ProjectController.ProjectModel.BackupGeneratorModel.AC_RatedPower_in_kVA + " kVA")
            };
        }

#endregion
    }
}
