/*
 * Holds six lists of (DeviceType, Descriptor, PriceId) tuples for security devices at different
 * positions, and moves them to and from XML. Save writes one DefaultSecurityDevicesConsumers
 * element with one child per list, and Serialize fills each child with SecurityDevice elements.
 * Load finds that element under the given parent and rebuilds every list through Deserialize,
 * which filters and de-duplicates the entries.
 */
using System;
using System.Collections.Generic;

using QuareTix.Common;

using System.Linq;
using System.Xml.Linq;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    class DefaultSecurityDeviceData
    {
        /// <summary>
        /// Every list starts empty, so Save can run before any Load without meeting a null list.
        /// </summary>
        public DefaultSecurityDeviceData()
        {
            SecurityDevices_BeforeConsumer = new List<(string, string, int)>();
            SecurityDevices_AfterConsumer = new List<(string, string, int)>();
            SecurityDevices_BeforeInverter = new List<(string, string, int)>();
            SecurityDevices_AfterInverter = new List<(string, string, int)>();
            SecurityDevices_Dc = new List<(string, string, int)>();
            SecurityDevices_String = new List<(string, string, int)>();
        }

        public List<(string DeviceType, string Descriptor, int PriceId)> SecurityDevices_BeforeConsumer { get; set; }
        public List<(string DeviceType, string Descriptor, int PriceId)> SecurityDevices_AfterConsumer { get; set; }
        public List<(string DeviceType, string Descriptor, int PriceId)> SecurityDevices_BeforeInverter { get; set; }
        public List<(string DeviceType, string Descriptor, int PriceId)> SecurityDevices_AfterInverter { get; set; }
        public List<(string DeviceType, string Descriptor, int PriceId)> SecurityDevices_Dc { get; set; }
        public List<(string DeviceType, string Descriptor, int PriceId)> SecurityDevices_String { get; set; }


        /// <summary>
        /// Writes each tuple as a SecurityDevice element with three attributes. A null Descriptor
        /// is written as an empty string, but DeviceType is written as is and so must not be null,
        /// since XAttribute does not accept a null value.
        /// </summary>
        private XElement Serialize(IEnumerable<(string DeviceType, string Descriptor, int PriceId)> list, string elementName)
        {
            var securityDevices = new XElement(elementName);
            foreach (var s in list)
            {
                var el = new XElement("SecurityDevice",
                new XAttribute("DeviceType", s.DeviceType),
                new XAttribute("Descriptor", s.Descriptor ?? string.Empty),
                new XAttribute("PriceId", s.PriceId));
                securityDevices.Add(el);
            }
            return securityDevices;
        }

        /// <summary>
        /// Rebuilds one list from its container element; a missing container gives an empty list,
        /// and children not named SecurityDevice are skipped.
        /// </summary>
        private List<(string DeviceType, string Descriptor, int PriceId)> Deserialize(XElement xElement)
        {
            var list = new List<(string DeviceType, string Descriptor, int PriceId)>();
            if (xElement == null)
            {
                return list;
            }

            foreach (var el in xElement.Elements())
            {
                if (el.Name != "SecurityDevice")
                {
                    continue;
                }

                var deviceType = AlsavexXmlReader.ReadAttribute<string>(el, "DeviceType", String.Empty);
                var descriptor = AlsavexXmlReader.ReadAttribute<string>(el, "Descriptor", String.Empty);
                var priceIdString = AlsavexXmlReader.ReadAttribute<string>(el, "PriceId", String.Empty);

                // Entries without a DeviceType are dropped entirely.
                if (!String.IsNullOrEmpty(deviceType))
                {
                    if (String.IsNullOrEmpty(descriptor))
                    {
                        descriptor = String.Empty;
                    }

                    // PriceId stays 1 whenever ToInt throws; the exception is swallowed, so the
                    // entry is still kept.
                    int priceId = 1;
                    try
                    {
                        priceId = priceIdString.ToInt();
                    }
                    catch (Exception)
                    {
                    }
                    // An entry equal to an earlier one in all three fields is skipped. For
                    // example, two identical SecurityDevice elements with DeviceType A, an empty
                    // Descriptor and PriceId 3 give one tuple. The check scans the whole list for
                    // each entry.
                    if (!list.Any(x => x.DeviceType.Equals(deviceType) && x.Descriptor.Equals(descriptor) && x.PriceId.Equals(priceId)))
                    {
                        list.Add((deviceType, descriptor, priceId));
                    }
                }
            }

            return list;
        }

        #region load & save



        /// <summary>
        /// If the DefaultSecurityDevicesConsumers element is absent, every list keeps its current
        /// contents. If it is present, each list is replaced, and a missing child element yields an
        /// empty list.
        /// </summary>
        public void Load(XElement parent)
        {
            XElement elemConsumers = parent.Element(@"DefaultSecurityDevicesConsumers");
            if (elemConsumers == null)
            {
                return;
            }

            SecurityDevices_AfterConsumer = Deserialize(elemConsumers.Element(@"SecurityDevices_AfterConsumer"));
            SecurityDevices_BeforeConsumer = Deserialize(elemConsumers.Element(@"SecurityDevices_BeforeConsumer"));
            SecurityDevices_BeforeInverter = Deserialize(elemConsumers.Element(@"SecurityDevices_BeforeInverter"));
            SecurityDevices_AfterInverter = Deserialize(elemConsumers.Element(@"SecurityDevices_AfterInverter"));
            SecurityDevices_Dc = Deserialize(elemConsumers.Element(@"SecurityDevices_Dc"));
            SecurityDevices_String = Deserialize(elemConsumers.Element(@"SecurityDevices_String"));
        }

        /// <summary>
        /// Appends a new element on each call and never removes an existing one, so saving twice to
        /// one parent leaves two copies, of which Load reads only the first.
        /// </summary>
        public void Save(XElement parent)
        {
            var elConsumers = new XElement(@"DefaultSecurityDevicesConsumers",
                    new object[] {
                                Serialize(SecurityDevices_AfterConsumer, @"SecurityDevices_AfterConsumer")
                                ,Serialize(SecurityDevices_BeforeConsumer, @"SecurityDevices_BeforeConsumer")
                                ,Serialize(SecurityDevices_BeforeInverter, @"SecurityDevices_BeforeInverter")
                                ,Serialize(SecurityDevices_AfterInverter, @"SecurityDevices_AfterInverter")
                                ,Serialize(SecurityDevices_Dc, @"SecurityDevices_Dc")
                                ,Serialize(SecurityDevices_String, @"SecurityDevices_String") });
            parent.Add(elConsumers);
        }

        #endregion
    }
}
