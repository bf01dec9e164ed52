using System;

namespace Dashboard
{
    /// <summary>
    /// The reader's message mode, the hex digit at index 9 of a "0209" reply.
    /// </summary>
    public class MessageMode
    {
        public MesgModes mode;

        public MessageMode(string message)
        {
            mode = (MesgModes)Convert.ToInt16(message.Substring(9, 1), 16);
        }
    }
}
