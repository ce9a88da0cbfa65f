/*
 * Checks an XmlDocument against a schema file whose path comes from StringTable, reporting
 * schema-load and validation failures as SimulationFrameworkWarning, thrown only when
 * ExceptionHandling.StopOnException asks for it.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace BravoMex.Simulation.Core
{
	public class XMLValidator
	{
		internal void ValidateDocument(XmlDocument document)
		{
			string schemaPath = StringTable.Lookup(-1702575112 << 2 ^ 1779678402);
			
			try
			{
				XmlSchemaSet schemas = new XmlSchemaSet();
				
				schemas.Add("", schemaPath);
				// Validate below reads the schemas from document.Schemas, so this assignment must
				// come first.
				document.Schemas = schemas;
			}
			catch (Exception ex)
			{
				SimulationFrameworkWarning warning = new SimulationFrameworkWarning(StringTable.Lookup(-426237897 ^ -426208427) + schemaPath + StringTable.Lookup(-1442090290 >> 5 ^ -45029144) + ex.Message + StringTable.Lookup(-1016285815 ^ -1016316503));
				
				if (ExceptionHandling.StopOnException(typeof(SimulationFrameworkWarning)))
				{
					throw warning;
				}
				
				// Skips validation when the schema failed to load and warnings are not fatal.
				return ;
			}
			{
				try
				{
					// With a null handler, Validate throws at the first schema error.
					document.Validate(null);
				}
				catch (XmlSchemaValidationException validationException)
				{
					XmlNode node = (XmlNode) validationException.SourceObject;
					string message = validationException.Message;
					
					// The node's name and inner XML are added only when the exception carries a
					// source node.
					if (node != null)
						message = message + StringTable.Lookup(unchecked(- 169061553 - - 1749307548) ^ 1580208169) + node.Name + StringTable.Lookup(750394659 ^ 750431995) + node.InnerXml + StringTable.Lookup(~ - 1618072677 ^ 1618044810);
					
					SimulationFrameworkWarning warning = new SimulationFrameworkWarning(StringTable.Lookup(225430568 >> 6 ^ 3476676) + schemaPath + StringTable.Lookup(unchecked(- ( - 1819740702)) ^ 1819786836) + message);
					
					if (ExceptionHandling.StopOnException(typeof(SimulationFrameworkWarning)))
					{
						throw warning;
					}
				}
				catch (Exception ex)
				{
					// Failures other than schema validation always stop processing.
					throw new SimulationFrameworkException(ex.Message);
				}
				
				return ;
			}
		}
	}
}
