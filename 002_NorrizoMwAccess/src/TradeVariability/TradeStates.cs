/*
 * Maps the TradeState enum to two text forms: a hidden name equal to the member name, and a
 * displayed label for users. It also converts between the two forms and derives a state from
 * Markitwire codes. Every string-to-state method matches exact, case-sensitive text in a switch.
 * Every method throws a plain Exception for a value it does not list. The hidden and displayed
 * converters cover different sets of members, so chaining them through ConvertHiddenToDisplayed or
 * ConvertDisplayedToHidden succeeds only for states that both sides list.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
    public static class TradeStates
    {
        /// <summary>
        /// Returns 17 hidden names, Creating through ModifiedNotGenerated. Members such as Empty__,
        /// Waiting or Error are not included. The order is the same as in GetItems_Displayed, so a
        /// given index names the same state in both arrays.
        /// </summary>
        public static string[] GetItems_Hidden()
        {
            // The array is built anew on each call, so a caller can change the returned array
            // without affecting other callers.
            string[] listTradeStates = {
                nameof(TradeState.Creating),
                nameof(TradeState.Saved_NeverSentYet),
                nameof(TradeState.Modified),
                nameof(TradeState.HasErrorBeforeMarkitwireRegistering),
                nameof(TradeState.SentToMarkitwire),
                nameof(TradeState.Rejected),
                nameof(TradeState.Withdrawn),
                nameof(TradeState.Corrected),
                nameof(TradeState.Saved_NotSentAgain),
                nameof(TradeState.HasErrorAfterMarkitwireRegistering),
                nameof(TradeState.PartiallyAccepted),
                nameof(TradeState.AcceptedByBothParties),
                nameof(TradeState.Terminated),
                nameof(TradeState.Canceled),
                TradeState.Affirmed.ToString(),
                TradeState.Released.ToString(),
                TradeState.ModifiedNotGenerated.ToString()
            };
            return listTradeStates;
        }

        /// <summary>
        /// Returns the same 17 states in the same order as GetItems_Hidden, each turned into its
        /// label by ConvertTradeStateToString_Displayed. For example, index 1 is "Saved" here and
        /// "Saved_NeverSentYet" there.
        /// </summary>
        public static string[] GetItems_Displayed()
        {
            string[] listTradeStates =
            {
                ConvertTradeStateToString_Displayed(TradeState.Creating),
                ConvertTradeStateToString_Displayed(TradeState.Saved_NeverSentYet),
                ConvertTradeStateToString_Displayed(TradeState.Modified),
                ConvertTradeStateToString_Displayed(TradeState.HasErrorBeforeMarkitwireRegistering),
                ConvertTradeStateToString_Displayed(TradeState.SentToMarkitwire),
                ConvertTradeStateToString_Displayed(TradeState.Rejected),
                ConvertTradeStateToString_Displayed(TradeState.Withdrawn),
                ConvertTradeStateToString_Displayed(TradeState.Corrected),
                ConvertTradeStateToString_Displayed(TradeState.Saved_NotSentAgain),
                ConvertTradeStateToString_Displayed(TradeState.HasErrorAfterMarkitwireRegistering),
                ConvertTradeStateToString_Displayed(TradeState.PartiallyAccepted),
                ConvertTradeStateToString_Displayed(TradeState.AcceptedByBothParties),
                ConvertTradeStateToString_Displayed(TradeState.Terminated),
                ConvertTradeStateToString_Displayed(TradeState.Canceled),
                ConvertTradeStateToString_Displayed(TradeState.Affirmed),
                ConvertTradeStateToString_Displayed(TradeState.Released),
                ConvertTradeStateToString_Displayed(TradeState.ModifiedNotGenerated)
            };
            return listTradeStates;
        }

        /// <summary>
        /// Accepts exactly the 30 names that ConvertTradeStateToString_Hidden produces, so a round
        /// trip through both methods returns the same state for those members. Matching is
        /// case-sensitive, so "creating" throws. A null string falls to the default branch and
        /// throws with empty parentheses in the message. Empty, NotPecuniarilyDone, Closed and the
        /// Displayed__, UtsError__, UtsSuspend__ and MarkitWire__ members have no hidden name here,
        /// so "Empty" throws while "Empty__" is accepted.
        /// </summary>
        public static TradeState ConvertStringToTradeState_Hidden(string tradeStateString)
        {
            switch (tradeStateString)
            {
                case "Creating": return TradeState.Creating;
                case "Saved_NeverSentYet": return TradeState.Saved_NeverSentYet;
                case "Modified": return TradeState.Modified;
                case "HasErrorBeforeMarkitwireRegistering": return TradeState.HasErrorBeforeMarkitwireRegistering;
                case "SentToMarkitwire": return TradeState.SentToMarkitwire;
                case "Rejected": return TradeState.Rejected;
                case "Withdrawn": return TradeState.Withdrawn;
                case "Corrected": return TradeState.Corrected;
                case "Saved_NotSentAgain": return TradeState.Saved_NotSentAgain;
                case "HasErrorAfterMarkitwireRegistering": return TradeState.HasErrorAfterMarkitwireRegistering;
                case "PartiallyAccepted": return TradeState.PartiallyAccepted;
                case "AcceptedByBothParties": return TradeState.AcceptedByBothParties;
                case "Terminated": return TradeState.Terminated;
                case "Canceled": return TradeState.Canceled;
                case "Affirmed": return TradeState.Affirmed;
                case "Released": return TradeState.Released;
                case "ModifiedNotGenerated": return TradeState.ModifiedNotGenerated;
                // The four hidden names that end in two underscores (Empty__, Deleting__,
                // Checking__, Analyzing__) show as labels ending in "..." instead.
                case "Empty__": return TradeState.Empty__;
                case "Deleting__": return TradeState.Deleting__;
                case "Waiting": return TradeState.Waiting;
                case "Checked": return TradeState.Checked;
                case "Ready": return TradeState.Ready;
                case "Downloaded": return TradeState.Downloaded;
                case "Sent": return TradeState.Sent;
                case "Processing": return TradeState.Processing;
                case "Checking__": return TradeState.Checking__;
                case "Analyzing__": return TradeState.Analyzing__;
                case "Created": return TradeState.Created;
                case "ResultMatching": return TradeState.ResultMatching;
                // The hidden name "Error" is the member Error. HasErrorBeforeMarkitwireRegistering
                // has its own long hidden name, even though its label is "Error".
                case "Error": return TradeState.Error;
                default: throw new Exception("Unexpected string value for a TradeState (" + tradeStateString + ").");
            }
        }

        /// <summary>
        /// Several labels differ from the member names. For example, Saved_NeverSentYet shows as
        /// "Saved" and AcceptedByBothParties shows as "Accepted". Of the appended states, those
        /// written into a trade's or a trade set's info or shown in a trade set's leg grid read as
        /// their names (Error as "In error", "Error" being taken); the states of the trade list's
        /// colour rules (MainForm) have a label here only.
        /// </summary>
        public static string ConvertTradeStateToString_Displayed(TradeState tradeState)
        {
            switch (tradeState)
            {
                case TradeState.Creating: return "Creating";
                case TradeState.Saved_NeverSentYet: return "Saved";
                case TradeState.Modified: return "Modified";
                case TradeState.HasErrorBeforeMarkitwireRegistering: return "Error";
                case TradeState.SentToMarkitwire: return "Sent to Markitwire";
                case TradeState.Rejected: return "Rejected";
                case TradeState.Withdrawn: return "Withdrawn";
                case TradeState.Corrected: return "Corrected";
                case TradeState.Saved_NotSentAgain: return "Saved (Withdrawn)";
                case TradeState.HasErrorAfterMarkitwireRegistering: return "Error (after MW reg.)";
                case TradeState.PartiallyAccepted: return "Partially accepted";
                case TradeState.AcceptedByBothParties: return "Accepted";
                case TradeState.Terminated: return "Terminated";
                case TradeState.Canceled: return "Canceled";
                case TradeState.Affirmed: return "Affirmed";
                case TradeState.Released: return "Released";
                case TradeState.ModifiedNotGenerated: return "Modified (not generated)";
                case TradeState.Empty__: return "Empty...";
                case TradeState.Deleting__: return "Deleting...";
                case TradeState.Waiting: return "Waiting";
                case TradeState.Checked: return "Checked";
                case TradeState.Ready: return "Ready";
                case TradeState.Downloaded: return "Downloaded";
                case TradeState.Sent: return "Sent";
                case TradeState.Processing: return "Processing";
                case TradeState.Checking__: return "Checking...";
                case TradeState.Analyzing__: return "Analyzing...";
                case TradeState.Created: return "Created";
                case TradeState.ResultMatching: return "Result matching";
                case TradeState.Error: return "In error";
                // From here down, the members have labels but no hidden name, so
                // ConvertTradeStateToString_Hidden throws for them.
                case TradeState.Empty: return "Empty";
                case TradeState.NotPecuniarilyDone: return "Not pecuniarily done";
                // From Closed onward, these labels have no entry in
                // ConvertStringToTradeState_Displayed, so a label such as "Closed" can be produced
                // but not parsed back.
                case TradeState.Closed: return "Closed";
                case TradeState.Displayed__Received_NotAccepted: return "Received, not accepted";
                case TradeState.UtsError__Received_NotAccepted: return "Error: received, not accepted";
                case TradeState.Displayed__NotReceived_Accepted: return "Not received, accepted";
                case TradeState.UtsError__NotReceived_Accepted: return "Error: not received, accepted";
                case TradeState.Displayed__NotReceived_NotAccepted: return "Not received, not accepted";
                case TradeState.Displayed__Received__Accepted__ErrorMessage: return "Received, accepted, error message";
                case TradeState.Displayed__Received__Accepted__WarningMessage: return "Received, accepted, warning message";
                case TradeState.Displayed__Received__Rejected: return "Received, rejected";
                case TradeState.Displayed__Received__Accepted__PreAffirmed: return "Received, accepted, pre-affirmed";
                case TradeState.UtsSuspend__NotReceived: return "Suspended: not received";
                case TradeState.MarkitWire__PartiallyMatched: return "MarkitWire: partially matched";
                case TradeState.Displayed__Received__Rejected__Notified: return "Received, rejected, notified";
                // Reached only by a value that is not a listed member, such as (TradeState)999.
                // Enum.ToString then writes the number into the message.
                default: throw new Exception("Unexpected string value for a TradeState (" + tradeState.ToString() + ").");
            }
        }

        /// <summary>
        /// Inverts the label mapping for 32 labels, Creating through NotPecuniarilyDone. The text
        /// must match exactly, including the dots in "Empty..." and the capital M in "Sent to
        /// Markitwire". Labels from "Closed" onward throw, and so do null and any other text.
        /// </summary>
        public static TradeState ConvertStringToTradeState_Displayed(string tradeStateString)
        {
            switch (tradeStateString)
            {
                case "Creating": return TradeState.Creating;
                case "Saved": return TradeState.Saved_NeverSentYet;
                case "Modified": return TradeState.Modified;
                // The label "Error" resolves to HasErrorBeforeMarkitwireRegistering. The hidden
                // name "Error" resolves to the Error member instead, so the same string means
                // different states depending on which converter reads it.
                case "Error": return TradeState.HasErrorBeforeMarkitwireRegistering;
                case "Sent to Markitwire": return TradeState.SentToMarkitwire;
                case "Rejected": return TradeState.Rejected;
                case "Withdrawn": return TradeState.Withdrawn;
                case "Corrected": return TradeState.Corrected;
                case "Saved (Withdrawn)": return TradeState.Saved_NotSentAgain;
                case "Error (after MW reg.)": return TradeState.HasErrorAfterMarkitwireRegistering;
                case "Partially accepted": return TradeState.PartiallyAccepted;
                case "Accepted": return TradeState.AcceptedByBothParties;
                case "Terminated": return TradeState.Terminated;
                case "Canceled": return TradeState.Canceled;
                case "Affirmed": return TradeState.Affirmed;
                case "Released": return TradeState.Released;
                case "Modified (not generated)": return TradeState.ModifiedNotGenerated;
                case "Empty...": return TradeState.Empty__;
                case "Deleting...": return TradeState.Deleting__;
                case "Waiting": return TradeState.Waiting;
                case "Checked": return TradeState.Checked;
                case "Ready": return TradeState.Ready;
                case "Downloaded": return TradeState.Downloaded;
                case "Sent": return TradeState.Sent;
                case "Processing": return TradeState.Processing;
                case "Checking...": return TradeState.Checking__;
                case "Analyzing...": return TradeState.Analyzing__;
                case "Created": return TradeState.Created;
                case "Result matching": return TradeState.ResultMatching;
                case "In error": return TradeState.Error;
                // The label "Empty" gives Empty and "Empty..." gives Empty__; only the trailing
                // dots tell the two apart.
                case "Empty": return TradeState.Empty;
                case "Not pecuniarily done": return TradeState.NotPecuniarilyDone;
                default: throw new Exception("Unexpected string value for a TradeState (" + tradeStateString + ").");
            }
        }

        /// <summary>
        /// For listed members this gives the member's own name: ToString() of a state that has
        /// aliases may give an alias (Mono gives "ToBeReasked" for Saved_NeverSentYet), which the
        /// trade rules don't read. A value outside the listed members, such as an integer cast to
        /// TradeState, throws instead.
        /// </summary>
        public static string ConvertTradeStateToString_Hidden(TradeState tradeState)
        {
            switch (tradeState)
            {
                case TradeState.Creating: return nameof(TradeState.Creating);
                case TradeState.Saved_NeverSentYet: return nameof(TradeState.Saved_NeverSentYet);
                case TradeState.Modified: return nameof(TradeState.Modified);
                case TradeState.HasErrorBeforeMarkitwireRegistering: return nameof(TradeState.HasErrorBeforeMarkitwireRegistering);
                case TradeState.SentToMarkitwire: return nameof(TradeState.SentToMarkitwire);
                case TradeState.Rejected: return nameof(TradeState.Rejected);
                case TradeState.Withdrawn: return nameof(TradeState.Withdrawn);
                case TradeState.Corrected: return nameof(TradeState.Corrected);
                case TradeState.Saved_NotSentAgain: return nameof(TradeState.Saved_NotSentAgain);
                case TradeState.HasErrorAfterMarkitwireRegistering: return nameof(TradeState.HasErrorAfterMarkitwireRegistering);
                case TradeState.PartiallyAccepted: return nameof(TradeState.PartiallyAccepted);
                case TradeState.AcceptedByBothParties: return nameof(TradeState.AcceptedByBothParties);
                case TradeState.Terminated: return nameof(TradeState.Terminated);
                case TradeState.Canceled: return nameof(TradeState.Canceled);
                case TradeState.Affirmed: return TradeState.Affirmed.ToString();
                case TradeState.Released: return TradeState.Released.ToString();
                case TradeState.ModifiedNotGenerated: return TradeState.ModifiedNotGenerated.ToString();
                case TradeState.Empty__: return TradeState.Empty__.ToString();
                case TradeState.Deleting__: return TradeState.Deleting__.ToString();
                case TradeState.Waiting: return TradeState.Waiting.ToString();
                case TradeState.Checked: return TradeState.Checked.ToString();
                case TradeState.Ready: return TradeState.Ready.ToString();
                case TradeState.Downloaded: return TradeState.Downloaded.ToString();
                case TradeState.Sent: return TradeState.Sent.ToString();
                case TradeState.Processing: return TradeState.Processing.ToString();
                case TradeState.Checking__: return TradeState.Checking__.ToString();
                case TradeState.Analyzing__: return TradeState.Analyzing__.ToString();
                case TradeState.Created: return TradeState.Created.ToString();
                case TradeState.ResultMatching: return TradeState.ResultMatching.ToString();
                case TradeState.Error: return TradeState.Error.ToString();
                // Besides undefined values, Empty and NotPecuniarilyDone end here. Both have
                // labels that ConvertStringToTradeState_Displayed accepts.
                default: throw new Exception("Unexpected string value for a TradeState (" + tradeState.ToString() + ").");
            }
        }

        /// <summary>
        /// Parses the hidden name, then formats the state as a label. For example, "Error" becomes
        /// TradeState.Error and shows as "In error", while "HasErrorBeforeMarkitwireRegistering"
        /// shows as "Error". A name the parser rejects throws before the label step runs.
        /// </summary>
        public static string ConvertHiddenToDisplayed(string tradeStateString_Hidden)
        {
            return ConvertTradeStateToString_Displayed(ConvertStringToTradeState_Hidden(tradeStateString_Hidden));
        }

        /// <summary>
        /// Parses the label, then writes the hidden name. For example, "Saved (Withdrawn)" gives
        /// Saved_NotSentAgain, and "Error" gives "HasErrorBeforeMarkitwireRegistering". "Empty" and
        /// "Not pecuniarily done" parse, but their states have no hidden name, so the second step
        /// throws for them.
        /// </summary>
        public static string ConvertDisplayedToHidden(string tradeStateString_Displayed)
        {
            return ConvertTradeStateToString_Hidden(ConvertStringToTradeState_Displayed(tradeStateString_Displayed));
        }

        /// <summary>
        /// False means the trade may be edited. That covers states before sending, after rejection,
        /// withdrawal or correction, both error states and Affirmed. Sent, accepted, terminated,
        /// canceled and released trades are locked. Of the appended states, a trade set's or a
        /// leg's state locks its editors while the set is sent, processed or deleted.
        /// </summary>
        public static bool ComputeIsReadOnlyFromTradeState(TradeState tradeState)
        {
            // The editable list (19 members) and the locked list (13 members) below cover 32
            // members together. Any other member reaches the final throw even though it has a
            // label, for example Closed or a Displayed__ or UtsError__ member. Examples: Affirmed
            // and ModifiedNotGenerated give false, and Released and Sent give true.
            if ((tradeState == TradeState.Creating)
                || (tradeState == TradeState.Saved_NeverSentYet)
                || (tradeState == TradeState.Modified)
                || (tradeState == TradeState.HasErrorBeforeMarkitwireRegistering)
                || (tradeState == TradeState.Rejected)
                || (tradeState == TradeState.Withdrawn)
                || (tradeState == TradeState.Corrected)
                || (tradeState == TradeState.Saved_NotSentAgain)
                || (tradeState == TradeState.HasErrorAfterMarkitwireRegistering)
                || (tradeState == TradeState.Affirmed)
                || (tradeState == TradeState.ModifiedNotGenerated)
                || (tradeState == TradeState.Empty__)
                || (tradeState == TradeState.Checked)
                || (tradeState == TradeState.Ready)
                || (tradeState == TradeState.Downloaded)
                || (tradeState == TradeState.Created)
                || (tradeState == TradeState.Error)
                || (tradeState == TradeState.Empty)
                || (tradeState == TradeState.NotPecuniarilyDone))
            {
                return false;
            }
            else if ((tradeState == TradeState.SentToMarkitwire)
                || (tradeState == TradeState.PartiallyAccepted)
                || (tradeState == TradeState.AcceptedByBothParties)
                || (tradeState == TradeState.Terminated)
                || (tradeState == TradeState.Canceled)
                || (tradeState == TradeState.Released)
                || (tradeState == TradeState.Deleting__)
                || (tradeState == TradeState.Waiting)
                || (tradeState == TradeState.Sent)
                || (tradeState == TradeState.Processing)
                || (tradeState == TradeState.Checking__)
                || (tradeState == TradeState.Analyzing__)
                || (tradeState == TradeState.ResultMatching))
            {
                return true;
            }
            else
            {
                throw new Exception("Unexpected TradeState value: " + tradeState.ToString() + ".");
            }
        }

        /// <summary>
        /// Only the Markitwire deal state chooses the branch. The recipient states and reject
        /// reasons are read only for "Active" and "Withdrawn". Any other deal state throws,
        /// including null, a different casing such as "active", and a value like "Canceled".
        /// </summary>
        public static TradeState ConvertMwCodeToTradeState(string mwDealState, string recipient1State, string recipient2State, string recipient1RejectReason, string recipient2RejectReason)
        {
            switch (mwDealState)
            {
                case "Active":
                    // One accepting recipient is enough. "Active" with recipient 1 "Accepted" and
                    // recipient 2 in any other state gives PartiallyAccepted. With neither
                    // recipient accepting, the result is SentToMarkitwire.
                    if ((recipient1State == "Accepted") || (recipient2State == "Accepted"))
                    {
                        return TradeState.PartiallyAccepted;
                    }
                    else
                    {
                        return TradeState.SentToMarkitwire;
                    }

                case "Withdrawn":
                    // A withdrawn deal counts as rejected when either recipient's state is
                    // "Rejected" or "Requested Revision". Recipient 1 is checked first, but both
                    // checks give the same result.
                    if ((recipient1State == "Rejected") || (recipient1State == "Requested Revision"))
                    {
                        return TradeState.Rejected;
                    }
                    else if ((recipient2State == "Rejected") || (recipient2State == "Requested Revision"))
                    {
                        return TradeState.Rejected;
                    }
                    else if ((recipient1RejectReason is null) && (recipient2RejectReason is null))
                    {
                        return TradeState.Withdrawn;
                    }
                    else
                    {
                        return TradeState.Rejected;
                    }
                // At deal level, "Accepted" maps straight to AcceptedByBothParties without looking
                // at either recipient.
                case "Accepted":
                    return TradeState.AcceptedByBothParties;

                case "Terminated":
                    return TradeState.Terminated;

                default:
                    throw new Exception("Unexpected string value for a mwDealState (" + mwDealState + ").");
            }
        }
    }
}
