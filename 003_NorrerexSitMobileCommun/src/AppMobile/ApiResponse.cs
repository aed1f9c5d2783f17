/*
 * Wraps data returned by the API together with a list of messages, serialized as "data" and
 * "messages".
 */
using Newtonsoft.Json;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    /// <summary>
    /// Standard ApiResponse, container for data from Api.
    /// </summary>
    public class ApiResponse<T>
    {
        /// <summary>
        /// Starts with an empty message list, so a caller can call Contain on it right away.
        /// </summary>
        public ApiResponse(T data)
        {
            Data = data;
            ListApiMessages = new ListApiMessages();
        }

        /// <summary>
        /// Data keeps the default value of T.
        /// </summary>
        public ApiResponse(ListApiMessages listApiMessages)
        {
            ListApiMessages = listApiMessages;
        }

        /// <summary>
        /// Leaves Data at its default and ListApiMessages null until it is assigned.
        /// </summary>
        public ApiResponse()
        {
        }

        [JsonProperty("data")]
        public T Data { get; private set; }

        [JsonProperty("messages")]
        public ListApiMessages ListApiMessages { get; set; }
    }
}
