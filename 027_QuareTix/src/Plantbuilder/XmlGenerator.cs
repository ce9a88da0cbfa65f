/*
 * Fills a PV simulation XML template, loaded from disk, with the values of a DataModel, and
 * multiplies template sections so that each inverter, MPP node and MPP tracker in the model gets
 * its own copy. GenerateXml loads the template and then runs the fill steps in a fixed order.
 * Plain values and profiles are written first. Then the generator, inverter and tracker sections
 * are cloned. Last, reference sections are copied by replacing placeholder fragments in their Name
 * and NumValueRolled attributes. Later steps look up nodes by names that earlier steps created or
 * left in place, so changing the order of the calls changes what they find.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using QuareTix.PV.Plantbuilder;
using Plantbuilder.Model;

namespace Plantbuilder
{
    /// <summary>
    /// Holds no fields; each GenerateXml call works on its own new XmlDocument, so one instance can
    /// build several documents.
    /// </summary>
    public class XmlGenerator
    {
        /// <summary>
        /// Uses the OnlineStandard path, so MultiplePVAnlagenUebername also runs its five
        /// InverterDCBranch-to-Generator rewrites.
        /// </summary>
        public XmlDocument GenerateXmlStandard(DataModel dataModel, string baseFolder)
        {
            return GenerateXml(dataModel, baseFolder, SimulationType.OnlineStandard);
        }
        /// <summary>
        /// Same fill as the standard variant, but MultiplePVAnlagenUebername skips the five
        /// InverterDCBranch-to-Generator rewrites for OnlineLgeDcBattery.
        /// </summary>
        public XmlDocument GenerateXmlLGE(DataModel dataModel, string baseFolder)
        {
            return GenerateXml(dataModel, baseFolder, SimulationType.OnlineLgeDcBattery);
        }
        /// <summary>
        /// Any other simType loads nothing, so the document stays empty; the first lookup in
        /// ClimateValuesUebername then returns null and the next access throws
        /// NullReferenceException.
        /// </summary>
        public XmlDocument GenerateXml(DataModel dataModel, string baseFolder, SimulationType simType)
        {
            int zeit = Environment.TickCount;
            XmlDocument d = new XmlDocument();
            // With a null resolver, Load does not resolve any external resources that the template
            // refers to.
            d.XmlResolver = null;
            // A null baseFolder throws here. An empty one gets no extra character, so the path
            // passed to Load is built from the appended character alone.
            if (!baseFolder.Equals(""))
            {
                baseFolder += (char)45;
            }
            // Load throws if the built path does not exist or the file is not well-formed XML, and
            // no filling happens.
            if (simType == SimulationType.OnlineStandard)
            {
                d.Load(baseFolder + (char)45);
            }
            if (simType == SimulationType.OnlineLgeDcBattery)
            {
                d.Load(baseFolder + (char)45);
            }
            // The value-only steps come first. GenPVModulUebername, VerschaltungUebernehmen and
            // PVAnlageUebername then replace template sections with per-model copies, and
            // MultiplePVAnlagenUebername runs last because it looks for name patterns that only
            // the untouched template entries still carry.
            ClimateValuesUebername(d, dataModel);
            AusrichtungUndNeigungUebernehmen(d, dataModel);
            EinstrahlungsSitiationUebername(d, dataModel);
            GenPVModulUebername(d, dataModel);
            LastVerbraucherUebername(d, dataModel);
            VerschaltungUebernehmen(d, dataModel);
            PVAnlageUebername(d, dataModel);
            MultiplePVAnlagenUebername(d, dataModel, simType);
            return d;
        }
        #region Privat Methoden
        /// <summary>
        /// Writes the meteo profiles and the site location into the first GENSIM_POA_ClimateFile
        /// element; each field lookup returns the first element with that name in the whole
        /// document.
        /// </summary>
        private void ClimateValuesUebername(XmlDocument doc, DataModel dataModel)
        {
            XmlNode first = GetFirstNode(doc, "GENSIM_POA_ClimateFile");
            // The element name here is built from a character code rather than written as a
            // literal.
            SelectNode(first, ((char)10).ToString()).InnerText = FormatDoubleArray(dataModel.Meteo.GlobalIrradiance);
            SelectNode(first, "DryBulbTemperature").InnerText = FormatDoubleArray(dataModel.Meteo.AmbientTemperatureInKelvin);
            // Degrees are converted to radians, e.g. 90 becomes 1.5707963267948966. The invariant
            // culture keeps a decimal point whatever the machine's culture is.
            SelectNode(first, "LatitudeRad").InnerText = (dataModel.Meteo.LatitudeInGrad * 3.1415926535897931 / 180.0).ToString((IFormatProvider)CultureInfo.InvariantCulture);
            SelectNode(first, "LongitudeEW").InnerText = (dataModel.Meteo.LongitudeInGrad * 3.1415926535897931 / 180.0).ToString((IFormatProvider)CultureInfo.InvariantCulture);
            // Timezone is written as stored, with no unit conversion.
            SelectNode(first, "Timezone").InnerText = dataModel.Meteo.Timezone.ToString((IFormatProvider)CultureInfo.InvariantCulture);
        }
        private void AusrichtungUndNeigungUebernehmen(XmlDocument doc, DataModel dataModel)
        {
            XmlNode first = GetFirstNode(doc, "GENSIM_POA_Orientation");
            // Uses the same degree-to-radian conversion as the climate step: a slope of 30 becomes
            // 0.5235987755982988.
            SelectNode(first, "SlopeRad").InnerText = (dataModel.PvGenerator.NeigungGrad * 3.1415926535897931 / 180.0).ToString((IFormatProvider)CultureInfo.InvariantCulture);
            SelectNode(first, "SouthDevRad").InnerText = (dataModel.PvGenerator.AusrichtungGrad * 3.1415926535897931 / 180.0).ToString((IFormatProvider)CultureInfo.InvariantCulture);
        }

        private void EinstrahlungsSitiationUebername(XmlDocument doc, DataModel dataModel)
        {
            XmlNode first = GetFirstNode(doc, "GENSIM_POA_InBySituation");
            // Albedo is written as twelve equal values, e.g. AlbedoProzent 20 gives "0.2" twelve
            // times. The MonthlyRedFactor below gets one value only, e.g. 5 gives "0.05".
            SelectNode(first, "Albedo").InnerText = FormatDoubleArray(dataModel.PvGenerator.AlbedoProzent / 100.0);
            SelectNode(first, "MonthlyRedFactor").InnerText = (dataModel.PvGenerator.VerschattungProzent / 100.0).ToString((IFormatProvider)CultureInfo.InvariantCulture);
        }

        private void LastVerbraucherUebername(XmlDocument doc, DataModel dataModel)
        {
            XmlNode first = GetFirstNode(doc, "PVPInSim_Load");
            // The load profile is written space-separated in list order; an empty profile leaves
            // the element text empty.
            SelectNode(first, "ConsumptionProfile").InnerText = FormatDoubleArray(dataModel.Verbraucher.Lastprofil);
        }

        /// <summary>
        /// Writes the module data into PVPInSim_GeneratorGeneral and then rebuilds two kinds of
        /// child entries. There is one MonthlyRedFactor copy per MPP node and one Umpp copy per
        /// module position in that MPP node's strings.
        /// </summary>
        private void GenPVModulUebername(XmlDocument doc, DataModel dataModel)
        {
            XmlNode first = GetFirstNode(doc, "PVPInSim_GeneratorGeneral");
            // GetNode searches the whole document, so each value goes to the first element of that
            // name anywhere, not necessarily inside first.
            GetNode(first, "GTL").InnerText = dataModel.PvGenerator.GTL.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "IscTL").InnerText = dataModel.PvGenerator.IscTL.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "UocTL").InnerText = dataModel.PvGenerator.UocTL.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "ImppTL").InnerText = dataModel.PvGenerator.ImppTL.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "UmppTL").InnerText = dataModel.PvGenerator.UmppTL.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "TypeOfInstallation").InnerText = dataModel.PvGenerator.Einbausituation.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "ModuleID").InnerText = dataModel.PvGenerator.ID;
            GetNode(first, "ModuleArea").InnerText = dataModel.PvGenerator.Flaeche.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "ModuleMass").InnerText = dataModel.PvGenerator.Gewicht.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            // Percent becomes a fraction repeated twelve times, e.g. 10 gives "0.1" twelve times;
            // this entry is then taken as the template below.
            GetNode(first, "MonthlyRedFactor").InnerText = FormatDoubleArray(dataModel.PvGenerator.VerschattungProzent / 100.0);
            GetNode(first, "NbDiodes").InnerText = dataModel.PvGenerator.AnzahlDioden.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "NbCells").InnerText = dataModel.PvGenerator.AnzahlZellen.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "ModuleTechno").InnerText = dataModel.PvGenerator.Zelltyp.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "Isc").InnerText = dataModel.PvGenerator.Isc.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "Uoc").InnerText = dataModel.PvGenerator.Uoc.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "Impp").InnerText = dataModel.PvGenerator.Impp.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "Umpp").InnerText = dataModel.PvGenerator.Umpp.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "DuDt_inVolt").InnerText = dataModel.PvGenerator.DuDt_inVolt.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "DiDt_inAmpere").InnerText = dataModel.PvGenerator.DiDt_inAmpere.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            GetNode(first, "DeltaDt_0To1").InnerText = dataModel.PvGenerator.DetaDt_0bis1.ToString((IFormatProvider)CultureInfo.InvariantCulture);
            // The first MonthlyRedFactor element becomes the per-MPP template. RemoveChild needs
            // it to be a direct child of first and throws ArgumentException otherwise.
            XmlNode xmlNode = GetFirstNode(first, "MonthlyRedFactor");
            XmlNode newChild = xmlNode.CloneNode(deep: true);
            first.RemoveChild(xmlNode);
            // The Umpp template is cloned before the removal below, because afterwards no Umpp
            // element is left to copy.
            XmlNode oldChild = GetFirstNode(first, "Umpp").CloneNode(deep: true);
            // Every Umpp element is removed before the copies are added.
            foreach (XmlNode item in SelectNodes(first, "Umpp"))
            {
                first.RemoveChild(item);
            }
            // num counts inverters and num2 counts MPP nodes within the current inverter; both
            // start at zero and feed the generated names.
            int num = 0;
            foreach (WRVerschaltungsknoten wRVerschaltungsknotenList in dataModel.Verschaltung.WRVerschaltungsknotenList)
            {
                int num2 = 0;
                foreach (MppVerschaltungsknoten mppVerschaltungsknotenList in wRVerschaltungsknotenList.MppVerschaltungsknotenList)
                {
                    // For the second MPP node of the first inverter, text is "i0_1" and text2 is "
                    // i0_1", with a leading space.
                    string text = "i" + num + "_" + num2;
                    string text2 = " " + text;
                    XmlNode xmlNode2 = newChild.CloneNode(deep: true);
                    SelectNode(xmlNode2, "GeneratorID").InnerText = text2;
                    // ModuleBlocID receives the number of strings of this MPP node.
                    SelectNode(xmlNode2, "ModuleBlocID").InnerText = mppVerschaltungsknotenList.AnzahlStrings.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                    foreach (XmlNode item2 in ChildNodes(xmlNode2))
                    {
                        // Every child's Name attribute has its placeholder fragment replaced by
                        // text2, which ties the children to this copy.
                        item2.Attributes["Name"].Value = item2.Attributes["Name"].Value.Replace("4fa", text2);
                    }
                    xmlNode2.Attributes["Name"].Value = text2;
                    first.AppendChild(xmlNode2);
                    // One Umpp copy is added per module in each string. With 2 strings of 3
                    // modules there are six copies, named from "Ucurve_M i0_0_S1_1_" to "_S2_3_"
                    // plus the module ID, and ModuleIndex holds the string number 1 or 2.
                    for (int i = 0; i < mppVerschaltungsknotenList.AnzahlStrings; i++)
                    {
                        for (int j = 0; j < mppVerschaltungsknotenList.AnzahlModuleProString; j++)
                        {
                            XmlNode newChild2 = oldChild.CloneNode(deep: true);
                            newChild2.Attributes["Name"].Value = "Ucurve_M" + text2 + "_S" + (i + 1) + "_" + (j + 1) + "_" + dataModel.PvGenerator.ID;
                            SelectNode(newChild2, "GeneratorID").InnerText = dataModel.PvGenerator.ID;
                            SelectNode(newChild2, "GeneratorBlocID").InnerText = text2;
                            SelectNode(newChild2, "ModuleIndex").InnerText = (i + 1).ToString((IFormatProvider)CultureInfo.InvariantCulture);
                            first.AppendChild(newChild2);
                        }
                    }
                    num2++;
                }
                num++;
            }
        }

        /// <summary>
        /// Rebuilds the inverter, DC-branch and tracker sections under the PVPInSim root, one set
        /// per inverter and one tracker entry per MppTracker of that inverter.
        /// </summary>
        private void VerschaltungUebernehmen(XmlDocument doc, DataModel dataModel)
        {
            // All four templates are cloned before anything is removed, because the removals below
            // would leave nothing to copy.
            XmlNode xmlNode = GetFirstNode(doc, "PVPInSim_Inverter").CloneNode(deep: true);
            XmlNode xmlNode2 = GetFirstNode(doc, "PVPInSim_MpptDCBranchInv").CloneNode(deep: true);
            XmlNode newChild = GetFirstNode(doc, "PVPInSim_MpptTracker").CloneNode(deep: true);
            XmlNode xmlNode3 = SelectFirstNode(doc, "PVPInSim_Mppt").CloneNode(deep: true);
            XmlNodeList xmlNodeList = GetNodeList(doc, "PVPInSim_Inverter");
            XmlNodeList xmlNodeList2 = GetNodeList(doc, "PVPInSim_MpptDCBranchInv");
            XmlNodeList xmlNodeList3 = GetNodeList(doc, "PVPInSim_MpptTracker");
            XmlNodeList xmlNodeList4 = SelectNodes(doc, "PVPInSim_Mppt");
            // The document element must be named PVPInSim. Each RemoveChild below needs the
            // matched element to be a direct child of it, or it throws ArgumentException.
            XmlNode xmlNode4 = doc.SelectNodes("PVPInSim")[0];
            foreach (XmlNode item in xmlNodeList)
            {
                xmlNode4.RemoveChild(item);
            }
            foreach (XmlNode item2 in xmlNodeList2)
            {
                xmlNode4.RemoveChild(item2);
            }
            foreach (XmlNode item3 in xmlNodeList3)
            {
                xmlNode4.RemoveChild(item3);
            }
            foreach (XmlNode item4 in xmlNodeList4)
            {
                xmlNode4.RemoveChild(item4);
            }
            // xmlNode5 becomes the single Mppt container named "Mppt_0". Its own tracker children
            // are emptied here and refilled with one entry per inverter.
            XmlNode xmlNode5 = xmlNode3.CloneNode(deep: true);
            xmlNode5.Attributes["Name"].Value = "Mppt_" + 0;
            XmlNode newChild2 = GetFirstNode(xmlNode5, "PVPInSim_MpptTracker").CloneNode(deep: true);
            foreach (XmlNode item5 in SelectNodes(xmlNode5, "PVPInSim_MpptTracker"))
            {
                xmlNode5.RemoveChild(item5);
            }
            int num = 0;
            // For each inverter, text is "i" plus its position, e.g. "i2" for the third.
            foreach (WRVerschaltungsknoten wRVerschaltungsknotenList in dataModel.Verschaltung.WRVerschaltungsknotenList)
            {
                string text = "i" + num;
                XmlNode xmlNode6 = xmlNode.CloneNode(deep: true);
                xmlNode6.Attributes["Name"].Value = "Inverter_" + text;
                // ModuleID receives the inverter count Anzahl of this connection node.
                SelectNode(xmlNode6, "ModuleID").InnerText = wRVerschaltungsknotenList.Anzahl.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                SelectNode(xmlNode6, "PhasesNumber").InnerText = wRVerschaltungsknotenList.Wechselrichter.AnzahlPhasen.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                SelectNode(xmlNode6, "EfficiencyProfile").InnerText = FormatDoubleArray(wRVerschaltungsknotenList.Wechselrichter.EtaKennlinie);
                SelectNode(xmlNode6, "Pdc_nominal").InnerText = wRVerschaltungsknotenList.Wechselrichter.PdcNenn.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                SelectNode(xmlNode6, "Pdc_StartUp").InnerText = wRVerschaltungsknotenList.Wechselrichter.PdcStart.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                SelectNode(xmlNode6, "PowerStandby").InnerText = wRVerschaltungsknotenList.Wechselrichter.PStandby.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                SelectNode(xmlNode6, "PowerNight").InnerText = wRVerschaltungsknotenList.Wechselrichter.PNacht.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                SelectNode(xmlNode6, "DeltaEtaNominal").InnerText = wRVerschaltungsknotenList.Wechselrichter.AbweichungNennwirkungsgrad.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                SelectNode(xmlNode6, "Udc_nominal").InnerText = wRVerschaltungsknotenList.Wechselrichter.UdcNenn.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                SelectNode(xmlNode6, "Sac_MaxAdmissible").InnerText = wRVerschaltungsknotenList.Wechselrichter.SacMax.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                xmlNode4.AppendChild(xmlNode6);
                // Writes trace output to the console; the loop below prints each child Name before
                // and after the replacement.
                Console.WriteLine("Node apppend");
                XmlNode xmlNode7 = newChild2.CloneNode(deep: true);
                xmlNode7.Attributes["Name"].Value = "Mppt_" + num;
                foreach (XmlNode item6 in ChildNodes(xmlNode7))
                {
                    Console.WriteLine(item6.Attributes["Name"].Value);
                    // Child names carrying "Mppt_0" are renamed to this inverter's number, e.g.
                    // "Mppt_0_x" becomes "Mppt_1_x" for num 1.
                    item6.Attributes["Name"].Value = item6.Attributes["Name"].Value.Replace("Mppt_0", "Mppt_" + num);
                    Console.WriteLine(item6.Attributes["Name"].Value);
                }
                xmlNode5.AppendChild(xmlNode7);
                XmlNode xmlNode8 = xmlNode2.CloneNode(deep: true);
                string text2 = "MpptDCBranchInv_" + text;
                xmlNode8.Attributes["Name"].Value = text2;
                // The strings template is taken from the DC branch copy, and all its matches are
                // removed, so the branch holds only the per-tracker strings added below.
                XmlNode xmlNode9 = GetFirstNode(xmlNode8, "PVPInSim_MpptTrackerStrings").CloneNode(deep: true);
                foreach (XmlNode item7 in SelectNodes(xmlNode8, "PVPInSim_MpptTrackerStrings"))
                {
                    xmlNode8.RemoveChild(item7);
                }
                int num2 = 0;
                foreach (MppTracker mpptTracker in wRVerschaltungsknotenList.Wechselrichter.MppTrackers)
                {
                    // For inverter 0, the second tracker gets ID "i0_1", which gives
                    // "Strings_i0_1" and "Mppt_idDC_i0_1".
                    string ID = text + "_" + num2;
                    XmlNode xmlNode10 = xmlNode9.CloneNode(deep: true);
                    xmlNode10.Attributes["Name"].Value = "Strings_" + ID;
                    foreach (XmlNode item8 in ChildNodes(xmlNode10))
                    {
                        item8.Attributes["Name"].Value = item8.Attributes["Name"].Value.Replace("Tracker_4fa", ID);
                    }
                    xmlNode8.AppendChild(xmlNode10);
                    XmlNode xmlNode11 = newChild.CloneNode(deep: true);
                    xmlNode11.Attributes["Name"].Value = "Mppt_idDC_" + ID;
                    // Tracker limits and efficiencies are copied one-to-one from the MppTracker
                    // with invariant formatting; no unit conversion happens here.
                    SelectNode(xmlNode11, "Umin").InnerText = mpptTracker.Umin.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                    SelectNode(xmlNode11, "Umax").InnerText = mpptTracker.Umax.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                    SelectNode(xmlNode11, "Efficiency_Umppmin_Pdc20%").InnerText = mpptTracker.EtaMpp20.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                    SelectNode(xmlNode11, "Efficiency_Umppmin_Pdc100%").InnerText = mpptTracker.EtaMpp100.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                    SelectNode(xmlNode11, "Pdc_nominal").InnerText = mpptTracker.PdcNenn.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                    SelectNode(xmlNode11, "Idc_max").InnerText = mpptTracker.IdcMax.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                    SelectNode(xmlNode11, "Pdc_max").InnerText = mpptTracker.PdcMax.ToString((IFormatProvider)CultureInfo.InvariantCulture);
                    xmlNode4.AppendChild(xmlNode11);
                    num2++;
                }
                // The DC branch is appended to the root after its tracker entries, so each
                // inverter appears in the root as Inverter, trackers, then DC branch.
                xmlNode4.AppendChild(xmlNode8);
                num++;
            }
            // The Mppt container is appended once, after all inverters, so it holds one tracker
            // entry per inverter.
            xmlNode4.AppendChild(xmlNode5);
        }
        /// <summary>
        /// Replaces every PVPInSim_Mppt and PVPInSim_MpptTracker element with one Mppt copy per MPP
        /// node and one tracker copy per inverter. Both template kinds must exist, because it
        /// clones them first.
        /// </summary>
        private void PVAnlageUebername(XmlDocument doc, DataModel dataModel)
        {
            XmlNode xmlNode3 = GetFirstNode(doc, "PVPInSim");
            // The template is the first PVPInSim_Mppt in document order at this point, which
            // depends on what VerschaltungUebernehmen appended before.
            XmlNode xmlNode = GetFirstNode(xmlNode3, "PVPInSim_Mppt").CloneNode(deep: true);
            XmlNode xmlNode2 = GetFirstNode(xmlNode3, "PVPInSim_MpptTracker").CloneNode(deep: true);
            XmlNodeList xmlNodeList = SelectNodes(xmlNode3, "PVPInSim_Mppt");
            XmlNodeList xmlNodeList2 = SelectNodes(xmlNode3, "PVPInSim_MpptTracker");
            XmlNode generatorNode;
            int num;
            foreach (XmlNode item in xmlNodeList)
            {
                xmlNode3.RemoveChild(item);
            }
            foreach (XmlNode item2 in xmlNodeList2)
            {
                xmlNode3.RemoveChild(item2);
            }
            generatorNode = GetFirstNode(xmlNode3, "PVPInSim_Generator");
            // The generator node receives the module ID; the Mppt copies below refer to the same
            // ID through their ModuleID.
            SelectNode(generatorNode, "GeneratorID").InnerText = dataModel.PvGenerator.ID;
            num = 0;
            foreach (WRVerschaltungsknoten wRVerschaltungsknotenList in dataModel.Verschaltung.WRVerschaltungsknotenList)
            {
                string text = "i" + num;
                int num2 = 0;
                XmlNode xmlNode4;
                foreach (MppVerschaltungsknoten mppVerschaltungsknotenList in wRVerschaltungsknotenList.MppVerschaltungsknotenList)
                {
                    // For inverter 1 and MPP node 0, text2 is "i1_0", which names the copy
                    // "Mppt_i1_0".
                    string text2 = text + "_" + num2;
                    XmlNode xmlNode5 = xmlNode.CloneNode(deep: true);
                    xmlNode5.Attributes["Name"].Value = "Mppt_" + text2;
                    SelectNode(xmlNode5, "GeneratorID").InnerText = text2;
                    SelectNode(xmlNode5, "ModuleID").InnerText = dataModel.PvGenerator.ID;
                    // Two passes rename children: ChildNodes covers all child nodes and
                    // ChildNodesWithoutText covers only elements. Both replace the same
                    // placeholder with this copy's name.
                    foreach (XmlNode item3 in ChildNodes(xmlNode5))
                    {
                        item3.Attributes["Name"].Value = item3.Attributes["Name"].Value.Replace("Gen4facbf99-ead6-414c-9ce6-1e9ede80588c", "Mppt_" + text2);
                    }
                    foreach (XmlNode item4 in ChildNodesWithoutText(xmlNode5))
                    {
                        item4.Attributes["Name"].Value = item4.Attributes["Name"].Value.Replace("Gen4facbf99-ead6-414c-9ce6-1e9ede80588c", "Mppt_" + text2);
                    }
                    xmlNode3.AppendChild(xmlNode5);
                    num2++;
                }
                // One tracker copy per inverter is appended after that inverter's Mppt copies,
                // named e.g. "MpptTracker_i0".
                xmlNode4 = xmlNode2.CloneNode(deep: true);
                xmlNode4.Attributes["Name"].Value = "MpptTracker_" + text;
                SelectNode(xmlNode4, "GeneratorID").InnerText = text;
                foreach (XmlNode item5 in ChildNodes(xmlNode4))
                {
                    item5.Attributes["Name"].Value = item5.Attributes["Name"].Value.Replace("Tracker_Gen4facbf99-ead6-414c-9ce6-1e9ede80588c", "MpptTracker_" + text);
                }
                foreach (XmlNode item6 in ChildNodesWithoutText(xmlNode4))
                {
                    item6.Attributes["Name"].Value = item6.Attributes["Name"].Value.Replace("Tracker_Gen4facbf99-ead6-414c-9ce6-1e9ede80588c", "MpptTracker_" + text);
                }
                xmlNode3.AppendChild(xmlNode4);
                num++;
            }
        }
        /// <summary>
        /// Copies the reference sections of the template by fixed name pairs. Each call removes the
        /// template section it finds and appends per-inverter or per-MPP copies, so every name pair
        /// must match an element that is still in the document when its turn comes.
        /// </summary>
        private void MultiplePVAnlagenUebername(XmlDocument doc, DataModel dataModel, SimulationType simType)
        {
            // Generator entries are multiplied per inverter inside their own parent, not at the
            // root.
            WriteGeneratorNodes(doc, dataModel, "PVPInSim_Generator", "Generator0");
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "GeneratorID", "Meteo" }, { "MpptTrackerID", "Meteo_Gen4facbf99-ead6-414c-9ce6-1e9ede80588c" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "GeneratorID", "Load" }, { "MpptTrackerID", "Load_Gen4facbf99-ead6-414c-9ce6-1e9ede80588c" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "GeneratorID", "WeatherStation0" }, { "MpptTrackerID", "WeatherStation4fa84fda-c899-48e3-9f6d-a7dc1564eb98_0" } });
            WriteMultipleNodes(doc, dataModel, "PVPInSim_Mppt", "Gen4facbf99-ead6-414c-9ce6-1e9ede80588c_Profile", "PVPInSim_Generator", "Generator0_Generalities");
            WriteMultipleNodes(doc, dataModel, "PVPInSim_Mppt", "Generator_Gen4facbf99-ead6-414c-9ce6-1e9ede80588c_Location", "PVPInSim_Generator", "Generator0_Location");
            // For the LGE battery template these five InverterDCBranch rewrites are left out; the
            // Tracker rewrites below run for both types.
            if (simType != SimulationType.OnlineLgeDcBattery)
            {
                WriteMultipleNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Inv_0-Mppt0_0", "PVPInSim_Generator", "Tracker0_Generator");
                WriteMultipleNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Generator0_Mppt_0", "PVPInSim_Generator", "Generator0_Mppt_0");
                WriteMultipleNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Mppt0_0", "PVPInSim_Generator", "Generator_Mppt0_Generalities");
                WriteMultipleNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Mppt_Generator4fa84fda-c899-48e3-9f6d-a7dc1564eb98_0_0", "PVPInSim_Generator", "Generator4fa84fda-c899-48e3-9f6d-a7dc1564eb98_Mppt_0");
                WriteMultipleNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Tracker_Generator4fa84fda-c899-48e3-9f6d-a7dc1564eb98_Mppt_0_0_0", "PVPInSim_Generator", "Generator_Mpptgfaa_Generalities");
            }
            // Each call copies one inverter-to-tracker link per MPP node. The DC-branch part of
            // NumValueRolled is rewritten to that inverter's "MpptDCBranchInv_" name.
            WriteInverterMppNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Inv_0-Tracker0_0", "MpptTrackerID", "Inv_0-Mppt0_0");
            WriteInverterMppNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Inv_0-Tracker0_1", "MpptTrackerID", "Generator0_Mppt_0");
            WriteInverterMppNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Inv_0-Tracker0_2", "MpptTrackerID", "Mppt0_0");
            WriteInverterMppNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Inv_0-Tracker0_3", "MpptTrackerID", "Mppt_Generator4fa84fda-c899-48e3-9f6d-a7dc1564eb98_0_0");
            WriteInverterMppNodes(doc, dataModel, "PVPInSim_InverterDCBranch", "Inv_0-Tracker0_4", "MpptTrackerID", "Tracker_Generator4fa84fda-c899-48e3-9f6d-a7dc1564eb98_Mppt_0_0_0");
            // The panel-branch entries are copied per MPP node; in the first pair of each call,
            // the parent of the matched element must be a direct child of the root.
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0" }, { "GeneratorID", "Mppt_idDC_Generator4fa84fda-c899-48e3-9f6d-a7dc1564eb98_Mppt_0_0_StringsGenerator4fa84fda-c899-48e3-9f6d-a7dc1564eb98_Mppt_0_0_0" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_1" }, { "GeneratorID", "Generator0_0_1" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_2" }, { "GeneratorID", "Generator0_0_2" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_3" }, { "GeneratorID", "Generator0_0_3" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_4" }, { "GeneratorID", "Generator0_0_4" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_5" }, { "GeneratorID", "Generator0_0_5" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_6" }, { "GeneratorID", "Generator0_0_6" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_7" }, { "GeneratorID", "Generator0_0_7" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_8" }, { "GeneratorID", "Generator0_0_8" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_9" }, { "GeneratorID", "Generator0_0_9" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_10" }, { "GeneratorID", "Generator0_0_10" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_11" }, { "GeneratorID", "Generator0_0_11" }, { "MpptTrackerID", "Generator4fa84fda-c899-48e3-9f6d-a7dc1564eb98_Mppt_0" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_12" }, { "MpptTrackerID", "Tracker0_0_12" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_13" }, { "MpptTrackerID", "Tracker0_0_13" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_14" }, { "MpptTrackerID", "Tracker0_0_14" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_15" }, { "MpptTrackerID", "Tracker0_0_15" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_16" }, { "MpptTrackerID", "Tracker0_0_16" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_17" }, { "MpptTrackerID", "Tracker0_0_17" } });
            WriteMppNodes(doc, dataModel, new Dictionary<string, string> { { "PVPInSim_MpptPanelBranch", "Generator0_0_Mppt_0_0_18" }, { "MpptTrackerID", "Tracker0_0_18" } });
            // From here the panel-branch entries are copied per inverter, with the "4fa" fragment
            // replaced by the inverter name.
            WriteMultipleNodes(doc, dataModel, "PVPInSim_MpptPanelBranch", "Generator0_Mppt_0_1", "PVPInSim_Generator", "Tracker0_0_12");
            WriteMultipleNodes(doc, dataModel, "PVPInSim_MpptPanelBranch", "Generator0_Mppt_0_2", "PVPInSim_Generator", "Generator0_2");
            WriteMultipleNodes(doc, dataModel, "PVPInSim_MpptPanelBranch", "Generator0_Mppt_0_3", "PVPInSim_Generator", "Generator0_3");
            WriteMultipleNodes(doc, dataModel, "PVPInSim_MpptPanelBranch", "Generator0_Mppt_0_4", "PVPInSim_Generator", "Generator0_4");
            WriteMultipleNodes(doc, dataModel, "PVPInSim_MpptPanelBranch", "Generator0_Mppt_0_5", "PVPInSim_Generator", "Generator0_5");
        }

        /// <summary>
        /// Vervielfältigt den gefundenen Knoten für jeden Wechselrichter
        /// und passt den Namen jeder Kopie an.
        /// </summary>
        private void WriteGeneratorNodes(XmlDocument doc, DataModel dataModel, string firstSearch, string firstName)
        {
            // The parent is the element that contains the first match; copies go back into that
            // parent, so the root need not contain it.
            XmlNode xmlNode = GetParentNode(doc, firstSearch, firstName);
            XmlNode xmlNode2 = GetFirstNode(doc, firstSearch, firstName);
            XmlNode newChild = xmlNode2.CloneNode(deep: true);
            // The original is removed, so zero inverters leave no such entry at all.
            xmlNode.RemoveChild(xmlNode2);
            int num = 0;
            foreach (WRVerschaltungsknoten wRVerschaltungsknotenList in dataModel.Verschaltung.WRVerschaltungsknotenList)
            {
                XmlNode xmlNode3 = newChild.CloneNode(deep: true);
                // With two inverters, the placeholder in NumValueRolled becomes "Gen0" in the
                // first copy and "Gen1" in the second. The Name attribute is kept.
                xmlNode3.Attributes["NumValueRolled"].Value = xmlNode3.Attributes["NumValueRolled"].Value.Replace("Gen4facbf99-ead6-414c-9ce6-1e9ede80588c", "Gen" + num);
                xmlNode.AppendChild(xmlNode3);
                num++;
            }
        }

        /// <summary>
        /// Erstellt für jeden MPP-Verschaltungsknoten eine Kopie des Elternknotens des ersten Suchpaares.
        /// In jeder Kopie werden für alle Suchpaare die Referenzen auf den MPP-Knoten angepasst.
        /// </summary>
        private void WriteMppNodes(XmlDocument doc, DataModel dataModel, Dictionary<string, string> searches)
        {
            // The template is the parent of the first enumerated search pair's match. It must be a
            // direct child of the root element, otherwise RemoveChild throws.
            XmlNode xmlNode = GetParentNode(doc, searches.First().Key, searches.First().Value);
            XmlNode xmlNode2 = xmlNode.CloneNode(deep: true);
            XmlNode xmlNode3 = doc.SelectNodes("PVPInSim")[0];
            xmlNode3.RemoveChild(xmlNode);
            int num = 0;
            foreach (WRVerschaltungsknoten wRVerschaltungsknotenList in dataModel.Verschaltung.WRVerschaltungsknotenList)
            {
                int num2 = 0;
                foreach (MppVerschaltungsknoten mppVerschaltungsknotenList in wRVerschaltungsknotenList.MppVerschaltungsknotenList)
                {
                    // With inverter 0 having two MPP nodes and inverter 1 having one, three copies
                    // are made, with "i0_0", "i0_1" and "i1_0" replacing "0_3e5".
                    string text = "i" + num + "_" + num2;
                    XmlNode newChild = xmlNode2.CloneNode(deep: true);
                    foreach (KeyValuePair<string, string> search in searches)
                    {
                        // Each pair must match an element with that element name and that Name
                        // attribute in the copy. If nothing matches, the attribute access throws.
                        XmlNode xmlNode4 = GetFirstNode(newChild, search.Key, search.Value);
                        xmlNode4.Attributes["NumValueRolled"].Value = xmlNode4.Attributes["NumValueRolled"].Value.Replace("0_3e5", text);
                        xmlNode4.Attributes["Name"].Value = xmlNode4.Attributes["Name"].Value.Replace("0_3e5", text);
                    }
                    xmlNode3.AppendChild(newChild);
                    num2++;
                }
                num++;
            }
        }

        /// <summary>
        /// Erstellt für jeden Wechselrichter eine Kopie des Elternknotens
        /// und passt in beiden gesuchten Knoten die Referenzen auf den Wechselrichter an.
        /// </summary>
        private void WriteMultipleNodes(XmlDocument doc, DataModel dataModel, string firstSearch, string firstName, string seccondSearch, string seccondName)
        {
            // The parent of the firstSearch match is the template. It is removed from the root and
            // replaced by one copy per inverter.
            XmlNode xmlNode = GetParentNode(doc, firstSearch, firstName);
            XmlNode xmlNode2 = xmlNode.CloneNode(deep: true);
            XmlNode xmlNode3 = doc.SelectNodes("PVPInSim")[0];
            xmlNode3.RemoveChild(xmlNode);
            int num = 0;
            XmlNode newChild;
            string text;
            foreach (WRVerschaltungsknoten wRVerschaltungsknotenList in dataModel.Verschaltung.WRVerschaltungsknotenList)
            {
                // For the third inverter, text is "i2", so "4fa" in both attributes of both
                // matched nodes becomes "i2".
                text = "i" + num;
                newChild = xmlNode2.CloneNode(deep: true);
                XmlNode xmlNode4 = GetFirstNode(newChild, firstSearch, firstName);
                xmlNode4.Attributes["NumValueRolled"].Value = xmlNode4.Attributes["NumValueRolled"].Value.Replace("4fa", text);
                xmlNode4.Attributes["Name"].Value = xmlNode4.Attributes["Name"].Value.Replace("4fa", text);
                // The second node is looked up in the same copy; both lookups must succeed or the
                // attribute access throws NullReferenceException.
                XmlNode xmlNode5 = GetFirstNode(newChild, seccondSearch, seccondName);
                xmlNode5.Attributes["NumValueRolled"].Value = xmlNode5.Attributes["NumValueRolled"].Value.Replace("4fa", text);
                xmlNode5.Attributes["Name"].Value = xmlNode5.Attributes["Name"].Value.Replace("4fa", text);
                xmlNode3.AppendChild(newChild);
                num++;
            }
        }

        /// <summary>
        /// Erstellt für jeden MPP-Verschaltungsknoten eine Kopie des Elternknotens
        /// und passt in beiden gesuchten Knoten die Referenzen auf Wechselrichter und MPP-Knoten an.
        /// </summary>
        private void WriteInverterMppNodes(XmlDocument doc, DataModel dataModel, string firstSearch, string firstName, string seccondSearch, string seccondName)
        {
            // Works like WriteMppNodes with two searches, one copy per MPP node, plus a DC-branch
            // rename per inverter.
            XmlNode xmlNode = GetParentNode(doc, firstSearch, firstName);
            XmlNode xmlNode2 = xmlNode.CloneNode(deep: true);
            XmlNode xmlNode3 = doc.SelectNodes("PVPInSim")[0];
            xmlNode3.RemoveChild(xmlNode);
            int num = 0;
            foreach (WRVerschaltungsknoten wRVerschaltungsknotenList in dataModel.Verschaltung.WRVerschaltungsknotenList)
            {
                string text = "i" + num;
                int num2 = 0;
                foreach (MppVerschaltungsknoten mppVerschaltungsknotenList in wRVerschaltungsknotenList.MppVerschaltungsknotenList)
                {
                    string text2 = "i" + num + "_" + num2;
                    XmlNode newChild = xmlNode2.CloneNode(deep: true);
                    XmlNode xmlNode4 = GetFirstNode(newChild, firstSearch, firstName);
                    // The element-name fragment is replaced first, e.g. inverter 1 turns it into
                    // "MpptDCBranchInv_i1". Then "0_3e5" becomes the per-MPP name, e.g. "i1_0".
                    // Name only gets the second replacement.
                    xmlNode4.Attributes["NumValueRolled"].Value = xmlNode4.Attributes["NumValueRolled"].Value.Replace("PVPInSim_InverterDCBranch", "MpptDCBranchInv_" + text);
                    xmlNode4.Attributes["NumValueRolled"].Value = xmlNode4.Attributes["NumValueRolled"].Value.Replace("0_3e5", text2);
                    xmlNode4.Attributes["Name"].Value = xmlNode4.Attributes["Name"].Value.Replace("0_3e5", text2);
                    XmlNode xmlNode5 = GetFirstNode(newChild, seccondSearch, seccondName);
                    xmlNode5.Attributes["NumValueRolled"].Value = xmlNode5.Attributes["NumValueRolled"].Value.Replace("PVPInSim_InverterDCBranch", "MpptDCBranchInv_" + text);
                    xmlNode5.Attributes["NumValueRolled"].Value = xmlNode5.Attributes["NumValueRolled"].Value.Replace("0_3e5", text2);
                    xmlNode5.Attributes["Name"].Value = xmlNode5.Attributes["Name"].Value.Replace("0_3e5", text2);
                    xmlNode3.AppendChild(newChild);
                    num2++;
                }
                num++;
            }
        }

        /// <summary>
        /// Erstellt aus einer Zahlenliste einen String, in welchem die einzelnen Elemente
        /// durch ein Leerzeichen voneinander getrennt sind.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string FormatDoubleArray(IEnumerable<double> input)
        {
            // Each value is formatted with the invariant culture, so [1.5, 2] becomes "1.5 2".
            StringBuilder stringBuilder = new StringBuilder();
            foreach (double item in input)
            {
                stringBuilder.Append(item.ToString((IFormatProvider)CultureInfo.InvariantCulture) + " ");
            }
            // Only the trailing space is dropped; an empty input gives an empty string.
            if (stringBuilder.Length > 0)
            {
                stringBuilder = stringBuilder.Remove(stringBuilder.Length - 1, 1);
            }
            return stringBuilder.ToString();
        }

        private string FormatDoubleArray(double input)
        {
            // Repeats one value twelve times, e.g. 0.2 becomes "0.2 0.2 … 0.2" with twelve
            // entries.
            double[] array = new double[12];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = input;
            }
            return FormatDoubleArray(array);
        }

        /// <summary>
        /// Returns the first element in the document with that name, or null if there is none;
        /// callers that use the result right away throw on null.
        /// </summary>
        private XmlNode GetFirstNode(XmlDocument doc, string firstSearch)
        {
            return GetNodeList(doc, firstSearch)[0];
        }

        /// <summary>
        /// Same query as GetFirstNode(XmlDocument, string).
        /// </summary>
        private XmlNode SelectFirstNode(XmlDocument doc, string v)
        {
            return SelectNodes(doc, v)[0];
        }

        /// <summary>
        /// The leading // searches from the root of the tree that holds node. For a node in the
        /// document this is the whole document, not just node's subtree.
        /// </summary>
        private XmlNode GetFirstNode(XmlNode node, string firstSearch)
        {
            // The name is placed inside a quoted XPath literal, so a value containing a single
            // quote makes the expression invalid.
            return node.SelectNodes("//*[name() = '" + firstSearch + "']")[0];
        }
        private XmlNodeList GetNodeList(XmlDocument doc, string firstSearch)
        {
            return doc.SelectNodes("//*[name() = '" + firstSearch + "']");
        }
        /// <summary>
        /// Same query as GetFirstNode(XmlNode, string); GetNode below is identical too.
        /// </summary>
        private XmlNode SelectNode(XmlNode node, string v)
        {
            return node.SelectNodes("//*[name() = '" + v + "']")[0];
        }
        private XmlNode GetNode(XmlNode node, string v)
        {
            return node.SelectNodes("//*[name() = '" + v + "']")[0];
        }

        /// <summary>
        /// Returns every element with that name, searched from the root of node's tree, not only
        /// below node.
        /// </summary>
        private XmlNodeList SelectNodes(XmlNode node, string v)
        {
            return node.SelectNodes("//*[name() = '" + v + "']");
        }
        private XmlNodeList SelectNodes(XmlDocument doc, string v)
        {
            return doc.SelectNodes("//*[name() = '" + v + "']");
        }
        /// <summary>
        /// Includes text and comment nodes as well as elements; those nodes have no Attributes
        /// collection.
        /// </summary>
        private XmlNodeList ChildNodes(XmlNode node)
        {
            return node.SelectNodes("child::node()");
        }

        /// <summary>
        /// Element children only.
        /// </summary>
        private XmlNodeList ChildNodesWithoutText(XmlNode node)
        {
            return node.SelectNodes("child::*");
        }
        /// <summary>
        /// Finds the first element whose Name attribute equals seccondSearch at any depth below an
        /// element named firstSearch, and returns its parent.
        /// </summary>
        private XmlNode GetParentNode(XmlDocument doc, string firstSearch, string seccondSearch)
        {
            return doc.SelectNodes("//*[name() = '" + firstSearch + "']//*[@Name = '" + seccondSearch + "']")[0].ParentNode;
        }
        /// <summary>
        /// Same search as GetParentNode but returns the matched element itself.
        /// </summary>
        private XmlNode GetFirstNode(XmlDocument doc, string firstSearch, string seccondSearch)
        {
            return doc.SelectNodes("//*[name() = '" + firstSearch + "']//*[@Name = '" + seccondSearch + "']")[0];
        }
        /// <summary>
        /// Unlike the document overload, both conditions apply to one element, so it must have the
        /// element name firstSearch and the Name attribute seccondSearch.
        /// </summary>
        private XmlNode GetFirstNode(XmlNode doc, string firstSearch, string seccondSearch)
        {
            return doc.SelectNodes("//*[name() = '" + firstSearch + "'][@Name = '" + seccondSearch + "']")[0];
        }
        #endregion
    }
}
