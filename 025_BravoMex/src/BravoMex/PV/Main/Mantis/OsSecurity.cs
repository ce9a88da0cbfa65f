/*
 * Queries the local SecurityCenter2 WMI namespace for antivirus and antispyware products. Each
 * product becomes a display name plus an enabled flag taken from one bit of productState. The
 * formatted variants list the products one per line as "name , True" or "name , False".
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Text;
 using Convert = System.Convert;

namespace BravoMex.PV.Main.Mantis
{
    public class SecuritySoftwareInfo
    {
        public bool Enabled { get; set; }
        public string DisplayName { get; set; }
    }

    public static class OsSecurity
    {
        public static string GetAvSoftwareInfosAsFormattedString()
        {
            var sec = GetAvSoftwareInfos();
            return GetFormattedString(sec);
        }

        /// <summary>
        /// The query runs only when Get is called. If the namespace is missing or access is denied,
        /// Get throws, and nothing in this class catches it.
        /// </summary>
        public static IEnumerable<SecuritySoftwareInfo> GetAvSoftwareInfos()
        {
            const string queryString = "\\\\localhost\\root\\SecurityCenter2", queryTable = "AntivirusProduct";
            var objectQuery = new ManagementObjectSearcher(queryString, "select * from " + queryTable);
            var collection = objectQuery.Get();
            return GetSecurityInfosFromCollection(collection);
        }

        public static string GetAntiSpyWareInfosAsFormattedString()
        {
            var sec = GetAntiSpyWareInfos();
            return GetFormattedString(sec);
        }

        public static IEnumerable<SecuritySoftwareInfo> GetAntiSpyWareInfos()
        {
            const string queryString = "\\\\localhost\\root\\SecurityCenter2", queryTable = "AntiSpywareProduct";
            var objectQuery = new ManagementObjectSearcher(queryString, "select * from " + queryTable);
            var collection = objectQuery.Get();
            return GetSecurityInfosFromCollection(collection);
        }

        private static IEnumerable<SecuritySoftwareInfo> GetSecurityInfosFromCollection(
            ManagementObjectCollection collection)
        {
            var rv = new List<SecuritySoftwareInfo>();

            foreach (var managementBaseObject in collection)
            {
                var displayName = managementBaseObject["displayName"];
                // productState is unboxed straight to uint, so a value of any other type throws
                // InvalidCastException.
                var productState = (uint) managementBaseObject["productState"];
                // Enabled is bit 12 of productState. For 0x41000, shifting right by 12 gives 0x41
                // and &1 gives 1, so the flag is true. For 0x40000 the shift gives 0x40 and &1
                // gives 0, so the flag is false.
                var enabled = ((productState >> 12) & 1U) != 0U;
                var av = new SecuritySoftwareInfo();
                av.DisplayName = displayName.ToString();
                av.Enabled = enabled;
                rv.Add(av);
            }

            return rv;
        }

        private static string GetFormattedString(IEnumerable<SecuritySoftwareInfo> securitySoftwareInfos)
        {
            var stringBuilder = new StringBuilder();
            foreach (var sec in securitySoftwareInfos)
            {
                // A line break goes before every entry except the first, so there is no trailing
                // newline. Two products give "A , True", a line break, then "B , False"; no
                // products give an empty string.
                if (stringBuilder.Length != 0)
                {
                    stringBuilder.AppendLine();
                }

                stringBuilder.Append(string.Format("{0} , {1}", sec.DisplayName, sec.Enabled));
            }

            return stringBuilder.ToString();
        }
    }
}
