/*
 * Declares cdecl delegate types matching exports of the Assimp C API. Each delegate carries the
 * export name in UnmanagedFunctionName, so a loader can look it up in the DLL and bind it. Strings
 * are marshalled as ANSI char pointers. Scenes and property stores pass as opaque IntPtr handles,
 * which the caller creates and releases through the matching create and release delegates.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareTix.Common.Helper
{
    /// <summary>
    /// Delegates of the functions of the Assimp library (C interface) that AssImpWrapper loads
    /// from the DLL at run time.
    /// </summary>
    internal static class DelegatesFriend
    {
        /// <summary>Imports a model file with the given property store (aiImportFileExWithProperties).</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [UnmanagedFunctionName("aiImportFile")]
        internal delegate IntPtr aiImportFile([MarshalAs(UnmanagedType.LPStr)] string file, uint flags, IntPtr fileIO, IntPtr propertyStore);

        /// <summary>
        /// Runs post-processing steps on an imported scene and returns the scene pointer; Assimp
        /// returns null when a step fails.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [UnmanagedFunctionName("aiApplyPostProcessing")]
        internal delegate IntPtr aiApplyPostProcessing(IntPtr scene, uint flags);

        /// <summary>
        /// The copy arrives through the out parameter, not as a return value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [UnmanagedFunctionName("aiCopyScene")]
        internal delegate void aiCopyScene(IntPtr scene, out IntPtr sceneCopy);

        /// <summary>
        /// A store from this delegate is filled through aiSetImportPropertyFloat, passed to
        /// aiImportFile and then freed with aiReleasePropertyStore.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [UnmanagedFunctionName("aiCreatePropertyStore")]
        internal delegate IntPtr aiCreatePropertyStore();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [UnmanagedFunctionName("aiReleasePropertyStore")]
        internal delegate void aiReleasePropertyStore(IntPtr propertyStore);

        /// <summary>
        /// The property name is marshalled as an ANSI string; the value is a single-precision
        /// float.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [UnmanagedFunctionName("aiSetImportPropertyFloat")]
        internal delegate void aiSetImportPropertyFloat(IntPtr propertyStore, [MarshalAs(UnmanagedType.LPStr)] string name, float value);

        /// <summary>Returns a pointer to the ANSI text of the last error.</summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [UnmanagedFunctionName("aiGetErrorString")]
        internal delegate IntPtr aiGetErrorString();

        /// <summary>
        /// Frees a scene returned by the import delegate; the pointer must not be used afterwards.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [UnmanagedFunctionName("aiReleaseImport")]
        internal delegate void aiReleaseImport(IntPtr scene);

        /// <summary>
        /// Both the format id and the target path are ANSI strings, and the native result maps onto
        /// AssImpWrapper.ReturnCode.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [UnmanagedFunctionName("aiExportScene")]
        internal delegate AssImpWrapper.ReturnCode aiExportScene(IntPtr scene, [MarshalAs(UnmanagedType.LPStr)] string formatId, [MarshalAs(UnmanagedType.LPStr)] string fileName, uint preProcessing);
    }
}
