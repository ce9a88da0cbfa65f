/*
 * Writes a full-memory minidump of the current process to a file through DbgHelp's
 * MiniDumpWriteDump. CreateDumpFile captures the calling thread's id and the current exception
 * pointers. It then runs ThreadWriter on a new thread and blocks in Join until the writer
 * finishes, so the dump is written by a thread other than the one it describes. Errors in either
 * stage are logged and not rethrown, and nothing is logged if no logger is available.
 */
namespace QuareTix.Common.Helper
{
    using System;
    using System.Runtime.InteropServices;

    public sealed partial class MiniDumper
    {
        [DllImport("DbgHelp.dll", SetLastError=true)]
        private static extern bool MiniDumpWriteDump(IntPtr hProcess, int ProcessId, IntPtr hFile, tagMINIDUMP_Type DumpType, IntPtr ExceptionParam, IntPtr UserStreamParam, IntPtr CallbackParam);
        public static void CreateDumpFile(string dumpFilePath)
        {
            try
            {
                // Any earlier dump at the path is removed first.
                if (System.IO.File.Exists(dumpFilePath))
                {
                    System.IO.File.Delete(dumpFilePath);
                }
                MINIDUMP_EXCEPTION_INFORMATION minidump_exception_information;
                minidump_exception_information.ThreadId = NativeMethods.GetCurrentThreadId();
                // Marshal.GetExceptionPointers returns IntPtr.Zero when no exception is being
                // handled, and ThreadWriter checks for that case.
                minidump_exception_information.ExceptionPointers = Marshal.GetExceptionPointers();
                // True tells DbgHelp that ExceptionPointers is an address inside the dumped
                // process itself.
                minidump_exception_information.ClientPointers = true;
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(MiniDumper.ThreadWriter));
                // ParameterizedThreadStart takes a single object, so the path and the boxed struct
                // travel in a two-element array.
                object[] parameter = new object[] { dumpFilePath, minidump_exception_information };
                thread.Start(parameter);
                // Join makes CreateDumpFile return only after the writer thread has finished or
                // failed.
                thread.Join();
            }
            catch (Exception exception)
            {
                // Without a logger the exception is dropped silently.
                var logger = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<MiniDumper>();
                if (logger == null)
                {
                    return;
                }
                logger.Error("CreateDumpFile", exception);
            }
        }

        private static void ThreadWriter(object param)
        {
            // Unpacks the array in the order CreateDumpFile built it: the path first, then the
            // exception information.
            object[] objArray = (object[])param;
            string fileName = (string)objArray[0];
            MINIDUMP_EXCEPTION_INFORMATION exceptionParam = (MINIDUMP_EXCEPTION_INFORMATION)objArray[1];
            try
            {
                using (System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
                {
                    if (stream.SafeFileHandle != null)
                    {
                        // MiniDumpWriteDump takes the exception information by pointer, so the
                        // struct is copied into unmanaged memory.
                        IntPtr destination = Marshal.AllocHGlobal(Marshal.SizeOf(exceptionParam));
                        Marshal.StructureToPtr(exceptionParam, destination, false);
                        IntPtr currentProcess = NativeMethods.GetCurrentProcess();
                        // The exception record is passed only when pointers were captured;
                        // otherwise a null parameter produces a dump without exception
                        // information.
                        MiniDumpWriteDump(currentProcess, NativeMethods.GetCurrentProcessId(), stream.SafeFileHandle.DangerousGetHandle(), tagMINIDUMP_Type.MiniDumpWithFullMemory, (exceptionParam.ExceptionPointers != IntPtr.Zero) ? destination : IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                        NativeMethods.CloseHandle(currentProcess);
                        Marshal.FreeHGlobal(destination);
                    }
                }
            }
            catch (Exception exception)
            {
                var logger = QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<MiniDumper>();
                if (logger == null)
                {
                    return;
                }
                logger.Error("CreateDumpFile", exception);
            }
        }

        /// <summary>
        /// Sequential layout with Pack = 4 mirrors the native MINIDUMP_EXCEPTION_INFORMATION, which
        /// DbgHelp declares with 4-byte packing.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct MINIDUMP_EXCEPTION_INFORMATION
        {
            public int ThreadId;
            public IntPtr ExceptionPointers;
            /// <summary>
            /// Marshalled as a 4-byte Win32 BOOL rather than a 1-byte value.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool ClientPointers;
        }
    }
}
