using System;
using System.IO;
using System.Runtime.InteropServices;

namespace QuareTix.Common.Helper
{
    /// <summary>
    /// Loads the native model-import library at runtime and forwards conversions to it; Init must
    /// succeed before any conversion, since every call resolves its function from the loaded
    /// module.
    /// </summary>
    public class AssImpWrapper : IDisposable
    {
        /// <summary>
        /// Ready-made flag combinations; they can be combined with | as
        /// TargetRealTimeMaximumQuality does.
        /// </summary>
        public static class FlagPreset
        {
            public static Flags ConvertToLeftHanded
            {
                get { return Flags.MakeLeftHanded | Flags.FlipUVs | Flags.FlipWindingOrder; }
            }

            public static Flags TargetRealTimeFast
            {
                get { return Flags.CalculateTangentSpace | Flags.JoinIdenticalVertices |
                             Flags.Triangulate | Flags.GenerateNormals | Flags.SortByPrimitiveType | Flags.GenerateUVCoords; }
            }

            public static Flags TargetRealTimeQuality
            {
                get { return Flags.CalculateTangentSpace | Flags.JoinIdenticalVertices |
                             Flags.Triangulate | Flags.GenerateSmoothNormals | Flags.SplitLargeMeshes |
                             Flags.LimitBoneWeights | Flags.RemoveRedundantMaterials | Flags.SortByPrimitiveType |
                             Flags.FindDegenerates | Flags.FindInvalidData | Flags.GenerateUVCoords; }
            }

            public static Flags TargetRealTimeMaximumQuality
            {
                get { return TargetRealTimeQuality | Flags.FindInstances | Flags.ValidateDataStructure | Flags.OptimizeMeshes; }
            }
        }

        /// <summary>
        /// Values are bit masks passed unchanged as uint to the native post-processing and export
        /// calls, so each must equal the native bit; 16384 is not used here.
        /// </summary>
        [Flags]
        public enum Flags
        {
            None = 0,
            CalculateTangentSpace = 1,
            JoinIdenticalVertices = 2,
            MakeLeftHanded = 4,
            Triangulate = 8,
            RemoveComponent = 16,
            GenerateNormals = 32,
            GenerateSmoothNormals = 64,
            SplitLargeMeshes = 128,
            PreTransformVertices = 256,
            LimitBoneWeights = 512,
            ValidateDataStructure = 1024,
            ImproveCacheLocality = 2048,
            RemoveRedundantMaterials = 4096,
            FixInFacingNormals = 8192,
            SortByPrimitiveType = 32768,
            FindDegenerates = 65536,
            FindInvalidData = 131072,
            GenerateUVCoords = 262144,
            TransformUVCoords = 524288,
            FindInstances = 1048576,
            OptimizeMeshes = 2097152,
            OptimizeGraph = 4194304,
            FlipUVs = 8388608,
            FlipWindingOrder = 16777216,
            SplitByBoneCount = 33554432,
            Debone = 67108864
        }

        /// <summary>
        /// Numeric values must match the native return codes, because the export result is cast
        /// straight into this enum.
        /// </summary>
        public enum ReturnCode
        {
            Success = 0,
            Failure = -1,
            OutOfMemory = -3
        }

        // wrapper of the external module
        private ExternalDllWrapper _dll;

        /// <summary>
        /// Holds the property store created during import, not the imported scene; it is released
        /// before ImportModelFileToScene returns.
        /// </summary>
        private IntPtr _scene;

        // Init/activate the wrapped dll external module, which then enables callable functions on the composition
        /// <summary>
        /// Init/activate the wrapped dll external module, which then enables callable functions on the composition
        /// </summary>
        /// <returns>Activation of the call was successful</returns>
        public bool Init()
        {
            _dll = new ExternalDllWrapper();

            // The library is expected next to the executing assembly under this fixed 64-bit name.
            var dllFilepath = Path.Combine(FileHelper.AssemblyDirectory, "Assimp64.dll");

            return _dll.LoadDll(dllFilepath);
        }

        // Deinit/deactivate the wrapped dll external module
        /// <summary>
        /// Deinit/deactivate the external module, disables active calls on the composition
        /// </summary>
        public void Deinit()
        {
            // Throws NullReferenceException if Init was never called, because _dll is only created
            // there.
            _dll.UnloadDll();
        }

        //-------------------------------------------------------------------------------
        #region IDisposable Members
        /// <summary>
        /// Deactivates and disposes the wrapped external module
        /// </summary>
        public void Dispose()
        {
            Deinit();
            _dll.Dispose();
        }
        #endregion

        //-------------------------------------------------------------------------------

        /// <summary>
        /// Helper function to convert Assimps return type enum to readable string
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private string ConvertReturnCodeToString(ReturnCode c)
        {
            switch (c)
            {
                case ReturnCode.OutOfMemory:
                    return "Out of memory";
                case ReturnCode.Failure:
                    return "Function has failed";
                case ReturnCode.Success:
                    return "Success";
            }
            // Codes outside the enum give an empty string, so the error message then ends after
            // "Error: ".
            return "";
        }

        /// <summary>
        /// Converts a 3D model file to another 3D model file using ASSIMP.
        /// </summary>
        /// <param name="srcFilePath">Path to the source 3D model file</param>
        /// <param name="trgFilePath">Path to the destination 3D model file</param>
        /// <param name="importPostProcessingFlags">ASSIMP flags to apply on importing the source model (see: http://assimp.sourceforge.net/lib_html/postprocess_8h.html)</param>
        /// <param name="exportPreProcessingFlags">ASSIMP flags to apply on exporting the destination model (see: http://assimp.sourceforge.net/lib_html/postprocess_8h.html)</param>
        /// <returns>true for successfully converted files, false if not</returns>
        public bool ConvertModelFile(string srcFilePath, string trgFilePath, Flags importPostProcessingFlags, Flags exportPreProcessingFlags)
        {
            // Checked before any file access, so a missing target folder fails without touching an
            // existing target file.
            var d = Path.GetDirectoryName(trgFilePath);
            if (!Directory.Exists(d))
            {
                AlsavexLastError.Set($"Invalid directory ({d})! Given 3D model dirctory does not exist.");
                return false;
            }

            FileInfo fileInfo;

            try
            {
                fileInfo = new FileInfo(trgFilePath);

                // The extension is needed later as the export format id, so a target without one
                // is rejected early.
                if (string.IsNullOrEmpty(fileInfo.Extension))
                {
                    AlsavexLastError.Set($"Invalid 3D model target file extension ({trgFilePath})! Given 3D model target file has no extension.");
                    return false;
                }

                if (fileInfo.Exists)
                {
                    // Any existing target is deleted before the import is tried, so it is gone
                    // even if the import or export then fails.
                    File.Delete(trgFilePath);
                }
            }
            catch (Exception e)
            {
                AlsavexLastError.Set($"Invalid 3D model target file {trgFilePath}! Error: {e.Message}");
                return false;
            }

            // A zero scene means the import already recorded its error in AlsavexLastError.
            var scene = ImportModelFileToScene(srcFilePath, importPostProcessingFlags);
            if (scene == IntPtr.Zero)
            {
                return false;
            }

            // The scene is always released by the export call, whether or not the export succeeds.
            var b = ExportSceneToModelFile(scene, fileInfo, exportPreProcessingFlags, true);

            return b;
        }

        /// <summary>
        /// Imports 3D model file information into ASSIMPs scene structure.
        /// </summary>
        /// <param name="srcFilePath">Path to the source 3D model file</param>
        /// <param name="importPostProcessingFlags">ASSIMP flags to apply on importing the source model (see: http://assimp.sourceforge.net/lib_html/postprocess_8h.html)</param>
        /// <returns>pointer to internal ASSIMP scene structure on success, zero on failure</returns>
        private IntPtr ImportModelFileToScene(string srcFilePath, Flags importPostProcessingFlags)
        {
            // All needed functions are resolved before anything is created, so a missing export
            // leaves no native object to release.
            var importFileFct = _dll.GetFunction<DelegatesFriend.aiImportFile>("aiImportFile");
            if (importFileFct == null)
            {
                AlsavexLastError.Set("Failed to get address of unmanaged function: aiImportFile! Error: " + AlsavexLastError.Get());
                return IntPtr.Zero;
            }

            var applyPostProcessingFct = _dll.GetFunction<DelegatesFriend.aiApplyPostProcessing>("aiApplyPostProcessing");
            if (applyPostProcessingFct == null)
            {
                AlsavexLastError.Set("Failed to get address of unmanaged function: aiApplyPostProcessing! Error: " + AlsavexLastError.Get());
                return IntPtr.Zero;
            }

            var copySceneFct = _dll.GetFunction<DelegatesFriend.aiCopyScene>("aiCopyScene");
            if (copySceneFct == null)
            {
                AlsavexLastError.Set("Failed to get address of unmanaged function: aiCopyScene! Error: " + AlsavexLastError.Get());
                return IntPtr.Zero;
            }

            var createPropertyStoreFct = _dll.GetFunction<DelegatesFriend.aiCreatePropertyStore>("aiCreatePropertyStore");
            if (createPropertyStoreFct == null)
            {
                AlsavexLastError.Set("Failed to get address of unmanaged function: aiCreatePropertyStore! Error: " + AlsavexLastError.Get());
                return IntPtr.Zero;
            }

            var releasePropertyStoreFct = _dll.GetFunction<DelegatesFriend.aiReleasePropertyStore>("aiReleasePropertyStore");
            if (releasePropertyStoreFct == null)
            {
                AlsavexLastError.Set("Failed to get address of unmanaged function: aiReleasePropertyStore! Error: " + AlsavexLastError.Get());
                return IntPtr.Zero;
            }

            var setImportPropertyFloatFct = _dll.GetFunction<DelegatesFriend.aiSetImportPropertyFloat>("aiSetImportPropertyFloat");
            if (setImportPropertyFloatFct == null)
            {
                AlsavexLastError.Set("Failed to get address of unmanaged function: aiSetImportPropertyFloat! Error: " + AlsavexLastError.Get());
                return IntPtr.Zero;
            }

            IntPtr returnValue = IntPtr.Zero;

            _scene = createPropertyStoreFct();
            if (_scene == IntPtr.Zero)
            {
                AlsavexLastError.Set("Failed to call unmanaged function pointer aiCreatePropertyStore! Error: " + AlsavexLastError.Get());
                return IntPtr.Zero;
            }

            // Fixed scale factor applied to every import through the property store; changing it
            // rescales all converted models.
            setImportPropertyFloatFct(_scene, "GLOBAL_SCALE_FACTOR", 66f);

            // The 0 flags mean no post-processing during import; flags are applied in a separate
            // step so a failure can fall back to the copy.
            returnValue = importFileFct(srcFilePath, 0, IntPtr.Zero, _scene);
            if (returnValue == IntPtr.Zero)
            {
                // aiGetErrorString is looked up without a null check, unlike the other functions.
                string error = Marshal.PtrToStringAnsi(_dll.GetFunction<DelegatesFriend.aiGetErrorString>("aiGetErrorString")());
                AlsavexLastError.Set("Failed to call unmanaged function pointer aiImportFileFct! Error: " + error);
            }
            else
            {
                // keep a copy of the imported scene in case post processing fails
                copySceneFct(returnValue, out var sceneCopy);
                // If the copy fails, post-processing is skipped and the unprocessed scene is
                // returned.
                if (sceneCopy != IntPtr.Zero)
                {
                    // On success the copy is no longer needed and is released; on failure the copy
                    // replaces the result, so the caller still gets an unprocessed scene.
                    returnValue = applyPostProcessingFct(returnValue, (uint)importPostProcessingFlags);
                    if (returnValue != IntPtr.Zero)
                    {
                        var releaseImportFct = _dll.GetFunction<DelegatesFriend.aiReleaseImport>("aiReleaseImport");
                        if (releaseImportFct == null)
                        {
                            AlsavexLastError.Set("Failed to get address of unmanaged function: aiReleaseImport! Error: " + AlsavexLastError.Get());
                        }
                        else
                        {
                            releaseImportFct(sceneCopy);
                        }
                    }
                    else
                    {
                        AlsavexLastError.Set("Failed to call unmanaged function pointer aiApplyPostProcessing!");
                        returnValue = sceneCopy;
                    }
                }
            }

            // release the property store used for the import
            releasePropertyStoreFct(_scene);

            // Owned by the caller and must be released with aiReleaseImport; zero on failure.
            return returnValue;
        }

        /// <summary>
        /// Exports ASSIMP scene contents to a 3D model file. previous ImportModelFileToScene call required.
        /// </summary>
        /// <param name="scene">Pointer to internal ASSIMP scene structure to export</param>
        /// <param name="trgFileInfo">File information of the destination 3D model file</param>
        /// <param name="exportPreProcessingFlags">ASSIMP flags to apply on exporting the destination model (see: http://assimp.sourceforge.net/lib_html/postprocess_8h.html)</param>
        /// <param name="bReleaseSceneAfterExport">Flag if ASSIMP scene strutcture shall be released after successful export</param>
        /// <returns>true for success, false for failure</returns>
        private bool ExportSceneToModelFile(IntPtr scene, FileSystemInfo trgFileInfo, Flags exportPreProcessingFlags, bool bReleaseSceneAfterExport)
        {
            var exportFileFct = _dll.GetFunction<DelegatesFriend.aiExportScene>("aiExportScene");
            if (exportFileFct == null)
            {
                AlsavexLastError.Set("Failed to get address of unmanaged function: aiExportScene! Error: " + AlsavexLastError.Get());
                return false;
            }

            var ext = trgFileInfo.Extension;
            // The native export takes the format id without the dot, e.g. ".obj" becomes "obj".
            ext = ext.Replace(".", string.Empty);

            //return code = non-zero failure code
            //return true for success
            ReturnCode returnInt = exportFileFct(scene, ext, trgFileInfo.FullName, (uint)exportPreProcessingFlags);
            // Any non-zero code counts as failure, including codes not named in ReturnCode.
            if (returnInt != 0)
            {
                AlsavexLastError.Set("Failed to call unmanaged function pointer aiExportScene! Error: " + ConvertReturnCodeToString(returnInt));
            }

            // The release happens even after a failed export, so the pointer must not be used
            // afterwards when the flag is true.
            if (bReleaseSceneAfterExport)
            {
                var releaseFct = _dll.GetFunction<DelegatesFriend.aiReleaseImport>("aiReleaseImport");
                if (releaseFct == null)
                {
                    AlsavexLastError.Set("Failed to get address of unmanaged function: aiReleaseImport! Error: " + AlsavexLastError.Get());
                }
                else
                {
                    releaseFct(scene);
                }
            }

            return returnInt == ReturnCode.Success;
        }

        public AssImpWrapper()
        {
            _scene = IntPtr.Zero;
        }
    }
}
