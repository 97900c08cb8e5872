/*
 * The JsonProperty attributes fix the JSON key each property maps to, independent of the C#
 * property name.
 */
using Newtonsoft.Json;

namespace PrivoMex.Model
{
    public class ServiceResponseModel
    {
        [JsonProperty("status:")]
        public string Status { get; set; }

        [JsonProperty("result:")]
        public string Result { get; set; }
    }
}
