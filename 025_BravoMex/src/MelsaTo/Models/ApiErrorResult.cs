namespace MelsaTo.Models
{
    /// <summary>
    /// The answer of the messaging service to a request that failed.
    /// </summary>
    public class ApiErrorResult : SimpleApiResult
    {
        public ApiErrorResult()
        {
            Success = false;
        }
    }
}
