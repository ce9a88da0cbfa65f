/*
 * Keeps a system type and a fix-type flag and moves them to and from a SystemTypeOnProgramStart
 * XML element. The constructor sets defaults, and Load overwrites them only when that element
 * exists. Save appends a new element to the given parent, so saving twice into the same parent
 * leaves two such elements.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Xml.Linq;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models.Enums;
// ReSharper disable BuiltInTypeReferenceStyle

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// Configuration of the system type used on program start.
    /// </summary>
    internal class ProjectTypeOnProgramStart : IProjectTypeOnProgramStart
    {
        public SystemTypeId SystemTypeId { get; set; }

        public bool LoadFixProjectType { get; set; }

        public ProjectTypeOnProgramStart()
        {
            SystemTypeId = SystemTypeId.OnGridPVAdvanced;
            LoadFixProjectType = false;
        }

        public void Load(XElement parent)
        {
            XElement elem = parent.Element("SystemTypeOnProgramStart");
            if (elem != null)
            {
                // Parsing ignores case. A missing Id attribute passes null and Enum.Parse throws,
                // as it does for an unknown name, so the default survives only when the whole
                // element is absent.
                var systemType = (SystemTypeId)Enum.Parse(typeof(SystemTypeId), elem.Attribute("Id")?.Value, true);
                SystemTypeId = systemType;

                // The current value is passed in as the fallback, and the flag is changed only
                // through the returned value.
                bool fixType = AlsavexXmlReader.ReadAttribute(elem, "LoadFixProjectType", LoadFixProjectType);
                LoadFixProjectType = fixType;
            }
        }

        public void Save(XElement parent)
        {
            // The enum is written by its name, which is the form Load parses back.
            XElement projConfigElement = new XElement("SystemTypeOnProgramStart",
                new XAttribute("Id", SystemTypeId),
                new XAttribute("LoadFixProjectType", LoadFixProjectType));

            parent.Add(projConfigElement);
        }

    }
}
