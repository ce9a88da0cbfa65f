/*
 * Keeps one on/off flag for usage statistics and stores it as an IsActive child element of the
 * parent passed in.
 */
using QuareTix.Common;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using System.Xml.Linq;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    internal class UsageStatistics : IUsageStatastics
    {
        #region Members

        private bool isActive;

        #endregion

        #region Implemented Interfaces

        #region IUsageStatastics

        public void Load(XElement parent)
        {
            // A missing IsActive element leaves the flag unchanged, which is false for a new
            // instance.
            XElement element = parent.Element("IsActive");
            if (element != null)
            {
                IsActive = element.Value.ToBool();
            }
        }

        public void Save(XElement parent)
        {
            XElement isActiveElement = new XElement("IsActive");
            // bool.ToString writes "True" or "False"; Load turns the text back with ToBool.
            isActiveElement.Value = IsActive.ToString();
            parent.Add(isActiveElement);
        }

        public bool IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
            }
        }

        #endregion
        #endregion
    }
}
