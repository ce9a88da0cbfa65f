/*
 * Declares stdcall delegate types for crossing into native 3D code. Two are callback shapes,
 * returning bool with or without an Int32 argument. InitVisu3D takes twenty-one function pointers
 * as IntPtr, seven ANSI strings, three flags and an interval.
 */
using System;
using System.Runtime.InteropServices;

namespace BravoMex.PV.Desktop.Wow6432.Visual3D
{
    /// <summary>
    /// A bool return marshals by default as a 4-byte Win32 BOOL, so the native side must use that
    /// type, not a 1-byte bool.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    internal delegate bool CallbackWithInt32Param(Int32 i32);

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    internal delegate bool Callback();

    /// <summary>
    /// A delegate whose pointer is passed in these IntPtr slots must stay referenced while native
    /// code may call it, or the garbage collector can collect it. Strings go as null-terminated
    /// ANSI text.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
    internal delegate void InitVisu3D(
        IntPtr mainFormHandle,
        IntPtr pvModuleDlg,
        IntPtr horizonDlg,
        IntPtr takeHorzScrShot,
        IntPtr vSchaltDlg,
        IntPtr systemCheckDlg,
        IntPtr getNewProj,
        IntPtr saveProj,
        IntPtr saveProjAs,
        IntPtr saveProjAuto,
        IntPtr minimizeHost,
        IntPtr checkPvModuleInDb,
        IntPtr bemassPlanDlg,
        IntPtr strangPlanDlg,
        IntPtr anzPhasenWR,
        IntPtr acNennLeistungWR,
        IntPtr show3dHelp,
        IntPtr startPVSolMapService,
        IntPtr convert3DModelFile,
        IntPtr getLastError,
        IntPtr logMessage,
        [MarshalAs(UnmanagedType.LPStr)]string culture,
        [MarshalAs(UnmanagedType.LPStr)]string pfadIni,
        [MarshalAs(UnmanagedType.LPStr)]string pfadTempProjDir,
        [MarshalAs(UnmanagedType.LPStr)]string pfadTempDir,
        [MarshalAs(UnmanagedType.LPStr)]string projFileName,
        [MarshalAs(UnmanagedType.LPStr)]string majorVersion,
        [MarshalAs(UnmanagedType.LPStr)]string minorVersion,
        Boolean istDemo,
        Boolean istResultLogger,
        Boolean quality,
        Int32 autoSaveInterval);
}
