/*
 * Exception that carries a numeric code and the raw error text. When built with a code,
 * ("Timeout", 5) gives Message "MarkitWire error 5: Timeout" and MarkitWireMessage "Timeout". The
 * other constructors leave the code at 999.
 */
using System;

namespace Norrizo.MwAccess.MwAccessCommon.MarkitWireApi
{
    public class MarkitwireException : ApplicationException
    {
        private int errorCode = 999;

        public int ErrorCode => errorCode;

        private string markitWireMessage;

        public string MarkitWireMessage => markitWireMessage;

        public MarkitwireException()
        {
        }

        public MarkitwireException(string message, int errorCode)
            : base($"MarkitWire error {errorCode}: {message}")
        {
            this.errorCode = errorCode;
            markitWireMessage = message;
        }

        public MarkitwireException(string message)
            : base(message)
        {
            markitWireMessage = message;
        }
    }
}
