/*
 * Reads Windows display scaling and per-executable compatibility entries in the registry. It uses
 * the scaling to set a HdrFixedColumns flag under SonnenstandsDetails in two XML trees.
 * GetScalingFactor asks GDI for the desktop's logical vertical DPI and maps known values to
 * factors. IsScreenFullHD and AdjustForDpiSettings build on that factor. The registry helpers look
 * up the entry assembly's full path as a value name under the compatibility Layers key in HKCU and
 * HKLM, then look for HIGHDPIAWARE in it. The only shared state is that static key path.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using Microsoft.Win32;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    public class Visu3DIniAdjuster
    {

        /// <summary>
        /// Windows keeps per-executable compatibility flags under this key, one value per full
        /// executable path.
        /// </summary>
        private static string _strRegistryPath = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers";

        /// <summary>
        /// This is the GetDeviceCaps index for logical pixels per inch along the screen height.
        /// </summary>
        private const int LogPixelsY = 90;

        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// Returns true for any factor of at most 1. That covers 100% and also the -1 that
        /// GetScalingFactor returns on failure.
        /// </summary>
        private bool IsScreenFullHD()
        {
            //get scaling factor 100-> 1 or 125 -> 1.25 ect.
            var scalingFactor = GetScalingFactor();
            bool isFullHd = scalingFactor <= 1;

            return isFullHd;
        }

        /// <summary>
        /// OpenSubKey throws SecurityException only on missing permission, and returns null for a
        /// key that does not exist. A missing key therefore still counts as readable. If both hives
        /// fail, HKCU alone is tried again, and success there also returns true.
        /// </summary>
        public static bool ReadAccessForRegistry()
        {
            try
            {
                // Read permission is required only.
                Registry.CurrentUser.OpenSubKey(_strRegistryPath, RegistryKeyPermissionCheck.ReadSubTree);
                Registry.LocalMachine.OpenSubKey(_strRegistryPath, RegistryKeyPermissionCheck.ReadSubTree);
                return true;
            }
            catch (SecurityException)
            {
                // test if admin user
                try
                {
                    Registry.CurrentUser.OpenSubKey(_strRegistryPath, RegistryKeyPermissionCheck.ReadSubTree);
                   return true;
                }
                catch (SecurityException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// HKCU is checked first. A HIGHDPIAWARE entry in either hive makes the result true.
        /// </summary>
        public static bool HasHighDpiAwareSetting()
        {
            var registryKeyLocalMachine = Registry.LocalMachine.OpenSubKey(_strRegistryPath, false);
            var registryKeyCurrentUser = Registry.CurrentUser.OpenSubKey(_strRegistryPath, false);

            return HasHighDpi(registryKeyCurrentUser) || HasHighDpi(registryKeyLocalMachine);

        }

        /// <summary>
        /// Returns false for a null key, a missing value or any exception. The match is
        /// case-sensitive on the value text. The key passed in is disposed once it has been read.
        /// </summary>
        private static bool HasHighDpi(RegistryKey registry)
        {
            try
            {
                var exePath = Assembly.GetEntryAssembly().Location;
                if (registry != null)
                {
                    var value = registry.GetValue(exePath);
                    registry.Dispose();

                    if (value == null)
                        return false;

                    return value.ToString().Contains("HIGHDPIAWARE");
                }
                else
                {
                    return false;
                }
                
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Once visu3Dnode is non-null, inidatenNode is used without a null check. Nothing changes
        /// unless both trees have a SonnenstandsDetails child.
        /// </summary>
        public XElement AdjustForDpiSettings(XElement visu3Dnode, XElement inidatenNode)
        {
            if (visu3Dnode != null)
            {
                XElement sonnenstandsdetails = visu3Dnode.XPathSelectElement("SonnenstandsDetails");
                XElement inidatenSonnenstandsdetails = inidatenNode.XPathSelectElement("SonnenstandsDetails");
                if (sonnenstandsdetails != null && inidatenSonnenstandsdetails != null)
                {
                    XElement hdrFixedColumns = sonnenstandsdetails.XPathSelectElement("HdrFixedColumns");
                    XElement inidatenHdrFixedColumns
                        = inidatenSonnenstandsdetails.XPathSelectElement("HdrFixedColumns");

                    float scalingFactor = GetScalingFactor();
                    // Both factors are only printed. The decision below reads the GDI factor again
                    // through IsScreenFullHD.
                    float scalingFactorFromDisplaySettings = BravoMex.Infrastructure.Common.Helper.ScalingDetection.ScalingFactor;
                    Console.WriteLine("Sonnentand fix node");
                    Console.WriteLine("Sonnentand a: " + scalingFactor);
                    Console.WriteLine("Sonnentand b: " + scalingFactorFromDisplaySettings);

                    // With scaling above 100% (for example 144 DPI, giving 1.5), the visu3D flag
                    // becomes "True" and the inidaten flag "False". Either element is created if
                    // it is missing.
                    if (!IsScreenFullHD())
                    {
                        if (hdrFixedColumns != null) hdrFixedColumns.Value ="True";
                        else sonnenstandsdetails.Add(new XElement("HdrFixedColumns", "True"));

                        if (inidatenHdrFixedColumns != null) inidatenHdrFixedColumns.Value = "False";
                        else inidatenSonnenstandsdetails.Add(new XElement("HdrFixedColumns", "False"));
                    }
                    else
                    {
                        // At 100%, changes happen only when the inidaten flag reads "true" in any
                        // case. The visu3D flag then becomes "False" and the inidaten flag stays
                        // "True". A missing or false inidaten flag leaves both trees as they are.
                        if (inidatenHdrFixedColumns != null)
                        {
                            bool isFixed = inidatenHdrFixedColumns.Value.ToLower().Equals("true");
                            if (isFixed)
                            {
                                if (hdrFixedColumns != null) hdrFixedColumns.Value = "False";
                                else sonnenstandsdetails.Add(new XElement("HdrFixedColumns", "False"));

                                inidatenHdrFixedColumns.Value = "True";
                            }
                        }
                    }
                }
            }

            // The same instance is returned, modified in place. A null input gives null.
            return visu3Dnode;
        }

        /// <summary>
        /// With a single monitor this returns false without touching the registry, because of
        /// short-circuit evaluation.
        /// </summary>
        public static bool MoreThanOneMonitorAndNoReadAccessForRegistryOrHighDpiAwareSetting()
        {
            int monitorCount = Screen.AllScreens.Length;

            return (monitorCount > 1 && (!ReadAccessForRegistry() || HasHighDpiAwareSetting()));
        }

        /// <summary>
        /// Reads HKCU only. Returns the raw value text, or "NotSet" for a missing key, a missing
        /// value or any exception.
        /// </summary>
        public static string HighDpiAwareSetting()
        {
            try
            {
                var registryKey = Registry.CurrentUser.OpenSubKey(_strRegistryPath, false);
                var exePath = Assembly.GetEntryAssembly().Location;

                if (registryKey != null)
                {
                    var value = registryKey.GetValue(exePath);
                    if (value == null) 
                        return "NotSet";

                    registryKey.Dispose();

                    return value.ToString();
                }

                return "NotSet";
            }
            catch (Exception ie)
            {
                return "NotSet";
            }
        }

        /// <summary>
        /// Maps 192 DPI to 2, 168 to 1.75, 144 to 1.5 and 120 to 1.25. Any other value, such as 96,
        /// gives 1. For example, 144 / 96 = 1.5. Any exception returns -1, and the Graphics object
        /// is always disposed.
        /// </summary>
        public static float GetScalingFactor()
        {
            Graphics g = null;

            try
            {
                g = Graphics.FromHwnd(IntPtr.Zero);
                IntPtr desktop = g.GetHdc();
                int logicalDpi = GetDeviceCaps(desktop, LogPixelsY);

                float factor = 0; //result
                if (logicalDpi == 192) // 200%
                {
                    factor = 2f;
                }
                else if (logicalDpi == 168) // 175%
                {
                    factor = 1.75f;
                }
                else if (logicalDpi == 144) // 150%
                {
                    factor = 1.5f;
                }
                else if (logicalDpi == 120) // 125%
                {
                    factor = 1.25f;
                }
                else // 100% 
                {
                    factor = 1f;
                }

                return factor;
            }
            catch (Exception ex)
            {
                return -1;
            }
            finally
            {
                g?.Dispose();
            }
        }
    }
}
