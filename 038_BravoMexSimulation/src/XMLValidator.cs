using System;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.CompilerServices;

namespace BravoMex.Simulation {
  /// <summary>
  /// XMLValidator class. Implements the validation of XML documents.
  /// </summary>
  public class XMLValidator {
    /// <summary>
    /// XML validation method.
    /// </summary>
    /// <param name="doc">XML document to be validated.</param>
    /// <exception cref="SimulationFrameworkException">Illformed XML.</exception>
    /// <exception cref="SimulationFrameworkWarning">The document cannot be validated.</exception>
    [MethodImpl (MethodImplOptions.NoInlining)]
    internal void Validate (XmlDocument doc) {
      // Location of the schema.
      string schemaLocation = "Simulation.xsd";

      // Create system schema.
      try {
        XmlSchemaSet sc = new XmlSchemaSet ();
        // The relative path resolves against the process working directory, so starting the
        // program from another folder can lose the schema.
        sc.Add ("", schemaLocation);
        doc.Schemas = sc;
      } catch (Exception e) {
        SimulationFrameworkWarning w = new SimulationFrameworkWarning ("XML Validation: Cannot open schema document '" + schemaLocation + "'. Possible loss of validation. Reason: " + e.Message + ".");
        // If warnings are not configured to throw, the document is used without any validation.
        if (ExceptionHandling.Throw (typeof (SimulationFrameworkWarning))) {
          throw w;
        } else {
          return;
        }
      }

      // Validate simulation XML document.
      try {
        // With a null handler, the first schema violation throws. No later violations are
        // reported.
        doc.Validate (null);
      } catch (XmlSchemaValidationException e) {
        // SourceObject may not be a node, and in that case this cast throws inside the catch
        // handler.
        XmlNode src = (XmlNode)e.SourceObject;
        string error = e.Message;
        if (src != null) {
          error = error + " Source is of name <" + src.Name + ">, with contents:" + Environment.NewLine + src.InnerXml + Environment.NewLine + Environment.NewLine;
        }
        SimulationFrameworkWarning w = new SimulationFrameworkWarning ("XML Validation failed for schema document '" + schemaLocation + "' with error: " + error);
        // If the warning is suppressed, execution returns normally even though the document failed
        // validation.
        if (ExceptionHandling.Throw (typeof (SimulationFrameworkWarning))) {
          throw w;
        }
      } catch (Exception e) {
        // This wraps any other failure, such as ill-formed XML, as an error. Only the message is
        // kept, and the original stack is lost.
        throw new SimulationFrameworkException (e.Message);
      }
    }
  }
}
