/*
 * Validates an XmlDocument against the consumer XSD at VerbraucherDefinitionXsdPath. The schema
 * set is built once and kept in a static field. Schema violations and other validation errors are
 * shown to the user in a message box instead of reaching the caller. Failures while opening or
 * loading the schema file are rethrown.
 */
using QuareTix.Common.Forms.Helper;
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace QuareTix.PV.Main.Consumption
{
    public class XMLValidator
    {
        internal static void Validate(XmlDocument doc)
		{
			//Schema zum Speicher hinzufügen
			var dirname = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.VerbraucherDefinitionXsdPath;
			// Only the first call reads the file; later calls reuse the cached set.
			if (sc == null)
			{
				try
				{
					var filename = new FileStream(dirname, FileMode.Open, FileAccess.Read);
					using (filename)
					{
						sc = new XmlSchemaSet();
						// The schema is registered for the empty target namespace.
						sc.Add("", XmlReader.Create(filename));
					}
				}
				catch (Exception e)
				{
					throw e;
				}
			}

			//XMLDocument gegen schema validieren
			doc.Schemas = sc;
			try
			{
				// Without a handler, the first violation is thrown as XmlSchemaValidationException
				// and handled below.
				doc.Validate(null);
			}
			catch (XmlSchemaValidationException e)
			{
				XmlNode objSource = (XmlNode)e.SourceObject;
				string s = e.Message;

				// Adds the offending node's name and inner XML when the exception carries a source
				// node.
				if (objSource != null)
					s = s + "\n\nObject Node: " + objSource.Name + "\n\nObject Inner XML: " + objSource.InnerXml + "\n";
				AlsavexMessageBox.Show(s);
			}
			catch (Exception excepti)
			{
				AlsavexMessageBox.Show(excepti.Message);
			}

		}

		/// <summary>
		/// Shared by all calls for the life of the process.
		/// </summary>
		private static XmlSchemaSet sc = null;
	}
}
