/*
 * Gives a static front with three SendError overloads that forward to matching SendError overloads
 * of class Log. The static constructor binds one delegate per overload before any call, and each
 * public method calls its delegate only when it is not null.
 */
using System;

namespace Log
{
    public class Log_temp_load
    {
        /// <summary>
        /// Action sendError(string text, bool sendToSystem = false, bool sendToUser = false)
        /// </summary>
        /// <param name="text"></param>
        /// <param name="sendToSystem"></param>
        /// <param name="sendToUser"></param>
        private delegate void sendError1(string text, bool sendToSystem = false, bool sendToUser = false);
        private delegate void sendError2(string text, Exception errorIN);
        private delegate void sendError3(object errorIN);

        static sendError1 DoSendError1;
        static sendError2 DoSendError2;
        static sendError3 DoSendError3;

        /// <summary>
        /// Each delegate is bound to the Log.SendError overload whose signature matches its type.
        /// </summary>
        static Log_temp_load()
        {
            DoSendError1 = new sendError1(Log.SendError);
            DoSendError2 = new sendError2(Log.SendError);
            DoSendError3 = new sendError3(Log.SendError);
        }

        /// <summary>
        /// A call with only a string lands here with both flags false.
        /// </summary>
        public static void SendError(string text, bool sendToSystem = false, bool sendToUser = false)
        {
            if (DoSendError1 != null) { DoSendError1(text, sendToSystem, sendToUser); }
        }
        public static void SendError(string text, Exception errorIN)
        {
            if (DoSendError2 != null) { DoSendError2(text,errorIN); }
        }

        /// <summary>
        /// Program's SendError(exc) calls reach this overload, since an Exception matches object
        /// and not string.
        /// </summary>
        public static void SendError(object errorIN)
        {
            if (DoSendError3 != null) { DoSendError3(  errorIN); }
        }
    }
}
