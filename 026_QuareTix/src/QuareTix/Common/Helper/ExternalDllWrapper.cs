/*
 * Loads a native library from a file path with LoadLibrary, holds its module handle, and turns
 * exported functions into managed delegates of a caller-chosen type. LoadDll stores the path and
 * loads it; GetFunction<T> goes through the same loading step, so it also loads lazily if no
 * handle is held yet, then looks up the export with GetProcAddress and marshals it. Failures are
 * reported by writing to AlsavexLastError and returning false or null rather than by throwing. The
 * handle field is the shared state: nonzero means loaded, and UnloadDll or Dispose frees it and
 * resets it to zero.
 */
namespace QuareTix.Common.Helper
{
    using System;
    using System.Runtime.InteropServices;

    public class ExternalDllWrapper : IDisposable
    {
        /// <summary>
        /// Module handle returned by LoadLibrary; IntPtr.Zero means nothing is loaded, and
        /// IsDllLoaded reads only this field.
        /// </summary>
        private IntPtr _handle;
        /// <summary>
        /// Kept so that GetFunction can load the library on demand through LoadDllIfNotLoaded.
        /// </summary>
        private string _dllFilePath;

        /// <summary>
        /// Frees the library through UnloadDll; a second Dispose does nothing because the handle is
        /// already zero.
        /// </summary>
        public void Dispose()
        {
            this.UnloadDll();
        }

        /// <summary>
        /// Returns false and records the error in AlsavexLastError on a null or empty path. A new path
        /// does not replace a library that is already loaded; unload first to switch.
        /// </summary>
        public bool LoadDll(string dllFilePath)
        {
            if (string.IsNullOrEmpty(dllFilePath))
            {
                AlsavexLastError.Set(@"Null pointer exception", "ExternalDllWrapper:LoadDll", "Null pointer exception", 0x33);
                return false;
            }
            // The path is stored before the load attempt, so after a failure a later GetFunction
            // call retries the same path.
            this._dllFilePath = dllFilePath;
            return this.LoadDllIfNotLoaded();
        }

        public void UnloadDll()
        {
            if (this.IsDllLoaded)
            {
                // The handle is cleared whatever FreeLibrary returns, so IsDllLoaded turns false
                // and a later load starts fresh.
                NativeMethods.FreeLibrary(this._handle);
                this._handle = IntPtr.Zero;
            }
        }

        public bool IsDllLoaded
        {
            get
            {
                return (this._handle != IntPtr.Zero);
            }
        }

        /// <summary>
        /// Does nothing when a handle is already held. Every failure sets AlsavexLastError and leaves
        /// the handle at zero, so the return value equals IsDllLoaded.
        /// </summary>
        private bool LoadDllIfNotLoaded()
        {
            if (!this.IsDllLoaded)
            {
                if (string.IsNullOrEmpty(this._dllFilePath))
                {
                    AlsavexLastError.Set(@"dllFilePath not set", "ExternalDllWrapper:LoadDll", "Null pointer exception", 0x4b);
                    return IsDllLoaded;
                }

                {
                    // Checked before LoadLibrary so that a missing file gets its own message and
                    // error code.
                    if (!System.IO.File.Exists(this._dllFilePath))
                    {
                        AlsavexLastError.Set(@"Dll File " + this._dllFilePath + @" not found", "ExternalDllWrapper:LoadDll", "Null pointer exception", 0x4f);
                        return IsDllLoaded;
                    }

                    {
                        // LoadLibrary returns zero on failure, which the following IsDllLoaded
                        // check detects.
                        this._handle = NativeMethods.LoadLibrary(this._dllFilePath);
                        if (!this.IsDllLoaded)
                        {
                            AlsavexLastError.Set(@"LoadLibrary Failed for " + this._dllFilePath + @":" + NativeMethods.LastWind32Error, "ExternalDllWrapper:LoadDll", "Null pointer exception", 0x56);
                        }
                    }
                }
            }
            return this.IsDllLoaded;
        }

        public T GetFunction<T>(string functionName) where T : class
        {
            // The result is null whenever the lookup or marshalling failed, and AlsavexLastError
            // holds the cause.
            return (this.GetFunction(functionName, typeof(T)) as T);
        }

        private object GetFunction(string functionName, Type type)
        {
            object obj2 = null;
            // Loads on demand; if no path was ever given, this fails with the "dllFilePath not
            // set" error and null is returned.
            if (this.LoadDllIfNotLoaded())
            {
                IntPtr procAddress = NativeMethods.GetProcAddress(this._handle, functionName);
                if (procAddress == IntPtr.Zero)
                {
                    AlsavexLastError.Set(@"GetProcAddress error:" + NativeMethods.LastWind32Error, "ExternalDllWrapper:LoadDll", "Null pointer exception", 0x6a);
                }
                else
                {
                    try
                    {
                        // GetDelegateForFunctionPointer rejects unsuitable types, such as generic
                        // delegate types, by throwing; the catch turns that into a null result.
                        obj2 = Marshal.GetDelegateForFunctionPointer(procAddress, type);
                    }
                    catch (Exception exception)
                    {
                        AlsavexLastError.Set(@"Marshall error:" + exception.Message, @"ExternalDllWrapper:LoadDll", "Null pointer exception", 0x74);
                    }
                }
            }
            return obj2;
        }

    }
}
