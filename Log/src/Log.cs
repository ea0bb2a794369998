using System;

namespace Log
{
    public class Log
    {
        public void stubLog()
        {

        }

        /// <summary>
        /// Throws error with output
        /// </summary>
        /// <param name="text">Error message</param>
        /// <param name="sendToSystem">Sends to system for global error handling</param>
        /// <param name="showToUser">Shows in a message box</param>
        public static void SendError(string text, bool sendToSystem = false, bool showToUser = false)
        {
            // Shown before the throw, since nothing after the throw runs; the modal dialog blocks
            // until dismissed.
            if (showToUser)
            {
                System.Windows.Forms.MessageBox.Show(text);
            }
            // With both flags left at their false defaults, the call does nothing.
            if (sendToSystem)
            {
                throw new Exception(text);
            }
        }

        /// <param name="text">Error message</param>
        /// <param name="errorIN">Error</param>
        public static void SendError(string text, Exception errorIN)
        {

        }

        /// <param name="errorIN">Error</param>
        public static void SendError(object errorIN)
        {

        }
    }
}
