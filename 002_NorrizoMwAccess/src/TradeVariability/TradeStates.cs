using System;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Converts between TradeState values, their hidden names (the enum member names) and their
    /// display labels, and derives edit locks and platform mapping. Every switch here throws on a
    /// value it does not list, so a new TradeState member must be added to all of them and to
    /// ComputeIsReadOnlyFromTradeState.
    /// </summary>
    public static class TradeStates
    {
        /// <summary>
        /// Returns the enum member names. Order matches GetItems_Displayed, so index i in one array
        /// is the same state as index i in the other.
        /// </summary>
        public static string[] GetItems_Hidden()
        {
            string[] listTradeStates = {
                TradeState.Creating.ToString(),
                TradeState.Saved_NeverSentYet.ToString(),
                TradeState.Modified.ToString(),
                TradeState.HasErrorBeforeMarkitwireRegistering.ToString(),
                TradeState.SentToMarkitwire.ToString(),
                TradeState.Rejected.ToString(),
                TradeState.Withdrawn.ToString(),
                TradeState.Corrected.ToString(),
                TradeState.Saved_NotSentAgain.ToString(),
                TradeState.HasErrorAfterMarkitwireRegistering.ToString(),
                TradeState.PartiallyAccepted.ToString(),
                TradeState.AcceptedByBothParties.ToString(),
                TradeState.Terminated.ToString(),
                TradeState.Canceled.ToString(),
                TradeState.Affirmed.ToString(),
                TradeState.Released.ToString()
            };
            return listTradeStates;
        }

        /// <summary>
        /// Same order as GetItems_Hidden. Labels must stay distinct, because
        /// ConvertStringToTradeState_Displayed maps each one back to a single state.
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
                ConvertTradeStateToString_Displayed(TradeState.Released)
            };
            return listTradeStates;
        }

        /// <summary>
        /// Inverse of ConvertTradeStateToString_Hidden. Matching is exact and case-sensitive, so
        /// "creating", an empty string or null all throw.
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
                default: throw new Exception("Unexpected string value for a TradeState (" + tradeStateString + ").");
            }
        }

        /// <summary>
        /// Several labels differ from the member names. For example, Saved_NeverSentYet shows as
        /// "Saved" and AcceptedByBothParties shows as "Accepted".
        /// </summary>
        public static string ConvertTradeStateToString_Displayed(TradeState tradeState)
        {
            switch (tradeState)
            {
                case TradeState.Creating: return "Creating";
                case TradeState.Saved_NeverSentYet: return "Saved";
                case TradeState.Modified: return "Modified";
                // The two error states differ only by the "(after MW reg.)" suffix. Merging the
                // labels would break the reverse mapping.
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
                default: throw new Exception("Unexpected string value for a TradeState (" + tradeState.ToString() + ").");
            }
        }

        /// <summary>
        /// Inverse of ConvertTradeStateToString_Displayed. Each label here must equal the one
        /// returned there character for character, or converting a label back throws.
        /// </summary>
        public static TradeState ConvertStringToTradeState_Displayed(string tradeStateString)
        {
            switch (tradeStateString)
            {
                case "Creating": return TradeState.Creating;
                case "Saved": return TradeState.Saved_NeverSentYet;
                case "Modified": return TradeState.Modified;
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
                default: throw new Exception("Unexpected string value for a TradeState (" + tradeStateString + ").");
            }
        }

        /// <summary>
        /// For listed members this gives the same text as ToString(). A value outside the listed
        /// members, such as an integer cast to TradeState, throws instead.
        /// </summary>
        public static string ConvertTradeStateToString_Hidden(TradeState tradeState)
        {
            switch (tradeState)
            {
                case TradeState.Creating: return TradeState.Creating.ToString();
                case TradeState.Saved_NeverSentYet: return TradeState.Saved_NeverSentYet.ToString();
                case TradeState.Modified: return TradeState.Modified.ToString();
                case TradeState.HasErrorBeforeMarkitwireRegistering: return TradeState.HasErrorBeforeMarkitwireRegistering.ToString();
                case TradeState.SentToMarkitwire: return TradeState.SentToMarkitwire.ToString();
                case TradeState.Rejected: return TradeState.Rejected.ToString();
                case TradeState.Withdrawn: return TradeState.Withdrawn.ToString();
                case TradeState.Corrected: return TradeState.Corrected.ToString();
                case TradeState.Saved_NotSentAgain: return TradeState.Saved_NotSentAgain.ToString();
                case TradeState.HasErrorAfterMarkitwireRegistering: return TradeState.HasErrorAfterMarkitwireRegistering.ToString();
                case TradeState.PartiallyAccepted: return TradeState.PartiallyAccepted.ToString();
                case TradeState.AcceptedByBothParties: return TradeState.AcceptedByBothParties.ToString();
                case TradeState.Terminated: return TradeState.Terminated.ToString();
                case TradeState.Canceled: return TradeState.Canceled.ToString();
                case TradeState.Affirmed: return TradeState.Affirmed.ToString();
                case TradeState.Released: return TradeState.Released.ToString();
                default: throw new Exception("Unexpected string value for a TradeState (" + tradeState.ToString() + ").");
            }
        }

        /// <summary>
        /// Example: "Saved_NotSentAgain" becomes "Saved (Withdrawn)". Throws if the input is not a
        /// hidden name.
        /// </summary>
        public static string ConvertHiddenToDisplayed(string tradeStateString_Hidden)
        {
            return ConvertTradeStateToString_Displayed(ConvertStringToTradeState_Hidden(tradeStateString_Hidden));
        }

        /// <summary>
        /// Example: "Accepted" becomes "AcceptedByBothParties". Throws if the input is not a
        /// display label.
        /// </summary>
        public static string ConvertDisplayedToHidden(string tradeStateString_Displayed)
        {
            return ConvertTradeStateToString_Hidden(ConvertStringToTradeState_Displayed(tradeStateString_Displayed));
        }

        /// <summary>
        /// False means the trade may be edited. That covers states before sending, after rejection,
        /// withdrawal or correction, both error states and Affirmed. Sent, accepted, terminated,
        /// canceled and released trades are locked.
        /// </summary>
        public static bool ComputeIsReadOnlyFromTradeState(TradeState tradeState)
        {
            if ((tradeState == TradeState.Creating)
                || (tradeState == TradeState.Saved_NeverSentYet)
                || (tradeState == TradeState.Modified)
                || (tradeState == TradeState.HasErrorBeforeMarkitwireRegistering)
                || (tradeState == TradeState.Rejected)
                || (tradeState == TradeState.Withdrawn)
                || (tradeState == TradeState.Corrected)
                || (tradeState == TradeState.Saved_NotSentAgain)
                || (tradeState == TradeState.HasErrorAfterMarkitwireRegistering)
                || (tradeState == TradeState.Affirmed))
            {
                return false;
            }
            else if ((tradeState == TradeState.SentToMarkitwire)
                || (tradeState == TradeState.PartiallyAccepted)
                || (tradeState == TradeState.AcceptedByBothParties)
                || (tradeState == TradeState.Terminated)
                || (tradeState == TradeState.Canceled)
                || (tradeState == TradeState.Released))
            {
                return true;
            }
            else
            {
                throw new Exception("Unexpected TradeState value: " + tradeState.ToString() + ".");
            }
        }

        /// <summary>
        /// Maps the platform deal state and both recipients' states and reject reasons to a
        /// TradeState. Only "Active", "Withdrawn", "Accepted" and "Terminated" are handled; any
        /// other deal state, including null, throws.
        /// </summary>
        public static TradeState ConvertMwCodeToTradeState(string mwDealState, string recipient1State, string recipient2State, string recipient1RejectReason, string recipient2RejectReason)
        {
            switch (mwDealState)
            {
                case "Active":
                    // One recipient accepting while the deal is still active counts as partial
                    // acceptance. Full acceptance arrives as the deal state "Accepted", not from
                    // these fields.
                    if ((recipient1State == "Accepted") || (recipient2State == "Accepted"))
                    {
                        return TradeState.PartiallyAccepted;
                    }
                    else
                    {
                        return TradeState.SentToMarkitwire;
                    }

                // A withdrawn deal counts as Rejected if either recipient rejected or requested a
                // revision, or if either reject reason is present. It is Withdrawn only when there
                // is no such sign.
                case "Withdrawn":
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
