/*
 * Handles one IPC command that converts a 3D model file from an import path to an export path
 * through AssImpWrapper. RegisterForCommands attaches the callback to the shared client under a
 * fixed command name, and UnregisterForCommands removes it with the same name and method, so the
 * two must be kept in step. The callback deserializes a JSON model holding both paths and runs the
 * conversion. It then answers with a done message carrying the boolean result and the last
 * recorded error, whether the conversion succeeds, fails or throws.
 */
using System;
using QuareTix.Common.Helper;
using BravoMex.Infrastructure.Common.Logger;
using BravoMex.Infrastructure.Common.Wow6432Models;
using BravoMex.Infrastructure.Ipc.Interfaces;
using Newtonsoft.Json;

namespace BravoMex.PV.Desktop.Wow6432.IpcCommandHandler
{
    public class IpcClientAssImpCommandHandler : IpcClientCommandHandler
    {
        public IpcClientAssImpCommandHandler(IIpcClient ipcClient, IntPtr ownerWindowHandle)
            : base(ipcClient, ownerWindowHandle, AlsavexLoggerProvider.GetLogger<IpcClientAssImpCommandHandler>())
        {
        }

        public override void RegisterForCommands()
        {
            IpcClient.RegisterForCommand("Visual3D:OnConvert3DModelFile", OnConvert3DModelFileCommand);
        }

        public override void UnregisterForCommands()
        {
            IpcClient.UnregisterForCommand("Visual3D:OnConvert3DModelFile", OnConvert3DModelFileCommand);
        }

        private void OnConvert3DModelFileCommand(string data)
        {
            // Starts false so that a null model, a deserialization exception or a conversion
            // exception is all reported as failure.
            var result = false;

            try
            {
                var model = JsonConvert.DeserializeObject<Visual3DConvertModelFileModel>(data);
                if (model is null)
                {
                    Logger.Error("Failed to deserialize data to Visual3DConvertModelFileModel");
                    // Returning here still runs the finally block, so the sender gets a done
                    // message with Result false.
                    return;
                }

                result = Convert3DModelFile(model.ImportFilePath, model.ExportFilePath);
            }
            catch (Exception ex)
            {
                Logger.Error("Invoke Convert3DModelFile failed", ex);
            }
            finally
            {
                // Built in finally so every path replies. LastError is read from AlsavexLastError,
                // which Convert3DModelFile sets when a path is invalid.
                var doneModel = new Visual3DConvertModelFileDoneModel
                {
                    Result = result,
                    LastError = AlsavexLastError.Get(false)
                };

                IpcClient.Send("Visual3D:OnConvert3DModelFileDone", JsonConvert.SerializeObject(doneModel));
            }
        }

        /// <summary>
        /// Returns false without creating the wrapper when either path is null or empty, and
        /// records the reason with AlsavexLastError.Set. Otherwise it returns what ConvertModelFile
        /// reports, or false if Init fails.
        /// </summary>
        private bool Convert3DModelFile(string importFilePath, string exportFilePath)
        {
            if (string.IsNullOrEmpty(importFilePath))
            {
                AlsavexLastError.Set($"Invalid parameter {nameof(importFilePath)}={importFilePath}");
                return false;
            }

            if (string.IsNullOrEmpty(exportFilePath))
            {
                AlsavexLastError.Set($"Invalid parameter {nameof(exportFilePath)}={exportFilePath}");
                return false;
            }

            var result = false;

            using (var assImpWrapper = new AssImpWrapper())
            {
                if (assImpWrapper.Init())
                {
                    // Flags are combined by bitwise OR starting from zero, so OR-ing a flag the
                    // preset already contains sets the same bit again and changes nothing.
                    var postProcessModelFlags = (AssImpWrapper.Flags)0;
                    postProcessModelFlags |= AssImpWrapper.FlagPreset.TargetRealTimeMaximumQuality;
                    postProcessModelFlags |= AssImpWrapper.Flags.GenerateSmoothNormals;
                    postProcessModelFlags |= AssImpWrapper.Flags.CalculateTangentSpace;
                    postProcessModelFlags |= AssImpWrapper.Flags.FindDegenerates;
                    postProcessModelFlags |= AssImpWrapper.Flags.FindInvalidData;
                    postProcessModelFlags |= AssImpWrapper.Flags.FixInFacingNormals;
                    postProcessModelFlags |= AssImpWrapper.Flags.ImproveCacheLocality;
                    postProcessModelFlags |= AssImpWrapper.Flags.JoinIdenticalVertices;

                    // Scene flags go to ConvertModelFile as a separate argument from the model
                    // flags and hold only PreTransformVertices.
                    var postProcessSceneFlags = (AssImpWrapper.Flags)0;
                    postProcessSceneFlags |= AssImpWrapper.Flags.PreTransformVertices;

                    result = assImpWrapper.ConvertModelFile(importFilePath, exportFilePath, postProcessModelFlags, postProcessSceneFlags);

                    // Deinit runs only after a successful Init. The using block disposes the
                    // wrapper on every path, including when ConvertModelFile throws.
                    assImpWrapper.Deinit();
                }
            }

            return result;
        }
    }
}
