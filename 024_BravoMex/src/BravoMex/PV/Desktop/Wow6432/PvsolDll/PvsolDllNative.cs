/*
 * Declares the native library's exports for platform invoke. Every entry uses stdcall and ANSI
 * strings, so .NET strings are converted to single-byte text in the system code page before each
 * call. The library path comes from the program's own wrapper, so both load the same file.
 */
using System.Runtime.InteropServices;

namespace BravoMex.PV.Desktop.Wow6432.PvsolDll
{
    /// <summary>
    /// The exports of the native roof and economy library the helper process hosts; strings are
    /// passed as ANSI, like the program's own declarations of the same library.
    /// </summary>
    internal static class PvsolDllNative
    {
        /// <summary>
        /// Sharing the wrapper's constant keeps one file name for both sets of declarations.
        /// </summary>
        private const string DllPath = BravoMex.PV.Calculation.Services.PvsolDllWrapper.DllPath;

        /// <summary>
        /// A bool return is marshaled as a 4-byte Win32 BOOL, where any nonzero value reads as
        /// true.
        /// </summary>
        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetHelpFile([MarshalAs(UnmanagedType.LPStr)] string helpFile);

        /// <summary>
        /// Characters that have no equivalent in the ANSI code page are replaced during marshaling.
        /// </summary>
        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetLanguage_NET([MarshalAs(UnmanagedType.LPStr)] string langID);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void Export2dRoofAsBmp([MarshalAs(UnmanagedType.LPStr)] string xmlInputFile, [MarshalAs(UnmanagedType.LPStr)] string bmpFileName);

        /// <summary>
        /// Plain 32-bit integers pass by value with no conversion.
        /// </summary>
        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetMaxCountPVModules(int maxValue);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetPhysUnitsSet(int unitsSet);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ShowRoofDialog([MarshalAs(UnmanagedType.LPStr)] string xmlInputFile);
    }
}
