/*
 * Declares the managed signature of an unmanaged function that receives, in one call, a window
 * handle, a set of native pointers and the host's startup settings. Each nint is native-sized, 32
 * bits in a 32-bit process and 64 in a 64-bit one. The strings are marshaled as null-terminated
 * ANSI text, so characters outside the current ANSI code page may not survive. Parameter order and
 * types must match the native side exactly, because nothing checks them at run time.
 */
using System.Runtime.InteropServices;

namespace PvHostInterop {
	/// <summary>
	/// With StdCall the callee removes the arguments from the stack, so any mismatch in parameter
	/// count or size corrupts the stack. The bool parameters have no MarshalAs, so they use the
	/// default 4-byte Win32 BOOL.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
	internal delegate void ProjectHostCallbacks(nint mainFormHandle,
	                                           nint pvModuleDlg,
	                                           nint horizonDlg,
	                                           nint takeHorzScrShot,
	                                           nint vSchaltDlg,
	                                           nint systemCheckDlg,
	                                           nint getNewProj,
	                                           nint saveProj,
	                                           nint saveProjAs,
	                                           nint saveProjAuto,
	                                           nint minimizeHost,
	                                           nint checkPvModuleInDb,
	                                           nint bemassPlanDlg,
	                                           nint strangPlanDlg,
	                                           nint anzPhasenWR,
	                                           nint acNennLeistungWR,
	                                           nint show3dHelp,
	                                           nint startPVSolMapService,
	                                           nint convert3DModelFile,
	                                           nint getLastError,
	                                           nint logMessage,
	                                           [MarshalAs(UnmanagedType.LPStr)] string culture,
	                                           [MarshalAs(UnmanagedType.LPStr)] string pfadIni,
	                                           [MarshalAs(UnmanagedType.LPStr)] string pfadTempProjDir,
	                                           [MarshalAs(UnmanagedType.LPStr)] string pfadTempDir,
	                                           [MarshalAs(UnmanagedType.LPStr)] string projFileName,
	                                           [MarshalAs(UnmanagedType.LPStr)] string majorVersion,
	                                           [MarshalAs(UnmanagedType.LPStr)] string minorVersion,
	                                           bool istDemo,
	                                           bool istResultLogger,
	                                           bool quality,
	                                           int autoSaveInterval);
}
