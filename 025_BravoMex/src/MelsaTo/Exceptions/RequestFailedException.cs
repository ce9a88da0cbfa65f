/*
 * Exception carrying an API error result. The message constructor wraps its text in a new result,
 * so Error is never null there.
 */
using System;
using MelsaTo.Models;

namespace MelsaTo.Exceptions
{
    public class RequestFailedException : Exception
    {
        public RequestFailedException(ApiErrorResult errorResult)
        {

            Error = errorResult;
        }

        public RequestFailedException(string message) : base(message)
        {

            Error = new ApiErrorResult { Message = message };
        }

        public ApiErrorResult Error { get; set; }
    }
}
