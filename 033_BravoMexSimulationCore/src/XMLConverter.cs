/*
 * Converts between a simulation plant held in memory and its XML form, and fingerprints a plant as
 * an MD5 hex string. Reading validates the document, builds the simulation and time settings, then
 * creates each component with its parameters, state variables, ports and sub-components. Only
 * after that does it wire connections, finding ports through component names. Writing mirrors that
 * layout under a PVSimuGUI root marked version 2.0: components come first, then one Connection
 * element per shared connection gathered from the ports. The hash walks the same plant data in a
 * fixed order and nests per-component and per-sub-component digests into the plant digest.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;

namespace BravoMex.Simulation.Core
{    
    public class XMLConverter
    {
        #region XML2Plant

        public Plant XML2Plant(XmlDocument xmlSystem)
        {
            XMLValidator validator = new XMLValidator();
            // Validation runs before any node is read, so the lookups below can index the first
            // match of each required element directly.
            validator.ValidateDocument(xmlSystem);            

            // The plant is built around its simulation information first, because component
            // creation below is handed plant.Info.
            Plant plant = new Plant(ConvertXMLSimulationInformation(xmlSystem.DocumentElement.SelectNodes("SimulationInformation")[0]));

            // The [0] indexer of an XmlNodeList yields null when nothing matched, so a document
            // without ComponentNode fails on the next SelectNodes call.
            XmlNode componentNode = xmlSystem.DocumentElement.SelectNodes("ComponentNode")[0];

            // Convert Components
            ConvertXMLComponents(plant, componentNode.SelectNodes("Component"));

            // Convert Connections            
            ConvertXMLConnections(plant, componentNode.SelectNodes("Connection"));

            return plant;
        }

        /// <summary>
        /// Reads logging flags and the time settings, then picks the TimeController constructor
        /// that matches which optional step and report elements are present.
        /// </summary>
        private SimulationInfo ConvertXMLSimulationInformation(XmlNode siNode)
        {
            // The logging flags keep their default values when there is no LoggingInfo/logThis
            // element.
            SimulationLoggingInfo simLogInfo = new SimulationLoggingInfo();

            if (siNode.SelectNodes("LoggingInfo").Count > 0 && siNode.SelectNodes("LoggingInfo")[0].SelectNodes("logThis").Count > 0)
            {
                XmlNode logInfoNode = siNode.SelectNodes("LoggingInfo")[0].SelectNodes("logThis")[0];

                // logAllFields and logAllTimes are required once logThis exists: a missing
                // attribute makes the indexer return null and InnerText throws.
                simLogInfo.LogAllFields = Convert.ToBoolean(logInfoNode.Attributes["logAllFields"].InnerText);

                simLogInfo.LogAllTimes = Convert.ToBoolean(logInfoNode.Attributes["logAllTimes"].InnerText);

                try
                {
                    // A missing logToDisc attribute gives a null attribute, so InnerText throws
                    // NullReferenceException, which the catch turns into the default true.
                    simLogInfo.LogToDisc = Convert.ToBoolean(logInfoNode.Attributes["logToDisc"].InnerText);
                }
                catch (System.NullReferenceException)
                {
                    // option is not mendatory in v2
                    simLogInfo.LogToDisc = true;
                }
            }

            SimulationInfo info = new SimulationInfo(simLogInfo);

            // StartTime, StopTime and LogInterval are required, and InvariantCulture makes "0.5"
            // parse with a dot under any machine locale, matching how Plant2XML writes them.
            double startTime = Convert.ToDouble(siNode.SelectNodes("StartTime")[0].InnerText, CultureInfo.InvariantCulture);
            double stopTime = Convert.ToDouble(siNode.SelectNodes("StopTime")[0].InnerText, CultureInfo.InvariantCulture);            
            double logInterval = Convert.ToDouble(siNode.SelectNodes("LogInterval")[0].InnerText, CultureInfo.InvariantCulture);                        
            XmlNodeList ReportInterval = siNode.SelectNodes("ReportInterval");
            // A ReportInterval of 0.0 is treated the same as a missing element, so "0" in the file
            // selects the constructors without a report interval.
            double reportInterval = 0.0;
            if (ReportInterval != null && ReportInterval.Count != 0) {
                reportInterval = Convert.ToDouble(ReportInterval[0].InnerText, CultureInfo.InvariantCulture);
            }
            TimeController timeController = null;
            XmlNodeList minStepSize = siNode.SelectNodes("MinStepSize");
            XmlNodeList maxStepSize = siNode.SelectNodes("MaxStepSize");
            // MaxStepSize is only looked at when MinStepSize is present, so a file with only
            // MaxStepSize falls through to the constructors without step sizes.
            if ((minStepSize != null) && (maxStepSize != null) && (minStepSize.Count != 0))
            {
                double minStep = Convert.ToDouble(minStepSize[0].InnerText, CultureInfo.InvariantCulture);
                if (maxStepSize.Count != 0)
                {
                    double maxStep = Convert.ToDouble(maxStepSize[0].InnerText, CultureInfo.InvariantCulture);
                    // maxStep is first raised to minStep and then capped at logInterval: with min
                    // 0.1, max 0.05 and log interval 60 it becomes 0.1, and with max 120 it
                    // becomes 60.
                    if (maxStep < minStep) maxStep = minStep;
                    if (maxStep > logInterval) maxStep = logInterval;
                    if (reportInterval != 0.0)
                    {
                        timeController = new TimeController(startTime, stopTime, logInterval, minStep, maxStep, reportInterval);
                    }
                    else
                    {                        
                        timeController = new TimeController(startTime, stopTime, logInterval, minStep, maxStep);
                    }
                }
                else
                {
                    // With a minimum but no maximum step, the log interval is used as the maximum
                    // step: MinStepSize 0.01 and LogInterval 60 give steps between 0.01 and 60.
                    if (reportInterval != 0.0)
                    {
                        timeController = new TimeController(startTime, stopTime, logInterval, minStep, logInterval, reportInterval);
                    }
                    else
                    {
                        timeController = new TimeController(startTime, stopTime, logInterval, minStep, logInterval);
                    }
                }
            }
            else
            {
                if (reportInterval != 0.0)
                {
                    timeController = new TimeController(startTime, stopTime, logInterval, reportInterval);
                }
                else
                {
                    timeController = new TimeController(startTime, stopTime, logInterval);
                }
            }                       

            // The controller is attached after the SimulationInfo is built, so the info has no
            // time controller until this point.
            info.SetTimeControler(timeController);

            return info;
        }

        /// <summary>
        /// Each Component element needs name, class and namespace attributes. The created component
        /// is added to the plant before its children are applied, and children are looked up by
        /// name on that component.
        /// </summary>
        private void ConvertXMLComponents(Plant plant, XmlNodeList componentList)
        {
            foreach (XmlNode cl in componentList)
            {
                String nodeName = cl.Attributes["name"].InnerText;
                String nodeClass = cl.Attributes["class"].InnerText;
                String nodeNamespace = cl.Attributes["namespace"].InnerText;

                // A new factory is made per component element, so no factory state carries over
                // between components.
                ComponentFactory cFact = new ComponentFactory();
                Component c = cFact.CreateComponent(nodeName, nodeClass, nodeNamespace, plant.Info);
                plant.AddComponent(c);

                ConvertXMLParameters(c, cl.SelectNodes("Parameter"));
                ConvertXMLStateVariables(c, cl.SelectNodes("StateVariable"));
                ConvertXMLPorts(c, cl.SelectNodes("Port"));
                ConvertXMLSubComponents(c, cl.SelectNodes("SubComponent"));
            }
        }

        /// <summary>
        /// Parameter values travel as element text and are parsed by the parameter itself,
        /// mirroring AppendParameter, which writes ValueString as the text.
        /// </summary>
        private void ConvertXMLParameters(Component c, XmlNodeList paras)
        {
            foreach (XmlNode n in paras)
            {
                String name = n.Attributes["name"].InnerText;
                String value = n.InnerText;
                c.GetParameter(name).SetValueFromString(value);
            }
        }        

        private void ConvertXMLStateVariables(Component c, XmlNodeList sVariables)
        {
            foreach (XmlNode n in sVariables)
            {
                String name;
                String value;
                StateVariable sv;
                bool logThis;

                name = n.Attributes["name"].InnerText;               
                // The state variable must already exist on the component under this name; the XML
                // only adjusts it and never creates one.
                sv = c.GetStateVariable(name);

                // initialValue is optional, and leaving it out keeps whatever initial value the
                // component already has.
                if (n.Attributes["initialValue"] != null)
                {
                    value = n.Attributes["initialValue"].InnerText;
                    sv.SetInitalValueFromString(value);                                       
                }

                // logThis is required. Convert.ToBoolean accepts "true"/"false" in any letter case
                // and throws FormatException for other text.
                logThis = Convert.ToBoolean(n.Attributes["logThis"].InnerText, CultureInfo.InvariantCulture);
                sv.LogThis = logThis;                
            }
        }

        /// <summary>
        /// Ports only carry their logging flag here; links between ports come from the separate
        /// Connection elements.
        /// </summary>
        private void ConvertXMLPorts(Component c, XmlNodeList ports)
        {
            foreach (XmlNode n in ports)
            {
                String name = n.Attributes["name"].InnerText;
                Port port = c.GetPort(name);

                bool logThis = Convert.ToBoolean(n.Attributes["logThis"].InnerText, CultureInfo.InvariantCulture);
                port.LogThis = logThis;
            }
        }

        /// <summary>
        /// Each Connection element lists its ports. The first port creates the connection object,
        /// and every later port joins that same object.
        /// </summary>
        private void ConvertXMLConnections(Plant plant, XmlNodeList connectionList)
        {
            foreach (XmlNode cl in connectionList)
            {
                Connection connection = null;

                foreach (XmlNode port in cl.SelectNodes("Port"))
                {
                    // componentRef names the owning component. Ports of sub-components are also
                    // resolved on the component, because OrderConns writes the component's name
                    // for them.
                    Port p = plant.GetComponent(port.Attributes["componentRef"].InnerText).GetPort(port.Attributes["name"].InnerText);

                    if (connection == null)
                    {
                        // The first port in document order creates the connection, so that port's
                        // MakeConnection supplies the connection's Name.
                        connection = p.MakeConnection();
                    }
                    else
                    {
                        p.SetConnection(connection);
                        // FullName is rebuilt from the unchanged Name each time. With ports A, B,
                        // C it ends as Name + "_" + C's FullName, reflecting only the last port
                        // added.
                        string cFullName = connection.Name + "_" + p.FullName;
                        connection.FullName = cFullName;
                    }
                }

                // The initial value is applied after all ports have joined, so the whole
                // connection gets it.
                if (cl.Attributes["initialValue"] != null)
                {
                    connection.SetInitalValueFromString(cl.Attributes["initialValue"].InnerText);
                }

                plant.AddConnection(connection);
            }
        }

        /// <summary>
        /// Sub-components are created through the factory on their owning component, then get
        /// parameters, port flags and state variables in that order.
        /// </summary>
        private void ConvertXMLSubComponents(Component c, XmlNodeList subComponents)
        {
            foreach (XmlNode subComponent in subComponents)
            {
                String nodeType = subComponent.Attributes["type"].InnerText;
                String nodeName = subComponent.Attributes["name"].InnerText;

                // The sub-component is identified by its type and name attributes, the same pair
                // Plant2PlantNode writes.
                SubComponent sc = new ComponentFactory().CreateSubComponent(c, nodeName, nodeType);

                // Handle Parameters
                foreach (XmlNode parameter in subComponent.SelectNodes("Parameter"))
                {
                    String name = parameter.Attributes["name"].InnerText;
                    String value = parameter.InnerText;
                    Parameter param = sc.GetParameter(name);
                    param.SetValueFromString(value);
                }



                // Handle Ports
                foreach (XmlNode port in subComponent.SelectNodes("Port"))
                {
                    String name = port.Attributes["name"].InnerText;
                    Port p = sc.GetPort(name);
                    // Sub-component ports require logThis just as component ports do.
                    p.LogThis = Convert.ToBoolean(port.Attributes["logThis"].InnerText, CultureInfo.InvariantCulture);                    
                }

                // Handle State Variables
                foreach (XmlNode stateVariable in subComponent.SelectNodes("StateVariable"))
                {
                    string name = stateVariable.Attributes["name"].InnerText;
                    // State variable names may carry the sub-component name as a prefix: for
                    // sub-component "Inv", "Inv.Temp" is shortened to "Temp", while plain "Temp"
                    // is used as is.
                    if(name.StartsWith(nodeName + "."))
                    {
                        // Removing nodeName.Length + 1 characters drops the name and its dot:
                        // "Inv." is 4 characters, so "Inv.Temp" becomes "Temp".
                        name = name.Remove(0, nodeName.Length + 1);
                    }
                    StateVariable sv = sc.GetStateVariable(name);

                    sv.LogThis = Convert.ToBoolean(stateVariable.Attributes["logThis"].InnerText, CultureInfo.InvariantCulture);

                    if (stateVariable.Attributes["initialValue"] != null)
                    {
                        sv.SetInitalValueFromString(stateVariable.Attributes["initialValue"].InnerText);
                    }
                    
                }

            }// SubComponents
        }

        #endregion

        #region Plant2XML

        /// <summary>
        /// Builds the same document as the one-argument overload and saves it to the given path
        /// before returning it.
        /// </summary>
        public XmlDocument Plant2XML(Plant p, string filename)
        {
            XmlDocument doc = Plant2XML(p);
            doc.Save(filename);
            return doc;
        }

        /// <summary>
        /// Produces a 32-character lowercase hex MD5 of the plant's settings and contents. Strings
        /// are written back to back as UTF-16 bytes without separators, and each component and
        /// sub-component is hashed on its own stream first.
        /// </summary>
        public string PlantToHash(Plant p)
        {
            UnicodeEncoding encoding = new UnicodeEncoding();
            MemoryStream memS = new MemoryStream();

            // Numbers are formatted with InvariantCulture so the same plant gives the same bytes,
            // and therefore the same hash, under any locale.
            HashStringUnicode(memS, encoding, p.Info.StartTime.ToString(CultureInfo.InvariantCulture));
            HashStringUnicode(memS, encoding, p.Info.StopTime.ToString(CultureInfo.InvariantCulture));
            HashStringUnicode(memS, encoding, p.Info.LogInterval.ToString(CultureInfo.InvariantCulture));
            HashStringUnicode(memS, encoding, p.Info.MinStepSize.ToString(CultureInfo.InvariantCulture));
            HashStringUnicode(memS, encoding, p.Info.MaxStepSize.ToString(CultureInfo.InvariantCulture));
            var reportInterval = p.Info.GetReportIntervalString();
            // An empty report interval string adds nothing to the stream, so a plant without one
            // hashes as if the field did not exist.
            if(reportInterval != "") {
                HashStringUnicode(memS, encoding, reportInterval);
            }
            // These three flags use bool.ToString, which gives "True"/"False", unlike the
            // lowercase form used for state variables and ports below.
            HashStringUnicode(memS, encoding, p.Info.SimLoggingInfo.LogAllTimes.ToString(CultureInfo.InvariantCulture));
            HashStringUnicode(memS, encoding, p.Info.SimLoggingInfo.LogAllFields.ToString(CultureInfo.InvariantCulture));
            HashStringUnicode(memS, encoding, p.Info.SimLoggingInfo.LogToDisc.ToString(CultureInfo.InvariantCulture));

            foreach (Component comp in p.Components)
            {
                // Each component is hashed on its own stream, and only its 32-character digest
                // goes into the plant stream.
                MemoryStream memCS = new MemoryStream();
                HashStringUnicode(memCS, encoding, comp.Name);
                HashStringUnicode(memCS, encoding, comp.GetType().Namespace);
                HashStringUnicode(memCS, encoding, comp.GetType().Name);

                foreach (Parameter param in comp.Parameters)
                {
                    HashStringUnicode(memCS, encoding, param.Name);
                    HashStringUnicode(memCS, encoding, param.ValueString);
                }

                foreach (StateVariable sV in comp.StateVariablesOfComponent)
                {
                    HashStringUnicode(memCS, encoding, sV.Name);
                    // A null initial value is skipped rather than hashed, so only the name and
                    // flag of such a variable reach the stream.
                    string iV = sV.InitalValueAsString();
                    if (iV != null)
                    {
                        HashStringUnicode(memCS, encoding, iV);
                    }
                    // Lowercasing gives "true"/"false", the same text the XML writer puts into
                    // logThis attributes.
                    HashStringUnicode(memCS, encoding, sV.LogThis.ToString(CultureInfo.InvariantCulture).ToLower());
                }

                foreach (Port port in comp.PortsOfComponent)
                {
                    HashStringUnicode(memCS, encoding, port.Name);
                    HashStringUnicode(memCS, encoding, port.LogThis.ToString(CultureInfo.InvariantCulture).ToLower());
                }

                // Sub-components are hashed in the order parameters, state variables, ports,
                // whereas the XML writer emits ports before state variables. Changing this order
                // changes every hash.
                foreach (SubComponent subComp in comp.SubComponents)
                {
                    MemoryStream memSC = new MemoryStream();
                    HashStringUnicode(memSC, encoding, subComp.Type);
                    HashStringUnicode(memSC, encoding, subComp.Name);

                    foreach (Parameter param in subComp.Parameters)
                    {
                        HashStringUnicode(memSC, encoding, param.Name);
                        HashStringUnicode(memSC, encoding, param.ValueString);
                    }

                    foreach (StateVariable sV in subComp.StateVariables)
                    {
                        HashStringUnicode(memSC, encoding, sV.Name);
                        if (sV.InitalValueAsString() != null)
                        {
                            HashStringUnicode(memSC, encoding, sV.InitalValueAsString());
                        }
                        HashStringUnicode(memSC, encoding, sV.LogThis.ToString(CultureInfo.InvariantCulture).ToLower());
                    }

                    foreach (Port port in subComp.Ports)
                    {
                        HashStringUnicode(memSC, encoding, port.Name);
                        HashStringUnicode(memSC, encoding, port.LogThis.ToString(CultureInfo.InvariantCulture).ToLower());
                    }
                    // The sub-component digest is written into the owning component's stream, so
                    // any sub-component change alters both the component digest and the plant
                    // digest.
                    HashStringUnicode(memCS, encoding, CalculateHash(memSC));
                }
                HashStringUnicode(memS, encoding, CalculateHash(memCS));
            }

            // Connections add only their name and, when present, their initial value, so which
            // ports they join does not enter the hash directly.
            foreach (Connection conn in p.Connections)
            {
                HashStringUnicode(memS, encoding, conn.Name);
                if (conn.InitalValueAsString() != null)
                {
                    HashStringUnicode(memS, encoding, conn.InitalValueAsString());
                }
            }
            return CalculateHash(memS);
        }

        /// <summary>
        /// Rewinds the stream and digests all of its bytes, then formats each of the 16 hash bytes
        /// as two hex digits, giving 32 characters.
        /// </summary>
        private string CalculateHash(MemoryStream mStream)
        {
            // The writes leave the position at the end, and ComputeHash reads from the current
            // position, so without the seek every digest would be of zero bytes.
            mStream.Seek(0, SeekOrigin.Begin);
            MD5CryptoServiceProvider mD5 = new MD5CryptoServiceProvider();
            byte[] hash = mD5.ComputeHash(mStream);
            var ret = new StringBuilder();
            foreach (var b in hash)
            {
                ret.Append(b.ToString("x2").ToLower());
            }
            return ret.ToString();
    }

        /// <summary>
        /// UnicodeEncoding.GetBytes writes no byte order mark, so "ab" adds exactly four bytes, two
        /// per character.
        /// </summary>
        private void HashStringUnicode(MemoryStream mStream, UnicodeEncoding encoding, string input)
        {
            byte[] bInput = encoding.GetBytes(input);
            mStream.Write(bInput, 0, bInput.Length);
        }

        /// <summary>
        /// Converts an Plant into an xml document
        /// </summary>
        /// <param name="p">plant object that shall be converted</param>
        /// <returns>XmlDocument that represents the plant</returns>
        public XmlDocument Plant2XML(Plant p)
        {
            // The tree is assembled in reading order: the root, the simulation information, the
            // logging flags, and finally the component node with its connections.
            XmlDocument outDoc = new XmlDocument();

            XmlNode rootNode = outDoc.CreateElement("PVSimuGUI");
            XmlAttribute documentVersion = outDoc.CreateAttribute("version");
            documentVersion.InnerText = "2.0";
            rootNode.Attributes.Append(documentVersion);
            outDoc.AppendChild(rootNode);

            rootNode = outDoc.CreateElement("SimulationInformation");
            outDoc.DocumentElement.AppendChild(rootNode);

            XmlNode SINode = outDoc.CreateElement("StartTime");
            SINode.InnerText = p.Info.StartTime.ToString(CultureInfo.InvariantCulture);
            // The indexer on DocumentElement returns its first child element named
            // SimulationInformation, which is the one appended just above.
            outDoc.DocumentElement["SimulationInformation"].AppendChild(SINode);

            SINode = outDoc.CreateElement("StopTime");
            SINode.InnerText = p.Info.StopTime.ToString(CultureInfo.InvariantCulture);
            outDoc.DocumentElement["SimulationInformation"].AppendChild(SINode);

            SINode = outDoc.CreateElement("LogInterval");
            SINode.InnerText = p.Info.LogInterval.ToString(CultureInfo.InvariantCulture);
            outDoc.DocumentElement["SimulationInformation"].AppendChild(SINode);

            // Both step sizes are always written, so reading this document back takes the branch
            // that builds a TimeController with explicit minimum and maximum steps.
            SINode = outDoc.CreateElement("MinStepSize");
            SINode.InnerText = p.Info.MinStepSize.ToString(CultureInfo.InvariantCulture);
            outDoc.DocumentElement["SimulationInformation"].AppendChild(SINode);

            SINode = outDoc.CreateElement("MaxStepSize");
            SINode.InnerText = p.Info.MaxStepSize.ToString(CultureInfo.InvariantCulture);
            outDoc.DocumentElement["SimulationInformation"].AppendChild(SINode);

            // The report interval is written only when there is one, as the reader takes a
            // missing element for none.
            if (p.Info.GetReportIntervalString() != "")
            {
                SINode = outDoc.CreateElement("ReportInterval");
                SINode.InnerText = p.Info.GetReportIntervalString();
                outDoc.DocumentElement["SimulationInformation"].AppendChild(SINode);
            }

            SINode = outDoc.CreateElement("LoggingInfo");
            outDoc.DocumentElement["SimulationInformation"].AppendChild(SINode);

            XmlAttribute attrib;

            // The logging flags are written as attributes of a logThis element inside LoggingInfo,
            // the exact place ConvertXMLSimulationInformation reads them from.
            XmlNode loggingInfo = outDoc.CreateElement("logThis");

            attrib = outDoc.CreateAttribute("logAllTimes");
            // bool.ToString gives "True", so ToLower turns it into "true", which Convert.ToBoolean
            // reads back either way.
            attrib.InnerText = p.Info.SimLoggingInfo.LogAllTimes.ToString().ToLower();
            loggingInfo.Attributes.Append(attrib);

            attrib = outDoc.CreateAttribute("logAllFields");
            attrib.InnerText = p.Info.SimLoggingInfo.LogAllFields.ToString().ToLower();
            loggingInfo.Attributes.Append(attrib);

            // logToDisc is always written, so the default of true used for files lacking it never
            // applies to files made here.
            attrib = outDoc.CreateAttribute("logToDisc");
            attrib.InnerText = p.Info.SimLoggingInfo.LogToDisc.ToString().ToLower();
            loggingInfo.Attributes.Append(attrib);

            SINode.AppendChild(loggingInfo);

            Plant2PlantNode(p, ref outDoc);

            return outDoc;
        }

        /// <summary>
        /// Writes each component with its parameters, state variables, ports and sub-components. It
        /// then builds one Connection element per connection reachable from any port and appends
        /// all of them after the components.
        /// </summary>
        public static void Plant2PlantNode(Plant plant, ref XmlDocument outDoc)
        {
            XmlNode cNode = outDoc.CreateElement("ComponentNode");
            outDoc.DocumentElement.AppendChild(cNode);

            foreach (Component c in plant.Components)
            {
                XmlNode cComponent = outDoc.CreateElement("Component");

                {
                    XmlAttribute name = outDoc.CreateAttribute("name");
                    name.InnerText = c.Name;
                    cComponent.Attributes.Append(name);
                }
                {
                    XmlAttribute inNamespace = outDoc.CreateAttribute("namespace");
                    // The namespace and class come from the runtime type, which is what the
                    // factory is given when the file is read back.
                    inNamespace.InnerText = c.GetType().Namespace;
                    cComponent.Attributes.Append(inNamespace);
                }
                {
                    XmlAttribute inClass = outDoc.CreateAttribute("class");
                    inClass.InnerText = c.GetType().Name;
                    cComponent.Attributes.Append(inClass);
                }

                foreach (Parameter param in c.Parameters)
                {
                    AppendParameter(param, outDoc, cComponent);
                }

                foreach (StateVariable sV in c.StateVariablesOfComponent)
                {
                    AppendStateVariable(sV, outDoc, cComponent);
                }

                foreach (Port port in c.PortsOfComponent)
                {
                    AppendPort(port, outDoc, cComponent);
                }

                foreach (SubComponent subComp in c.SubComponents)
                {
                    XmlNode scNode = outDoc.CreateElement("SubComponent");
                    XmlAttribute attType = outDoc.CreateAttribute("type");
                    attType.InnerText = subComp.Type;
                    scNode.Attributes.Append(attType);
                    XmlAttribute attName = outDoc.CreateAttribute("name");
                    attName.InnerText = subComp.Name;
                    scNode.Attributes.Append(attName);

                    foreach (Parameter param in subComp.Parameters)
                    {
                        AppendParameter(param, outDoc, scNode);
                    }

                    // Inside a sub-component, ports are written before state variables, while on
                    // the component state variables come first.
                    foreach (Port port in subComp.Ports)
                    {
                        AppendPort(port, outDoc, scNode);
                    }

                    foreach (StateVariable sV in subComp.StateVariables)
                    {
                        AppendStateVariable(sV, outDoc, scNode);
                    }

                    cComponent.AppendChild(scNode);
                }
                outDoc.DocumentElement["ComponentNode"].AppendChild(cComponent);
            }

            // Maps each connection to its XML element so that a connection shared by several ports
            // produces one element listing all of them.
            Dictionary<Connection, XmlNode> connections = new Dictionary<Connection, XmlNode>();

            // The walk covers component ports and then sub-component ports, for each component in
            // turn. The first port met for a connection decides the element's first Port child,
            // and reading creates the connection from that port.
            foreach (Component c in plant.Components)
            {
                foreach (Port port in c.PortsOfComponent)
                {
                    OrderConns(outDoc, c, port, connections);
                }

                foreach (SubComponent sc in c.SubComponents)
                {
                    foreach (Port port in sc.Ports)
                    {
                        // Sub-component ports are recorded with the owning component c, so their
                        // componentRef holds the component's name.
                        OrderConns(outDoc, c, port, connections);
                    }
                }
            }

            foreach (KeyValuePair<Connection, XmlNode> item in connections)
            {
                outDoc.DocumentElement["ComponentNode"].AppendChild(item.Value);
            }
        }

        /// <summary>
        /// Ports without a connection are ignored. The first port of a connection creates its
        /// element with an initialValue attribute, and each later port is added as one more Port
        /// child of that element.
        /// </summary>
        private static void OrderConns(XmlDocument outDoc, Component c, Port port, Dictionary<Connection, XmlNode> connections)
        {
            if (port.Connection != null)
            {
                if (!connections.ContainsKey(port.Connection))
                {
                    XmlNode cconn = outDoc.CreateElement("Connection");
                    XmlAttribute val = outDoc.CreateAttribute("initialValue");

                    // If reading the initial value throws, an empty string is written, so the
                    // element always has an initialValue attribute.
                    try
                    {
                        val.InnerText = port.Connection.InitalValueAsString();
                    }
                    catch (Exception)
                    {
                        val.InnerText = "";
                    }

                    cconn.Attributes.Append(val);

                    AppendPort(outDoc, cconn, port, c);
                    connections.Add(port.Connection, cconn);
                }
                else // just append the next port to the connection node
                {
                    AppendPort(outDoc, connections[port.Connection], port, c);
                }
            }
        }

        /// <summary>
        /// Writes a reference to a port inside a Connection element as componentRef plus port name,
        /// the pair ConvertXMLConnections resolves.
        /// </summary>
        private static void AppendPort(XmlDocument doc, XmlNode Connection, Port port, Component comp)
        {
            XmlNode child = doc.CreateElement("Port");
            XmlAttribute cName = doc.CreateAttribute("componentRef");
            cName.InnerText = comp.Name;
            child.Attributes.Append(cName);
            XmlAttribute sName = doc.CreateAttribute("name");
            sName.InnerText = port.Name;
            child.Attributes.Append(sName);

            Connection.AppendChild(child);
        }

        /// <summary>
        /// Writes a port declaration inside a component or sub-component, carrying its name and
        /// lowercase logThis flag.
        /// </summary>
        private static void AppendPort(Port port, XmlDocument doc, XmlNode cNode)
        {
            XmlNode p = doc.CreateElement("Port");
            p.InnerText = "";

            XmlAttribute name = doc.CreateAttribute("name");
            name.InnerText = port.Name;
            p.Attributes.Append(name);

            XmlAttribute log = doc.CreateAttribute("logThis");
            log.InnerText = port.LogThis.ToString(CultureInfo.InvariantCulture).ToLower(); ;
            p.Attributes.Append(log);

            cNode.AppendChild(p);
        }

        /// <summary>
        /// The initialValue attribute is always written, so reading it back always calls
        /// SetInitalValueFromString with the stored text.
        /// </summary>
        private static void AppendStateVariable(StateVariable sVariable, XmlDocument doc, XmlNode cNode)
        {
            XmlNode p = doc.CreateElement("StateVariable");
            p.InnerText = "";

            XmlAttribute name = doc.CreateAttribute("name");
            name.InnerText = sVariable.Name;
            p.Attributes.Append(name);

            XmlAttribute inValue = doc.CreateAttribute("initialValue");
            inValue.InnerText = sVariable.InitalValueAsString();
            p.Attributes.Append(inValue);

            XmlAttribute log = doc.CreateAttribute("logThis");
            log.InnerText = sVariable.LogThis.ToString(CultureInfo.InvariantCulture).ToLower();
            p.Attributes.Append(log);

            cNode.AppendChild(p);
        }

        /// <summary>
        /// The value goes into the element text rather than an attribute, matching how both
        /// parameter readers take InnerText.
        /// </summary>
        private static void AppendParameter(IParameter param, XmlDocument doc, XmlNode cNode)
        {
            XmlNode p = doc.CreateElement("Parameter");
            XmlAttribute name = doc.CreateAttribute("name");
            name.InnerText = param.Name;
            p.Attributes.Append(name);
            p.InnerText = param.ValueString;
            cNode.AppendChild(p);
        }
        #endregion
    }
}
