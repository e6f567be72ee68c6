// Stand-in for the messaging platform that sends the queued messages: a server that cannot be had
// here. It accepts each submitted message and answers with a new message id; it refuses a message
// without a number.
using System;

namespace Platform
{
    public static class MessagePlatform
    {
        /// <summary>
        /// The new message id, or null when the message is refused.
        /// </summary>
        public static string Submit(string mobile, string content)
        {
            if (string.IsNullOrEmpty(mobile))
            {
                return null;
            }
            return Guid.NewGuid().ToString("N");
        }
    }
}
