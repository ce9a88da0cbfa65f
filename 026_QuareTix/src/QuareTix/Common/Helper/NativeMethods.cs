/*
 * P/Invoke declarations for kernel32 module loading, process and thread queries and handle
 * closing, plus uxtheme's SetWindowTheme, used by the library wrapper and the dump writer.
 * LastWind32Error turns the last Win32 error code into a readable message.
 */
namespace QuareTix.Common.Helper
{
    using System;
    using System.Runtime.InteropServices;

    public static class NativeMethods
    {
        [DllImport("kernel32.dll", EntryPoint="LoadLibrary")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll", EntryPoint="GetProcAddress")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll", EntryPoint="FreeLibrary")]
        public static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32.dll", EntryPoint="GetCurrentProcess")]
        public static extern IntPtr GetCurrentProcess();

        [DllImport("kernel32.dll", EntryPoint="CloseHandle")]
        public static extern bool CloseHandle(IntPtr handle);

        [DllImport("kernel32.dll", EntryPoint = "GetCurrentProcessId")]
        public static extern int GetCurrentProcessId();

        [DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
        public static extern int GetCurrentThreadId();

        /// <summary>
        /// CharSet.Unicode marshals both strings as UTF-16, the form SetWindowTheme takes.
        /// </summary>
        [DllImport("uxtheme.dll", CharSet=CharSet.Unicode)]
        public static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

        /// <summary>
        /// Converts Marshal's last Win32 error to an HRESULT and returns the message of the
        /// matching exception; GetExceptionForHR gives null for a success code such as error 0,
        /// which produces an empty string here.
        /// </summary>
        public static string LastWind32Error
        {
            get
            {
                System.Exception exceptionForHR = System.Runtime.InteropServices.Marshal.GetExceptionForHR(System.Runtime.InteropServices.Marshal.GetHRForLastWin32Error());
                return (exceptionForHR?.Message ?? "");
            }

        }
    }
}
