/*
 * Describes the outcome of a conversion: a ConvertError code naming the stage that failed, the
 * exception caught there if any, and a bool view in which NoError means success.
 */
using System;

namespace BravoMex.Infrastructure.DocConverter
{
    public enum ConvertError
    {
        NoError,
        InitFailed,
        LoadInputFileFailed,
        WriteOutputFileFailed,
        AddWatermarkFailed,
        UnexpectedError
    }

    public class DocConvertResult
    {
        public DocConvertResult(ConvertError error)
        {
            Error = error;
            Exception = null;
        }

        public ConvertError Error { get; }

        public Exception Exception { get; internal set; }

        public bool Failed => Error != ConvertError.NoError;

        /// <summary>
        /// Lets callers write if (result); a null result throws when Error is read.
        /// </summary>
        public static implicit operator bool(DocConvertResult saveResult)
        {
            return saveResult.Error == ConvertError.NoError;
        }
    }
}
