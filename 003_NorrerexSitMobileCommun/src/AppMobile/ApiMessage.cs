/*
 * Carries one API message that pairs an error type with its text, serialized by Newtonsoft.Json
 * under the keys "error" and "message".
 */
using Newtonsoft.Json;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class ApiMessage
    {
        public ApiMessage(ErrorTypes errorTypes, string message)
        {
            this.ErrorTypes = errorTypes;
            this.Message = message;
        }

        [JsonProperty("error")]
        public ErrorTypes ErrorTypes { get; private set; }

        [JsonProperty("message")]
        public string Message { get; private set; }
    }
}
