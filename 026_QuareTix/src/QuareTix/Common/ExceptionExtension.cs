using System;
using System.IO;
using Ionic.Zip;

namespace QuareTix.Common
{
    public static class ExceptionExtension
    {
        /// <summary>
        /// Exception is Disk-Full-Exception
        /// </summary>
        public static bool IsDiskFull(this Exception exception)
        {
            // Both codes are Win32 errors wrapped as HRESULTs: 0x70 means the disk is full, 0x27
            // means the handle is at end of file or the disk is full.
            const int WINERROR_DISKFULL = unchecked((int)0x80070070);
            const int HRESULT_HANDLE_DISK_FULL = unchecked((int)0x80070027);
            return exception.HResult == WINERROR_DISKFULL || exception.HResult == HRESULT_HANDLE_DISK_FULL;
        }

        /// <summary>
        /// Determines whether the current exception is an exception of the cloud provider
        /// </summary>
        /// <returns>True, if it is an exception of the cloud provider</returns>
        public static bool IsCloudProviderException(this Exception exception)
        {
	        // AggregateException and ZipException are unwrapped only through InnerException, so
	        // with an AggregateException only the first inner exception is checked.
	        if (exception is AggregateException || exception is ZipException)
	        {
		        if (exception.InnerException != null)
		        {
			        return exception.InnerException.IsCloudProviderException();
		        }
	        }

	        if (exception is IOException)
	        {
		        if (exception.HResult == ErrorCloudFileProviderNotRunning)
		        {
			        return true;
		        }
	        }

	        return false;
        }

        // Summary:
        //     The cloud file provider is not running.
        private const int ErrorCloudFileProviderNotRunning = unchecked((int)0x8007016A);
    }
}
