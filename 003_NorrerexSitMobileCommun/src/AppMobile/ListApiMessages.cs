/*
 * A list of API messages. Contain reports whether any message has the given error type and returns
 * false when the list is empty.
 */
using System.Collections.Generic;

namespace Norrerex.Sit.Mobile.Commun.AppMobile
{
    public class ListApiMessages : List<ApiMessage>
    {
        public bool Contain(ErrorTypes errorType)
        {
            return Exists(message => message.ErrorTypes == errorType);
        }
    }
}
