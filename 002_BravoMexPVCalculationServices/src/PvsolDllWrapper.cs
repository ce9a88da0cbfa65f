/*
 * Exposes a native PV calculation library to .NET through static P/Invoke imports bound to
 * DllPath, all using ANSI strings and stdcall. One instance method instead loads a library at run
 * time, looks up an export by name, calls it through a delegate and unloads it, so no handle
 * outlives that call.
 */
using QuareTix.Common.Helper;
using System.Runtime.InteropServices;
using System.Text;
using BravoMex.Infrastructure.Helpers;

namespace BravoMex.PV.Calculation.Services
{
    public class PvsolDllWrapper
    {
        /// <summary>
        /// The delegate's signature and calling convention must match the native export exactly, or
        /// the call can corrupt the stack.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CalcPvsolWithoutGui([MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlInputFile);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetLanguage_NET([MarshalAs(UnmanagedType.LPStr)] StringBuilder langID);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int StartEconomyCalculation_NET([MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlOeconomyFile, [MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlProjectFile, [MarshalAs(UnmanagedType.LPStr)] StringBuilder AdditionalUserDir);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void Export2dRoofAsBmp([MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlInputFile, [MarshalAs(UnmanagedType.LPStr)] StringBuilder bmpFileName);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ShowRoofDialog([MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlInputFile);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetHelpFile([MarshalAs(UnmanagedType.LPStr)] StringBuilder helpFile);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetPhysUnitsSet(int unitsSet);

        [DllImport(DllPath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetMaxCountPVModules(int maxValue);

        /// <summary>
        /// A relative path, so whether it resolves depends on the directory the process runs from.
        /// </summary>
        public const string DllPath = @".\Bin\Pvsoldll.dll";

        /// <summary>
        /// Returns the native function's integer result unchanged; the StringBuilder reaches native
        /// code as an ANSI string.
        /// </summary>
        public int Call_StartEconomyCalculation_NET_OhneGui(StringBuilder xmlInputFile)
        {
            var pvSolPointer = NativeMethods.LoadLibrary(Obfuscation.Methods.GetString(436));

            var intPtr = NativeMethods.GetProcAddress(pvSolPointer ,Obfuscation.Methods.GetString(476));

            // The delegate points into the loaded library and is only callable while that library
            // stays loaded.
            var memberFunction = (CalcPvsolWithoutGui)Marshal.GetDelegateForFunctionPointer(intPtr, typeof(CalcPvsolWithoutGui));

            var calcResult = memberFunction(xmlInputFile);

            // Freed right after the call, so memberFunction must not be invoked past this line.
            NativeMethods.FreeLibrary(pvSolPointer);

            return calcResult;

        }
    }
}
