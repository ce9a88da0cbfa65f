using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Linq;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
    /// <summary>
    /// We add these which indicate how an enum is named inside the table to TableTemplateLayout via attribute. Then we 
    /// can pick these from enum. 
    /// </summary>
    class TableTemplateInnerTextInDocxAttribute : Attribute
    {
        private readonly string tableInnerText;

        public TableTemplateInnerTextInDocxAttribute(string tableInnerText)
        {
            this.tableInnerText = tableInnerText;
        }

        public string TableInnerText => tableInnerText;
    }
}
