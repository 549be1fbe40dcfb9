using log4net;

namespace Norrizo.MwAccess.MwAccessCommon.MarkitWireApi
{
    /// <summary>
    /// Logger dedicated to the MarkitWire API calls.
    /// </summary>
    public static class MarkitWireApiLog
    {
        /// <summary>
        /// The fixed name "MarkitwireAPI" lets log4net configuration route API calls apart from the
        /// class-named loggers.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("MarkitwireAPI");

        public static void Info(object msg)
        {
            log.Info(msg);
        }

        public static void Error(object msg)
        {
            log.Error(msg);
        }
    }
}
