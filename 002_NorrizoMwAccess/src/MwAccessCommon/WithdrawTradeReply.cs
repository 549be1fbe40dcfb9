/*
 * Carries the result of a trade withdrawal as a data contract: a success flag, a single string
 * holding either a trade id or an error message, and a separate error field.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace Norrizo.MwAccess.MwAccessCommon
{
    [DataContract]
    public class WithdrawTradeReply
    {
        [DataMember] public bool HasNoError;
        [DataMember] public string MarkitwireTradeId__or__ErrorMessage;
        [DataMember] public string MarkitwireError;

        public WithdrawTradeReply()
        {
        }

        /// <summary>
        /// This constructor leaves MarkitwireError at null.
        /// </summary>
        public WithdrawTradeReply(bool hasNoError, string markitwireTradeId__or__errorMessage)
        {
            HasNoError = hasNoError;
            MarkitwireTradeId__or__ErrorMessage = markitwireTradeId__or__errorMessage;
        }
    }
}
