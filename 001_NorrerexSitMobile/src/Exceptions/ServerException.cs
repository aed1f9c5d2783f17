/*
 * Exception carrying the server's API messages. The parameterless form supplies a single
 * Information message with empty text, so ListApiMessages holds one entry there.
 */
using Norrerex.Sit.Mobile.Commun.AppMobile;
using System;

namespace Norrerex.Sit.Mobile.Exceptions
{
    public class ServerException : Exception
    {
        public ServerException(ListApiMessages listApiMessages)
        {
            ListApiMessages = listApiMessages;
        }

        public ServerException()
        {
            ListApiMessages = new ListApiMessages();
            ListApiMessages.Add(new ApiMessage(ErrorTypes.Information, string.Empty));
        }

        public ListApiMessages ListApiMessages { get; private set; }
    }
}
