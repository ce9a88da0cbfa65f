/*
 * Carries an API call's execution time, JSON payload and error code, and ToString renders the
 * whole object as JSON text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class ApiResponseModel
    {
        public long ExecutionTimeInMs { get; set; }        
        
        public JToken Data { get; set; }

        public Enums.ApiResponseErrorCode ErrorCode { get; set; }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
