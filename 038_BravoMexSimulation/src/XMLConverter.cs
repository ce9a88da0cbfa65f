/*
 * Converts a simulation plant to and from an XML document, and builds a content hash from it.
 * XML2Plant validates the document and builds the plant's SimulationInfo and time controller. It
 * then creates every Component with its parameters, state variables, ports and subcomponents, and
 * only after that links ports through the Connection elements, which look components up by name on
 * the plant. Plant2XML walks the same objects the other way and writes the element and attribute
 * names the reader selects, so a name changed on one side has to change on the other. PlantToHash
 * feeds the same settings into nested MD5 digests, so plants with equal settings give equal hex
 * strings.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using System.Security.Cryptography;
using BravoMex.Simulation.Math;

namespace BravoMex.Simulation
{
	// Defines how a plant object has to be structured in xml
	internal class XMLConverter
	{
		/// <summary>
		/// Validation runs before any lookup. The [0] indexing below yields null when an element is
		/// absent, so a document without SimulationInfo or System_Structure fails with a
		/// NullReferenceException on the next member access.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Plant XML2Plant(XmlDocument xmlSystem)
		{
			XMLValidator validator = new XMLValidator();
			validator.Validate(xmlSystem);

			Plant plant = new Plant(SimulationInfo(xmlSystem.DocumentElement.SelectNodes("/System/SimulationInfo")[0]));
			
			XmlNode componentNode = xmlSystem.DocumentElement.SelectNodes("/System/System_Structure")[0];
			// Components must be on the plant before Connection_Structure runs, because each
			// connection port is resolved through plant.GetComponent by the component's name.
			Component_Structure(plant, componentNode.SelectNodes("Component"));
			Connection_Structure(plant, componentNode.SelectNodes("Connection"));
			return plant;
		}

		/// <summary>
		/// Reads the logging flags and time settings from the SimulationInfo element. Logging comes
		/// only from the first Setting of the first SimulationLoggingInfo; without one, the values
		/// of a new SimulationLoggingInfo stay. LogAllFields and LogAllTimes are required: a
		/// missing one makes InnerText throw a NullReferenceException that is not caught here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private SimulationInfo SimulationInfo(XmlNode infoNode)
		{
			// Logging
			SimulationLoggingInfo simInfoLogging = new SimulationLoggingInfo();
			if (infoNode.SelectNodes("SimulationLoggingInfo").Count > 0 &&
				infoNode.SelectNodes("SimulationLoggingInfo")[0].SelectNodes("Setting").Count > 0)
			{
				XmlNode setting = infoNode.SelectNodes("SimulationLoggingInfo")
										  [0].SelectNodes("Setting")[0];
				
				simInfoLogging.LogAllFields = Convert.ToBoolean(setting.Attributes["LogAllFields"].InnerText);
				simInfoLogging.LogAllTimes  = Convert.ToBoolean(setting.Attributes["LogAllTimes"].InnerText);

				try
				{
					// A missing LogToDisc attribute makes the indexer return null, and the
					// InnerText access then throws; the catch below turns that into true.
					simInfoLogging.LogToDisc    = Convert.ToBoolean(setting.Attributes["LogToDisc"].InnerText);
				}
				catch (NullReferenceException) // for backwards compatibility (logging to disc was a non optional)
				{
					simInfoLogging.LogToDisc    = true;
				}
				
			}
			SimulationInfo info = new SimulationInfo(simInfoLogging);

			// Time
			double startTime  = Convert.ToDouble(infoNode.SelectNodes("StartTime")[0].InnerText, 
				                                 CultureInfo.InvariantCulture);
			// All times are parsed with the invariant culture, so the decimal separator must be a
			// point, as Plant2XML writes it, whatever the machine's locale.
			double stopTime   = Convert.ToDouble(infoNode.SelectNodes("StopTime")[0].InnerText,
				                                 CultureInfo.InvariantCulture);
			double logInterval= Convert.ToDouble(infoNode.SelectNodes("LogInterval")[0].InnerText,
				                                 CultureInfo.InvariantCulture);
			
			// An absent StandardTimeTable leaves the value at 0, and every branch below treats 0
			// as no table and picks the constructor without it.
			XmlNodeList  sTT =infoNode.SelectNodes("StandardTimeTable");
			double standardTimeTable = 0;
			if(sTT != null && sTT.Count != 0)
			{	
				standardTimeTable = Convert.ToDouble(sTT[0].InnerText,
				                                     CultureInfo.InvariantCulture);
			}
			
			// Check for solver Settings
			TimeController cont = null;						
			XmlNodeList minNodes = infoNode.SelectNodes("MinStepSize");
			XmlNodeList maxNodes = infoNode.SelectNodes("MaxStepSize");
			// Step sizes count only when MinStepSize is present. A MaxStepSize without a minimum
			// falls to the last branch and is ignored, and the shorter TimeController constructors
			// are used.
			if(minNodes != null && maxNodes != null && minNodes.Count != 0){
				double minStepSize = Convert.ToDouble(minNodes[0].InnerText, CultureInfo.InvariantCulture);
							
				if(maxNodes.Count != 0){
					double maxStepSize = Convert.ToDouble(maxNodes[0].InnerText, CultureInfo.InvariantCulture);
					// The maximum is first raised to the minimum and then capped at the log
					// interval, so the log interval wins when they conflict. Example: min 0.5, max
					// 0.1 and log interval 0.2 give 0.5, then 0.2.
					if(maxStepSize < minStepSize)
						maxStepSize = minStepSize;
					if(maxStepSize > logInterval)
						maxStepSize = logInterval;
										
					if(standardTimeTable != 0)
						cont = new TimeController(startTime, stopTime, logInterval, minStepSize, maxStepSize, standardTimeTable);
					else
						cont = new TimeController(startTime, stopTime, logInterval, minStepSize, maxStepSize);
				
				}else{
					// Without a MaxStepSize the log interval serves as the maximum step.
					if(standardTimeTable != 0)
						cont = new TimeController(startTime, stopTime, logInterval, minStepSize, logInterval, standardTimeTable);
					else
						cont = new TimeController(startTime, stopTime, logInterval, minStepSize, logInterval);
				}
				
			}else{
				if(standardTimeTable != 0)
					cont = new TimeController(startTime, stopTime, logInterval, standardTimeTable);
				else
					cont = new TimeController(startTime, stopTime, logInterval);
			}
			
			// Exactly one of the six constructor calls above has set the controller; it is
			// attached after the SimulationInfo was built from the logging settings.
			info.SetTimeControler(cont);
			
			return info;
		}
		
		/// <summary>
		/// Each Component element needs Name, Type and Namespace attributes. The factory builds the
		/// component from them and the plant's Info. The component is added to the plant before its
		/// children are applied, and parameters, state variables, ports and subcomponents are then
		/// matched by name on it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Component_Structure(Plant plant, XmlNodeList compNodes)
		{
			foreach (XmlNode node in compNodes)
			{
				string name      = node.Attributes["Name"].InnerText;
				string typeName  = node.Attributes["Type"].InnerText;
				string nameSpace = node.Attributes["Namespace"].InnerText;
				
				Component comp = new ComponentFactory().CreateComponent(name, typeName, nameSpace, plant.Info);
				plant.AddComponent(comp);

				Parameter(comp, node.SelectNodes("Parameter"));
				State_Variable(comp, node.SelectNodes("State_variable"));
				Port(comp, node.SelectNodes("Port"));
				SubcomponentStructure(comp, node.SelectNodes("Subcomponent"));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Parameter(Component comp, XmlNodeList paramNodes)
		{
			foreach (XmlNode node in paramNodes)
			{
				string name   = node.Attributes["Name"].InnerText;
				// The parameter value is the element's text, not an attribute; the named parameter
				// parses it from the string.
				string value  = node.InnerText;

				comp.GetParameter(name).SetValueFromString(value);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void State_Variable(Component comp, XmlNodeList vNodes)
		{
			foreach (XmlNode node in vNodes)
			{
				string name     = node.Attributes["Name"].InnerText;
				StateVariable stateVar = comp.GetStateVariable(name);
				
				// Value is optional, so without it the state variable keeps the initial value the
				// component gave it. Logg is required and read with Convert.ToBoolean, which
				// accepts true or false in any letter case.
				if (node.Attributes["Value"] != null)
				{
					string value  = node.Attributes["Value"].InnerText;
					stateVar.SetInitalValueFromString(value);
				}
				
				bool log = Convert.ToBoolean(node.Attributes["Logg"].InnerText, CultureInfo.InvariantCulture);
				stateVar.LogThis = log;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Port(Component comp, XmlNodeList portNodes)
		{
			// Only the logging flag of each named port is read here; ports are joined later in
			// Connection_Structure.
			foreach (XmlNode node in portNodes)
			{
				string name   = node.Attributes["Name"].InnerText;
				Port port     = comp.GetPort(name);
				bool log      = Convert.ToBoolean(node.Attributes["Logg"].InnerText, CultureInfo.InvariantCulture);

				port.LogThis = log;
			}
		}
		
		/// <summary>
		/// Each subcomponent is created through the factory with its parent component. Its
		/// parameters, port logging flags and state variables are then applied by name, the same
		/// way as for components.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SubcomponentStructure(Component comp, XmlNodeList subNodes)
		{
			foreach (XmlNode node in subNodes)
			{
				string type       = node.Attributes["Type"].InnerText;
				string name       = node.Attributes["Name"].InnerText;
														
				SubComponent subComp = new ComponentFactory().CreateSubComponent(comp, name, type);
				
				foreach(XmlNode pnode in node.SelectNodes("Parameter")){
					string pname   = pnode.Attributes["Name"].InnerText;
					string pvalue  = pnode.InnerText;
	
					subComp.GetParameter(pname).SetValueFromString(pvalue);
				}
				
				// Set if Port should be logged
				foreach(XmlNode pnode in node.SelectNodes("Port")){
					string pname   = pnode.Attributes["Name"].InnerText;
					
					subComp.GetPort(pname).LogThis = Convert.ToBoolean(pnode.Attributes["Logg"].InnerText, 
						                                              	 CultureInfo.InvariantCulture);
				}
				
				// Set log and initial value for StateVariables
				foreach (XmlNode snode in node.SelectNodes("State_variable"))
				{
					string sname     = snode.Attributes["Name"].InnerText;
					// A state variable name may carry the subcomponent's name as a prefix, which
					// is removed before the lookup. Example: subcomponent "pump" with "pump.speed"
					// removes 5 characters and looks up "speed"; names without the prefix are used
					// as they stand.
					if(sname.StartsWith(name+"."))
						sname = sname.Remove(0, name.Length+1);						
						
					StateVariable stateVar = subComp.GetStateVariable(sname);
					
					stateVar.LogThis = Convert.ToBoolean(snode.Attributes["Logg"].InnerText,
						                                     CultureInfo.InvariantCulture);
					
					if(snode.Attributes["Value"] != null)
						stateVar.SetInitalValueFromString(snode.Attributes["Value"].InnerText);
				}
			}
		}

		/// <summary>
		/// Each Connection element lists the ports it joins. Every port is found through its
		/// Component attribute on the plant and its Name on that component. The first port creates
		/// the connection and each further port joins it, so all listed ports share one Connection
		/// object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Connection_Structure(Plant plant, XmlNodeList connNodes)
		{
			// One element for every Connection
			Connection conn = null;
			
			foreach (XmlNode node in connNodes)
			{
				conn = null;
				foreach (XmlNode pnode in node.SelectNodes("Port"))
				{
					Port port = plant.GetComponent(pnode.Attributes["Component"].InnerText)
										   .GetPort(pnode.Attributes["Name"].InnerText);
					
					if(conn == null)
						conn = port.MakeConnection();
					else
					{
						port.SetConnection(conn);
						// The name grows by " -- " and the full name of each joining port, so
						// three ports add two such parts after the name the first port's
						// connection started with.
						string name = conn.Name + " -- " + port.FullName;
						conn.name = name;
					}
				}

				// Set inital value
				if (node.Attributes["Value"] != null)
				{
					// The initial value is applied once all ports are attached, and before the
					// connection is added to the plant.
					conn.SetInitalValueFromString(node.Attributes["Value"].InnerText);
				}
				
				plant.AddConnection(conn);
			}
		}

		/// <summary>
		/// Builds the document with Plant2XML(Plant), writes it to the given path with
		/// XmlDocument.Save, which overwrites an existing file, and returns that same document.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public XmlDocument Plant2XML(Plant p, string filename)
		{
			XmlDocument doc = Plant2XML(p);
			doc.Save(filename);

			return doc;
		}


		/// <summary>
		/// Builds a hex digest over the settings the XML carries: time and logging settings, each
		/// component with its parameters, state variables, ports and subcomponents, and each
		/// connection's name and initial value. Values are appended as bytes with no separator, so
		/// only the joined text counts. The order of the calls is part of the result, so reordering
		/// any of them changes every hash.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string PlantToHash(Plant p)
		{			
			UnicodeEncoding streamEncoder = new UnicodeEncoding();
            MemoryStream stream = new MemoryStream();
			
            AddToStream(stream, streamEncoder, p.Info.StartTime.ToString(CultureInfo.InvariantCulture));
			AddToStream(stream, streamEncoder, p.Info.StopTime.ToString(CultureInfo.InvariantCulture));
			AddToStream(stream, streamEncoder, p.Info.LogInterval.ToString(CultureInfo.InvariantCulture));
			AddToStream(stream, streamEncoder, p.Info.MinStepSize.ToString(CultureInfo.InvariantCulture));
			AddToStream(stream, streamEncoder, p.Info.MaxStepSize.ToString(CultureInfo.InvariantCulture));
			// An empty table text would add no bytes anyway; a non-empty one enters between the
			// step sizes and the logging flags.
			string standardTable = p.Info.ReturnTimeDataAsString();
			if(standardTable != ""){
				AddToStream(stream, streamEncoder, standardTable);
			}
			// The logging flags use bool.ToString and so enter as "True" or "False", unlike the
			// lowercase flags of state variables and ports below; changing either form changes
			// every hash.
			AddToStream(stream, streamEncoder, 
				p.Info.SimLoggingInfo.LogAllTimes.ToString(CultureInfo.InvariantCulture));
			AddToStream(stream, streamEncoder,
				p.Info.SimLoggingInfo.LogAllFields.ToString(CultureInfo.InvariantCulture));
			AddToStream(stream, streamEncoder,
				p.Info.SimLoggingInfo.LogToDisc.ToString(CultureInfo.InvariantCulture));
			
			foreach (Component c in p.Components)
            {
                // Each component gets its own stream, and only its 32-character digest is appended
                // to the outer stream; subcomponents nest one level deeper the same way.
                MemoryStream compStream = new MemoryStream();

                AddToStream(compStream, streamEncoder, c.Name);
                AddToStream(compStream, streamEncoder, c.GetType().Namespace);
                AddToStream(compStream, streamEncoder, c.GetType().Name);

                foreach (Parameter par in c.Parameters)
                {
                    AddToStream(compStream, streamEncoder, par.Name);
                    AddToStream(compStream, streamEncoder, par.ValueString);
                }

                foreach (StateVariable v in c.StateVariablesOfComponent)
                {
                    AddToStream(compStream, streamEncoder, v.Name);
					AddToStream(compStream, streamEncoder, v.InitalValueAsString());
					AddToStream(compStream, streamEncoder, 
					            v.LogThis.ToString(CultureInfo.InvariantCulture).ToLower());
                }

                foreach (Port po in c.PortsOfComponent)
                {
                    AddToStream(compStream, streamEncoder, po.Name);
					AddToStream(compStream, streamEncoder, 
					            po.LogThis.ToString(CultureInfo.InvariantCulture).ToLower());
                }
				
				foreach (SubComponent subc in c.SubComponents)
				{
					MemoryStream subcompStream = new MemoryStream();
					
					AddToStream(subcompStream, streamEncoder, subc.Type);
                	AddToStream(subcompStream, streamEncoder, subc.Name);
					
					foreach (Parameter par in subc.Parameters)
                    {
                    	AddToStream(subcompStream, streamEncoder, par.Name);
                    	AddToStream(subcompStream, streamEncoder, par.ValueString);
                	}
					
					foreach (StateVariable v in subc.StateVariables)
                	{
                    	AddToStream(subcompStream, streamEncoder, v.Name);
						AddToStream(subcompStream, streamEncoder, v.InitalValueAsString());
						AddToStream(subcompStream, streamEncoder, 
						            v.LogThis.ToString(CultureInfo.InvariantCulture).ToLower());
                	}

                	foreach (Port po in subc.Ports)
                	{
                    	AddToStream(subcompStream, streamEncoder, po.Name);
						AddToStream(subcompStream, streamEncoder, 
						            po.LogThis.ToString(CultureInfo.InvariantCulture).ToLower());
                	}

					// The subcomponent's digest enters the component stream after the component's
					// own parameters, state variables and ports.
					AddToStream(compStream, streamEncoder, HashFromStream(subcompStream));
					
				}
				
				
				AddToStream(stream, streamEncoder, HashFromStream(compStream));
            }

            // Connections enter by name and initial value only, in the order of p.Connections,
            // after all component digests.
            foreach (Connection c in p.Connections)
            {               
                AddToStream(stream, streamEncoder, c.Name);
                AddToStream(stream, streamEncoder, c.InitalValueAsString());
            }
            return HashFromStream(stream);
		}

		/// <summary>
		/// After writing, the stream position sits at the end, and ComputeHash reads from the
		/// current position, so without the seek back to 0 every input would hash as empty. The 16
		/// digest bytes become 32 lowercase hex characters, two per byte; byte 10 gives "0a".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string HashFromStream(MemoryStream stream)
        {
            stream.Seek(0, SeekOrigin.Begin);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] md5out = md5.ComputeHash(stream);
            StringBuilder sb = new StringBuilder();
            foreach (byte x in md5out)
            {
                sb.Append(x.ToString("x2").ToLower());
            }
            return sb.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddToStream(MemoryStream stream, UnicodeEncoding enc, string str)
        {
            byte[] buffer = enc.GetBytes(str);
            stream.Write(buffer, 0, buffer.Length);
        }
        		
		/// <summary>
		/// Writes the root System element with an xmlns attribute, then the SimulationInfo block,
		/// then the System_Structure block through Plant2PlantNode. The SimulationInfo element
		/// takes its name from the SimulationInfo type, which matches the /System/SimulationInfo
		/// path XML2Plant reads.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public XmlDocument Plant2XML(Plant p)
		{
			XmlDocument doc = new XmlDocument();
			
			XmlNode node = doc.CreateElement("System");
		        XmlAttribute attr = doc.CreateAttribute("xmlns");
		        attr.InnerText = "http://www.plant-schema.example/plant";
		        node.Attributes.Append(attr);
		        doc.AppendChild(node);
		
			// Simulationsinfo
			node = doc.CreateElement(typeof(SimulationInfo).Name);
			doc.DocumentElement.AppendChild(node);

			XmlNode info = doc.CreateElement("StartTime");
			info.InnerText = p.Info.StartTime.ToString(CultureInfo.InvariantCulture);
			// The indexer returns the first child element named SimulationInfo, the one appended
			// above.
			doc.DocumentElement[typeof(SimulationInfo).Name].AppendChild(info);

			info = doc.CreateElement("StopTime");
			info.InnerText = p.Info.StopTime.ToString(CultureInfo.InvariantCulture);
			doc.DocumentElement[typeof(SimulationInfo).Name].AppendChild(info);

			info = doc.CreateElement("LogInterval");
			info.InnerText = p.Info.LogInterval.ToString(CultureInfo.InvariantCulture);
			doc.DocumentElement[typeof(SimulationInfo).Name].AppendChild(info);
			
			info = doc.CreateElement("MinStepSize");
			info.InnerText = p.Info.MinStepSize.ToString(CultureInfo.InvariantCulture);
			doc.DocumentElement[typeof(SimulationInfo).Name].AppendChild(info);
			info = doc.CreateElement("MaxStepSize");
			info.InnerText = p.Info.MaxStepSize.ToString(CultureInfo.InvariantCulture);
			doc.DocumentElement[typeof(SimulationInfo).Name].AppendChild(info);
			// The standard time table is written only when there is one, as the reader takes a
			// missing element for 0, "no table".
			if(p.Info.LogInterval2 != 0)
			{
				info = doc.CreateElement("StandardTimeTable");
				info.InnerText = p.Info.LogInterval2.ToString(CultureInfo.InvariantCulture);
				doc.DocumentElement[typeof(SimulationInfo).Name].AppendChild(info);
			}

			info = doc.CreateElement("SimulationLoggingInfo");
			doc.DocumentElement[typeof(SimulationInfo).Name].AppendChild(info);
			XmlNode setting = doc.CreateElement("Setting");
			info.AppendChild(setting);

			XmlAttribute sAttr = doc.CreateAttribute("LogAllTimes");
			// bool.ToString gives "True" or "False"; lowercasing yields "true" or "false", which
			// Convert.ToBoolean reads back.
			sAttr.InnerText = p.Info.SimLoggingInfo.LogAllTimes.ToString().ToLower();
			setting.Attributes.Append(sAttr);

			sAttr = doc.CreateAttribute("LogAllFields");
			sAttr.InnerText = p.Info.SimLoggingInfo.LogAllFields.ToString().ToLower();
			setting.Attributes.Append(sAttr);
			
			sAttr = doc.CreateAttribute("LogToDisc");
			sAttr.InnerText = p.Info.SimLoggingInfo.LogToDisc.ToString().ToLower();
			setting.Attributes.Append(sAttr);
			
			// Structure
			Plant2PlantNode(p, ref doc);

			return doc;
		}
		
		/// <summary>
		/// Appends System_Structure under the document element, so outDoc must already have a root.
		/// Components are written in plant order with their parameters, state variables, ports and
		/// subcomponents. The reader selects child elements by element name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Plant2PlantNode(Plant plant, ref XmlDocument outDoc)
		{
			// Structure
			XmlNode node = outDoc.CreateElement("System_Structure");
			outDoc.DocumentElement.AppendChild(node);

			foreach (Component c in plant.Components)
			{
				XmlNode compNode = outDoc.CreateElement("Component");
				XmlAttribute compAttr = outDoc.CreateAttribute("Name");
				compAttr.InnerText = c.Name;
				compNode.Attributes.Append(compAttr);
				XmlAttribute compAttr2 = outDoc.CreateAttribute("Namespace");
				compAttr2.InnerText = c.GetType().Namespace;
				compNode.Attributes.Append(compAttr2);
				XmlAttribute compAttr3 = outDoc.CreateAttribute("Type");
				compAttr3.InnerText = c.GetType().Name;
				compNode.Attributes.Append(compAttr3);

				foreach (Parameter par in c.Parameters)
				{
					AddParameterNode(par, outDoc, compNode);
				}

				foreach (StateVariable v in c.StateVariablesOfComponent)
				{
					AddStateVariableNode(v, outDoc, compNode);
				}

				foreach (Port po in c.PortsOfComponent)
				{
					AddPortNode(po, outDoc, compNode);
				}
				
				
				foreach (SubComponent subc in c.SubComponents)
				{
					XmlNode subcompNode = outDoc.CreateElement("Subcomponent");
					XmlAttribute subcompTypeAttr = outDoc.CreateAttribute("Type");
					subcompTypeAttr.InnerText = subc.Type;
					subcompNode.Attributes.Append(subcompTypeAttr);
					XmlAttribute subcompNameAttr = outDoc.CreateAttribute("Name");
					subcompNameAttr.InnerText = subc.Name;
					subcompNode.Attributes.Append(subcompNameAttr);

					foreach (Parameter par in subc.Parameters)
					{
						AddParameterNode(par, outDoc, subcompNode);
					}

					foreach (Port po in subc.Ports)
					{
						AddPortNode(po, outDoc, subcompNode);
					}

					foreach (StateVariable v in subc.StateVariables)
					{
						AddStateVariableNode(v, outDoc, subcompNode);
					}
					compNode.AppendChild(subcompNode);
				}
				
				// The component element is attached only after all its children are built.
				outDoc.DocumentElement["System_Structure"].AppendChild(compNode);
			}
			
			// Connections
			Dictionary<Connection, XmlNode> conList = new Dictionary<Connection, XmlNode>();
			// Ports of every component and of its subcomponents are walked. The dictionary keyed
			// by Connection gathers all ports sharing one connection into a single Connection
			// element, and subcomponent ports are recorded under the owning component's name.
			foreach (Component c in plant.Components)
			{
				foreach (Port p in c.PortsOfComponent)
				{
					AddConnectionNode(outDoc, c, p, conList);
				}
				foreach (SubComponent subc in c.SubComponents)
				{
				    foreach (Port p in subc.Ports)
					{
						AddConnectionNode(outDoc, c, p, conList);
					}
				}
			}
			// Connection elements are appended only after every Component element, so inside
			// System_Structure they follow all components, which the reader needs for its name
			// lookups.
			foreach (KeyValuePair<Connection, XmlNode> n in conList)
			{
				outDoc.DocumentElement["System_Structure"].AppendChild(n.Value);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddConnectionNode(XmlDocument doc, Component c, Port p, Dictionary<Connection, XmlNode> conList)
		{
			if (p.Connection != null)
			{
				// self created attribute, so it is still added to the xml-file, if nothing is set
				if (!conList.ContainsKey(p.Connection))
				{
					XmlNode conNode = doc.CreateElement("Connection");
					XmlAttribute conAttr = doc.CreateAttribute("Value");
					// Any exception from InitalValueAsString is caught here, so one connection's
					// value cannot stop the export.
					try{
						conAttr.InnerText = p.Connection.InitalValueAsString();
					}catch(Exception){
						conAttr.InnerText = "";
					}
					conNode.Attributes.Append(conAttr);

					AddConnectionsPortNode(doc, conNode, p, c);
					conList.Add(p.Connection, conNode);
				}
				else
				{
					AddConnectionsPortNode(doc, conList[p.Connection], p, c);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddConnectionsPortNode(XmlDocument doc, XmlNode conNode, Port p, Component c)
		{
			XmlNode portNode = doc.CreateElement("Port");
			XmlAttribute portAttr = doc.CreateAttribute("Component");
			portAttr.InnerText = c.Name;
			portNode.Attributes.Append(portAttr);
			XmlAttribute portAttr2 = doc.CreateAttribute("Name");
			portAttr2.InnerText = p.Name;
			portNode.Attributes.Append(portAttr2);
			conNode.AppendChild(portNode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddPortNode(Port po, XmlDocument doc, XmlNode compNode)
		{
			XmlNode portNode = doc.CreateElement("Port");
			portNode.InnerText = "";
			XmlAttribute portAttr = doc.CreateAttribute("Name");
			portAttr.InnerText = po.Name;
			portNode.Attributes.Append(portAttr);
			XmlAttribute portAttr2 = doc.CreateAttribute("Logg");
			portAttr2.InnerText = po.LogThis.ToString(CultureInfo.InvariantCulture).ToLower();
			portNode.Attributes.Append(portAttr2);
			compNode.AppendChild(portNode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddStateVariableNode(StateVariable v, XmlDocument doc, XmlNode compNode)
		{
			XmlNode varNode = doc.CreateElement("State_variable");
			varNode.InnerText = "";
			XmlAttribute varAttr = doc.CreateAttribute("Name");
			varAttr.InnerText = v.Name;
			varNode.Attributes.Append(varAttr);
			XmlAttribute varAttr2 = doc.CreateAttribute("Value");
			varAttr2.InnerText = v.InitalValueAsString();
			varNode.Attributes.Append(varAttr2);
			XmlAttribute varAttr3 = doc.CreateAttribute("Logg");
			varAttr3.InnerText = v.LogThis.ToString(CultureInfo.InvariantCulture).ToLower();
			varNode.Attributes.Append(varAttr3);
			compNode.AppendChild(varNode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddParameterNode(IParameter par, XmlDocument doc, XmlNode compNode)
		{
			XmlNode parNode = doc.CreateElement("Parameter");
			XmlAttribute parAttr = doc.CreateAttribute("Name");
			parAttr.InnerText = par.Name;
			parNode.Attributes.Append(parAttr);
			parNode.InnerText = par.ValueString;
			compNode.AppendChild(parNode);
		}				
	}
}
