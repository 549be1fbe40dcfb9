/*
 * Plain exception type with a parameterless and a message constructor and no state of its own.
 */
using System;

namespace Norrizo.MwAccess.MwAccessCommon.DMSApi
{
    public class MarkitDMSApiException : Exception
    {

        public MarkitDMSApiException()
            : base()
        {
        }

        public MarkitDMSApiException(string message) : base(message)
        {
        }
    }
}
