/*
 * Rebuilds product, tariff and electric car entities from an XML export in which each record is a
 * direct child element named after its type, with related records stored as sibling elements under
 * the same parent. The public ...FromXML methods first build the main object through a per-type
 * helper, then attach its Company through SetCompany, and finally fill in lookup objects and child
 * collections from the siblings. Every lookup goes through GetObjectFromXML and
 * DeserializeElement, which runs a DataContractSerializer and then patches empty Guid keys from a
 * nested property-value element. TariffFromXml also decodes demand-tariff data in one of two
 * encodings and groups range values under tariff concepts by their position in the document. The
 * class keeps no state, so calls need no particular order.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.PV.DB.Infrastructure;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;


namespace QuareTix.PV.DB
{
    public class DBEntitySerializer : IDisposable
    {
        /// <summary>
        /// Takes the first direct child named "Company" and deserializes it; if there is no such
        /// child the result is null.
        /// </summary>
        public Company CompanyFromXml(XElement parentXML)
        {
            var companyXml = parentXML.Elements().FirstOrDefault(x => x.Name.LocalName.Equals(typeof(Company).Name));
            var company = DeserializeElement<Company>(companyXml);
            return company;
        }
        public Products_Generator GeneratorFromXml(XElement parentXML)
        {
            // The generator itself comes from the Products_Generator child, and its
            // fuel-consumption records are appended from every GeneratorFuelConsumptions sibling.
            var gene = GetObjectFromXML<Products_Generator>(parentXML);
            var fc = parentXML.Elements().Where(x => x.Name.LocalName.Equals(typeof(GeneratorFuelConsumptions).Name)).Select(x=>x);
            foreach (var fcXml in fc)
            {
                var genefc = DeserializeElement<GeneratorFuelConsumptions>(fcXml);
                gene.GeneratorFuelConsumptions.Add(genefc);
            }            
            var fuelID = parentXML.Elements().Where(x => x.Name.LocalName.Equals(typeof(Fuels).Name)).Select(x => x);
            // Each Fuels sibling overwrites FuelID, so when several are present the ID of the last
            // one in document order is kept.
            foreach (var fIDXml in fuelID)
            {
                var f = DeserializeElement<Fuels>(fIDXml);                
                gene.FuelID = f.ID;
            }
            return gene;
        }
        /// <summary>
        /// Matches the first direct child whose local name equals the simple CLR type name, so T =
        /// Tariff looks for an element named "Tariff" in any namespace; with no match,
        /// DeserializeElement receives null and default(T) is returned.
        /// </summary>
        public T GetObjectFromXML<T>(XElement xmlElement)
        {
            string elementName = typeof(T).Name;
            var editingElement = xmlElement.Elements().FirstOrDefault(x => x.Name.LocalName.Equals(elementName));
            return DeserializeElement<T>(editingElement);
        }
        public Products_PVBattery PVBatteryFromXml(XElement parentXml)
        {
            var productPVBattery = GetObjectFromXML<Products_PVBattery>(parentXml);
            // A new set replaces whatever capacity/current points the deserializer produced, so
            // only the sibling BatterieCapacityCurrentPoints elements end up in the result.
            productPVBattery.BatterieCapacityCurrentPoints = new HashSet<BatterieCapacityCurrentPoints>();
            var PVBatterieCapaCurPoints = parentXml.Elements().Where(x => x.Name.LocalName
                .Equals(typeof(BatterieCapacityCurrentPoints).Name)).Select(x => x);
            foreach (var PVBatCurPoint in PVBatterieCapaCurPoints)
            {
                var BatCap = DeserializeElement<BatterieCapacityCurrentPoints>(PVBatCurPoint);
                productPVBattery.BatterieCapacityCurrentPoints.Add(BatCap);
            }
            // When this lookup object was not deserialized, the scalar FenceConstruction ID is
            // taken from the BatteryFenceConstructions sibling. If that sibling is missing,
            // DeserializeElement returns null and reading .ID throws.
            if (productPVBattery.BatteryConstructions == null)
            {
                var BatteryFenceConstruction = parentXml.Elements().Where(x => x.Name.LocalName
                    .Equals(typeof(BatteryFenceConstructions).Name)).Select(x => x).FirstOrDefault();
                productPVBattery.FenceConstruction = DeserializeElement<BatteryFenceConstructions>(BatteryFenceConstruction).ID;
            }

            // IF NULL >> REPARIEREN
            if (productPVBattery.BatteryApplications == null)
            {
                var BatteryApplicationsXml = parentXml.Elements().Where(x => x.Name.LocalName
             .Equals(typeof(BatteryApplications).Name)).Select(x => x).FirstOrDefault();
                productPVBattery.Application = DeserializeElement<BatteryApplications>(BatteryApplicationsXml).ID;
            }
            // IF NULL >> REPARIEREN
            if (productPVBattery.BatteryTypes == null)
            {
                var BatteryTypesXml = parentXml.Elements().Where(x => x.Name.LocalName
             .Equals(typeof(BatteryTypes).Name)).Select(x => x).FirstOrDefault();
                productPVBattery.BatteryType = DeserializeElement<BatteryTypes>(BatteryTypesXml).ID;
            }
            // IF NULL >> REPARIEREN
            if (productPVBattery.BatteryConstructions == null)
            {
                var BatteryConstructionsXml = parentXml.Elements().Where(x => x.Name.LocalName
            .Equals(typeof(BatteryConstructions).Name)).Select(x => x).FirstOrDefault();
                productPVBattery.Construction =
                    DeserializeElement<BatteryConstructions>(BatteryConstructionsXml).ID;
            }
            // IF NULL >> REPARIEREN
            if (productPVBattery.BatteryNorms == null)
            {
                var BatteryNormsXml = parentXml.Elements().Where(x => x.Name.LocalName
                  .Equals(typeof(BatteryNorms).Name)).Select(x => x).FirstOrDefault();
                productPVBattery.Norm =  DeserializeElement<BatteryNorms>(BatteryNormsXml).ID;
            }


            return productPVBattery;
        }
        public Products_PVInvBidirectional PVInvBidirectionalFromXml(XElement parentXML)
        {
            var pvInvBi = GetObjectFromXML<Products_PVInvBidirectional>(parentXML);

            // Efficiency points are matched by a literal element name, not by the type name, and
            // are appended to the collection as it came out of deserialization.
            var efficiencyPoints = parentXML.Elements().Where(x => x.Name.LocalName
                .Equals("InvBiDirectEfficiencyPoints")).Select(x => x);
            foreach (var e in efficiencyPoints)
            {
                var ep = DeserializeElement<InvBiDirectEfficiencyPoints>(e);
                pvInvBi.InvBiDirectEfficiencyPoints.Add(ep);
            }
            return pvInvBi;
        }
        public Products_PVInvGridConn PVInvGridConnFromXml(XElement parentXML)
        {
            var pvInvGrid = GetObjectFromXML<Products_PVInvGridConn>(parentXML);

            var xml = parentXML.Elements().Where(x => x.Name.LocalName
                .Equals(typeof(InvMPP).Name)).Select(x => x);
            // The inverter's MPP list is replaced rather than extended, so any MPP entries
            // produced by the deserializer are discarded in favour of the sibling InvMPP elements.
            pvInvGrid.InvMPP = new List<InvMPP>();
            foreach (var MPPxml in xml)
            {
                var inv = DeserializeElement<InvMPP>(MPPxml);
                pvInvGrid.InvMPP.Add(inv);
            }

            var points = parentXML.Elements().Where(x => x.Name.LocalName
                .Equals("InvEfficiencyPoint")).Select(x => x);
            // Efficiency points are likewise rebuilt from scratch, from siblings named
            // "InvEfficiencyPoint".
            pvInvGrid.InvEfficiencyPoints = new List<InvEfficiencyPoint>();
            foreach (var pointxml in points)
            {
                var inv = DeserializeElement<InvEfficiencyPoint>(pointxml);
                pvInvGrid.InvEfficiencyPoints.Add(inv);
            }


            return pvInvGrid;
        }
        public Products_Generator Products_GeneratorFromXML(XElement parentXML)
        {
            Products_Generator product = GeneratorFromXml(parentXML);


            SetCompany(product, parentXML);

            // FuelID was already set from the Fuels siblings; here the navigation object is
            // assigned from the first Fuels element, which can differ from the last one that set
            // FuelID.
            product.Fuels = GetObjectFromXML<Fuels>(parentXML);
            return product;
        }
        public Products_PVBattery Products_PVBatterieFromXML(XElement parentXML)
        {
            Products_PVBattery product = PVBatteryFromXml(parentXML);

            SetCompany(product, parentXML);
            // The lookup objects are assigned unconditionally, and the scalar keys below are then
            // copied from them. As a result the IDs read in PVBatteryFromXml are overwritten, and
            // a missing lookup element makes the .ID read throw.
            product.BatteryApplications = GetObjectFromXML<BatteryApplications>(parentXML);
            product.BatteryConstructions = GetObjectFromXML<BatteryConstructions>(parentXML);
            product.BatteryFenceConstructions = GetObjectFromXML<BatteryFenceConstructions>(parentXML);
            product.BatteryNorms = GetObjectFromXML<BatteryNorms>(parentXML);
            product.BatteryTypes = GetObjectFromXML<BatteryTypes>(parentXML);


            product.BatteryType = product.BatteryTypes.ID;
            product.Construction = product.BatteryConstructions.ID;
            product.Application = product.BatteryApplications.ID;
            product.FenceConstruction = product.BatteryFenceConstructions.ID;
            product.Norm = product.BatteryNorms.ID;


            return product;
        }
        public Products_PVInvBidirectional Products_PVInvBidirectionalFromXML(XElement parentXML)
        {
            Products_PVInvBidirectional product = PVInvBidirectionalFromXml(parentXML);
            SetCompany(product, parentXML);

            return product;
        }
        public Products_PVInvGridConn Products_PVInvGridConnFromXML(XElement parentXML)
        {
            Products_PVInvGridConn product = PVInvGridConnFromXml(parentXML);
            SetCompany(product, parentXML);

            return product;

        }
        public Products_PVModule Products_PVModuleFromXML(XElement parentXML)
        {
            Products_PVModule products_PVModule = GetObjectFromXML<Products_PVModule>(parentXML);
            SetCompany(products_PVModule, parentXML);
            // GetObjectFromXML returns null without throwing when the element is absent, so this
            // catch only handles failures while deserializing an existing PV_CellType element.
            try
            {
                
                products_PVModule.PV_CellType = GetObjectFromXML<PV_CellType>(parentXML);




            }
            catch (Exception)
            {
                // Fallback path: reads the cell type key from the nested
                // tbl_Products/tbl_Products/PropertyValues/Value chain under PV_CellTypeID and
                // parses it as a Guid. If that element is missing or holds no valid Guid, the
                // exception leaves this method.
                var stringPvCelPtype = GetPropertyValueElement(parentXML.Elements()
                .FirstOrDefault(x => x.Name.LocalName == "PV_CellTypeID"));

                var pvCelGuid = new Guid(stringPvCelPtype.Value);
                products_PVModule.PV_CellTypeID = pvCelGuid;
            }
            return products_PVModule;
        }
        public Products_PowerOptimizer Products_PowerOptimizerFromXML(XElement parentXML)
        {
            Products_PowerOptimizer product = GetObjectFromXML<Products_PowerOptimizer>(parentXML);
            SetCompany(product, parentXML);

            return product;



        }
        public Products_PVBatterieSystem PvBatterySystemFromXml(XElement parentXml)


        {
            var batterieSystem = GetObjectFromXML<Products_PVBatterieSystem>(parentXml);       


            // The battery is parsed with the Products_PVBatteries child as its parent, so that
            // child must itself contain the Products_PVBattery element, its Company and all
            // battery lookup elements.
            var edititngElement = parentXml.Elements().Where(x => x.Name.LocalName.Equals("Products_PVBatteries"))
                .Select(x => x).FirstOrDefault();
            batterieSystem.Products_PVBatteries = Products_PVBatterieFromXML(edititngElement);


            SetCompany(batterieSystem, parentXml);
            return batterieSystem;
        }

        public CarAndStation ElectricCarFromXml(XElement carXml)
        {
            // Null-conditional access lets a car element without BatterieLadeHardwareLadeArt/Value
            // pass through unchanged.
            var bDLade = carXml?.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("BatterieLadeHardwareLadeArt"))
                ?.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("Value"));
            // Legacy value translation: setting Value edits the caller's XML tree in place before
            // deserialization, so the enum name from LadeTechnik.AcTyp1 is what
            // DataContractSerializer reads.
            if (bDLade?.Value == "MonophaseAC_230")
            {
                bDLade.Value = LadeTechnik.AcTyp1.ToString();
            }

            var car = GetObjectFromXML<CarAndStation>(carXml);
            return car;
        }
        /// <summary>
        /// Rebuilds the tree with local names only. Attributes are not copied; a leaf keeps its
        /// text value, and an element with children keeps only its child elements. For example,
        /// &lt;a:HtNt&gt;&lt;a:X&gt;5&lt;/a:X&gt;&lt;/a:HtNt&gt; becomes
        /// &lt;HtNt&gt;&lt;X&gt;5&lt;/X&gt;&lt;/HtNt&gt;.
        /// </summary>
        internal static XElement StripNamespaces(XElement root)
        {
            XElement strippedRoot = new XElement(root.Name.LocalName, root.HasElements ?
            root.Elements().Select(el => StripNamespaces(el))
            : (object)root.Value);
            return strippedRoot;
        }
        public Tariff TariffFromXml(XElement parentXML)
        {

            Tariff tf = GetObjectFromXML<Tariff>(parentXML);
            tf.State = GetObjectFromXML<State>(parentXML);
            tf.UtilityCompany = GetObjectFromXML<UtilityCompany>(parentXML);

            // Every Country sibling is collected once here and is later matched by ID for the
            // tariff, its state and its utility company.
            var countriesXml = parentXML.Elements()
                .Where(x => x.Name.LocalName.Equals(typeof(Country).Name)).Select(x => x);
            var countries = new List<Country>();
            foreach (var countryXml in countriesXml)
            {
                countries.Add(DeserializeElement<Country>(countryXml));
            }

            // Demand data is stored in one of two forms inside the Tariff element: a base64 CDATA
            // child holding JSON, or an HtNt child holding XML. Any exception in either path is
            // logged and swallowed. Because tf.HtNt is assigned only at the end of each path, a
            // failure leaves it as it came from the Tariff element.
            if (tf.IsDemandTariff == true)
            {
                try
                {

                    var demndElem = parentXML.Elements().
                    FirstOrDefault(xx => xx.Name.LocalName.Equals(typeof(Tariff).Name));
                    // Elements("CDATA") and Elements("HtNt") use names without a namespace, so
                    // they only match children that are not in a namespace.
                    var innerElement = demndElem?.Elements("CDATA").FirstOrDefault();
                    if (innerElement != null)
                    {
                        // The CDATA text is base64-decoded, read as UTF-8, stripped of NUL
                        // characters and of the listed namespace declarations, and the remainder
                        // is parsed as JSON into HtNt.
                        var doc = Convert.FromBase64String(innerElement.Value);
                        string cdataXmlString = Encoding.UTF8.GetString(doc);
                        string result = string.Join("", cdataXmlString.Split(new[] { '\0' }));
                        result = result.Replace("xmlns=\"http://schemas.datacontract.org/2004/07/ALSAVEX.STG.HTNT.Core.Contracts.ClientControl\"", "");
                        result = result.Replace("xmlns=\"http://schemas.datacontract.org/2004/07/ALSAVEX.STG.HTNT.Core.Contracts.SharedObjects\"", "");
                        result = result.Replace("xmlns=\"http://schemas.datacontract.org/2004/07/ClientInterface\"", "");
                        result = result.Replace("xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"", "");
                        result = result.Replace("xmlns=\"http://alsavex.welnefen-consulting.de/DemandTariff\"", "");
                        result = result.Replace("xmlns=\"http://alsavex.welnefen-consulting.de/Demand\"", "");
                        tf.HtNt = JsonConvert.DeserializeObject<HtNt>(result);
                    }
                    else
                    {
                        var demndVal = demndElem?.Elements("HtNt").FirstOrDefault();
                        if (demndVal != null)
                        {
                            // Namespaces are removed first so that DeserializeElement and the
                            // unqualified Elements(...) lookups below match the child element
                            // names.
                            demndVal = StripNamespaces(demndVal);
                            var strippedNamespaces = DeserializeElement<HtNt>(demndVal);

                            if (strippedNamespaces != null)
                            {
                                // The deserialized ranges are replaced by a hand-built list. Each
                                // EnergyTariffRangeValuesList gets its ProductionTariffRangeValues
                                // read one by one with XmlSerializer.
                                strippedNamespaces.EnergyTariffRanges = new List<EnergyTariffRangeValuesList>();
                                foreach (var rangeValuesLists in demndVal.Elements("EnergyTariffRanges").Elements("EnergyTariffRangeValuesList"))
                                {
                                    var productionRange = new EnergyTariffRangeValuesList(0);
                                    foreach (var tariffRangeValuesXml in rangeValuesLists.Elements("RangeValues").Elements("ProductionTariffRangeValues"))
                                    {
                                        var stringReaderx = new System.IO.StringReader(tariffRangeValuesXml.ToString());
                                        var testPRoduction = (ProductionTariffRangeValues)new XmlSerializer(typeof(ProductionTariffRangeValues)).Deserialize(stringReaderx);
                                        productionRange.RangeValues.Add(testPRoduction);
                                    }

                                    // The XmlDocument's FirstChild is the
                                    // EnergyTariffRangeValuesList element itself. If it has an
                                    // EveningTime child, that child's text becomes Tarifname;
                                    // otherwise Tarifname keeps its value.
                                    var xmlNodeList = ToXmlNode(rangeValuesLists);
                                    var xmlNode = xmlNodeList.FirstChild;
                                    productionRange.Tarifname = GetElementIfExist(productionRange.Tarifname,
                                        xmlNode, "EveningTime");
                                    strippedNamespaces.EnergyTariffRanges.Add(productionRange);
                                }



                                var tariffZoneXml = demndVal.Elements("TarriffZoneDefList");
                                if (tariffZoneXml != null && tariffZoneXml.Count() > 0)
                                {
                                    // Enumerating the XmlDocument yields its root
                                    // TarriffZoneDefList element. Each child of that element
                                    // becomes one int[] row built from its own children, so two
                                    // rows of three values add two arrays of length 3.
                                    foreach (var x in ToXmlNode(tariffZoneXml.FirstOrDefault()))
                                    {

                                        foreach (var y in ((System.Xml.XmlNode)x).ChildNodes)
                                        {
                                            var Zones = new List<int>();
                                            foreach (var z in ((System.Xml.XmlNode)y).ChildNodes)
                                            {
                                                Zones.Add(((System.Xml.XmlNode)z).InnerText.ToInt());
                                            }
                                            strippedNamespaces.TarriffZoneDefList.Add(Zones.ToArray());
                                        }
                                    }
                                }

                                var weekdays = demndVal.Elements("Weekdays");
                                if (weekdays != null && weekdays.Count() > 0)
                                {
                                    var dayList = new List<string>();
                                    var weekdaysxml = demndVal.Elements("Weekdays").FirstOrDefault();
                                    var x = ToXmlNode(weekdaysxml);

                                    // Enumerating the document yields only the root Weekdays
                                    // element, so dayList receives its concatenated InnerText as a
                                    // single entry.
                                    foreach (var line in x)
                                    {
                                        dayList.Add(((System.Xml.XmlNode)line).InnerText);

                                    }

                                    // A single entry is split into one string per character, so
                                    // the text "12345" becomes five entries "1" to "5".
                                    if (dayList.Count == 1)
                                    {
                                        var charlist = dayList[0].ToCharArray();
                                        dayList.Clear();
                                        foreach (var c in charlist)
                                        {
                                            dayList.Add(c.ToString());
                                        }

                                    }

                                    strippedNamespaces.WochenTage = dayList.ToArray();
                                }
                                tf.HtNt = strippedNamespaces;

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AlsavexLoggingConfiguration.GetLogger<DBEntitySerializer>().Error("failed loading htnt",ex);
                }

            }
            // Countries are resolved by ID; a missing match leaves null. A null State or
            // UtilityCompany, from a missing element, makes these assignments throw.
            tf.Country = countries.FirstOrDefault(c => c.ID.Equals(tf.CountryID));
            tf.State.Country = countries.FirstOrDefault(c => c.ID.Equals(tf.State.CountryID));
            tf.UtilityCompany.Country = countries.FirstOrDefault(c => c.ID.Equals(tf.UtilityCompany.CountryID));

            //Tariff concepts
            var TfHiXml = parentXML.Elements().
                Where(x => x.Name.LocalName.Equals(typeof(TariffConcept).Name)).Select(x => x);
            // Maps range-value ID to concept ID for range values that carry no ConceptID of their
            // own, based on where they sit in the document.
            var tcIDs = new Dictionary<Guid, Guid>();
            try
            {
                foreach (var kvpXml in TfHiXml)
                {
                    var tc = DeserializeElement<TariffConcept>(kvpXml);
                    tf.TariffConcepts.Add(tc);

                    //collect all rangevalues until next Tarif concept begin

                    foreach (var rangeValueXML in kvpXml.ElementsAfterSelf())
                    {
                        if (!rangeValueXML.Name.LocalName.Equals(typeof(TariffRangeValue).Name))
                        {
                            break;
                        }
                        var rangeValue = DeserializeElement<TariffRangeValue>(rangeValueXML);
                        if (!rangeValue.ConceptID.HasValue && !tcIDs.ContainsKey(rangeValue.ID))
                        {
                            tcIDs.Add(rangeValue.ID, tc.ID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AlsavexLoggingConfiguration.GetLogger<DBEntitySerializer>().Error("", ex);
            }
            //Tariff concepts

            //all rangevalues
            var tariffRanges = parentXML.Elements()
                .Where(x => x.Name.LocalName.Equals(typeof(TariffRangeValue).Name)).Select(x => x);

            // All TariffRangeValue siblings are deserialized a second time and attached to their
            // concept. When no mapping exists, TryGetValue leaves Guid.Empty, and a concept ID
            // that matches no concept makes FirstOrDefault return null, so the Add throws outside
            // any catch.
            foreach (var rangeValue in tariffRanges)
            {
                var trv = DeserializeElement<TariffRangeValue>(rangeValue);
                if (!trv.ConceptID.HasValue)
                {
                    Guid conceptGuid = Guid.Empty;

                    tcIDs.TryGetValue(trv.ID, out conceptGuid);
                    trv.ConceptID = conceptGuid;
                }
                tf.TariffConcepts.FirstOrDefault(t => t.ID.Equals(trv.ConceptID)).TariffRangeValues.Add(trv);
            }
            //allrangvalues

            return tf;
        }
        /// <summary>
        /// Looks for a direct child by local name, so namespaces are ignored. It returns that
        /// child's InnerText when the child exists and otherwise returns str unchanged.
        /// </summary>
        private static string GetElementIfExist(string str, System.Xml.XmlNode xmlRoot, string rootStr)
        {
            if (xmlRoot.SelectSingleNode("*[local-name()='" + rootStr + "']") != null){ 
                return xmlRoot
           .SelectSingleNode("*[local-name()='" + rootStr + "']")
           ?.InnerText;
            }
            else
            {
                return str;
            }

        }

        /// <summary>
        /// Copies the XElement into a new XmlDocument, which is returned as the node. Callers
        /// enumerate the document's children or use FirstChild to reach the copied element.
        /// </summary>
        public static System.Xml.XmlNode ToXmlNode(XElement element)
        {
            using (var xmlReader = element.CreateReader())
            {
                var doc = new System.Xml.XmlDocument();
                doc.Load(xmlReader);
                return doc;

            }
        }
        /// <summary>
        /// Requires a Company child of the parent. Without one, comp is null and reading comp.ID
        /// throws.
        /// </summary>
        private void SetCompany(Product product, XElement parentXML)
        {
            var comp = CompanyFromXml(parentXML);
            product.Company = comp;
            product.CompanyID = comp.ID;
        }
        private T DeserializeElement<T>(XElement element)
        {
            if (element == null)
            {
                return default;
            }
            T result;
            // XmlConvertReader wraps the element's reader before DataContractSerializer reads it.
            // The checks below then fill Guid keys that came out empty.
            result = (T)new DataContractSerializer(typeof(T)).ReadObject(new XmlConvertReader(element.CreateReader()));


            // An empty CompanyID is read from the nested property-value element under CompanyID
            // and parsed as a Guid. A missing path element or an invalid Guid throws.
            if (result is Product product && product.CompanyID == Guid.Empty)
            {
                XElement companyValue = GetPropertyValueElement(element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("CompanyID")));
                (result as Product).CompanyID = new Guid(companyValue.Value);
            }


            if (result is InvMPP inverter && inverter.ProductID == Guid.Empty)
            {
                XElement el = GetPropertyValueElement(element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("ProductID")));
                var guid = new Guid(el.Value);
                (result as InvMPP).ProductID = guid;
            }


            // For PV modules, the cell type key goes into both PV_CellTypeID and CellType, and
            // ProductTypeID is set to a fixed default product type.
            if (result is Products_PVModule module && module.PV_CellTypeID == Guid.Empty)
            {
                XElement el = GetPropertyValueElement(element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("PV_CellTypeID")));
                (result as Products_PVModule).PV_CellTypeID = new Guid(el.Value);
                (result as Products_PVModule).CellType = new Guid(el.Value);
                (result as Products_PVModule).ProductTypeID = DefaultGuids.PvModule_ausDBProductTypeInfo;
            }         

            return result;
        }

        /// <summary>
        /// Follows element / tbl_Products / tbl_Products / PropertyValues / Value by local name and
        /// takes the first match at each level. If any level is missing, the next .Elements() call
        /// on null throws NullReferenceException.
        /// </summary>
        private static XElement GetPropertyValueElement(XElement element)
        {
            return element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("tbl_Products")).Elements().FirstOrDefault(x => x.Name.LocalName.Equals("tbl_Products")).Elements().FirstOrDefault(x => x.Name.LocalName.Equals("PropertyValues")).Elements().FirstOrDefault(x => x.Name.LocalName.Equals("Value"));
        }

        /// <summary>
        /// The class holds no fields or resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Tag names for each supported entity kind. The parsers in this class do not use them;
        /// they locate elements by type names and by literal strings.
        /// </summary>
        public const string TagPowerOptimizer = "PowerOptimizer";
        public const string TagBatterySystem = "PVBatterySystem";
        public const string TagBattery = "PVBattery";
        public const string TagInverterOffGrid = "PVInvBidirectional";
        public const string TagGenerator = "Generator";
        public const string TagTarif = "Tarif";
        public const string TagInverter = "PVInvGridConn";
        public const string TagPvModule = "PVModule";
        public const string TagElectricCar = "ElectricCar";
    }
}
