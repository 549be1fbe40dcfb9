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
                nameof(TradeState.Affirmed),
                nameof(TradeState.Released),
                nameof(TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown),
                nameof(TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed),
                nameof(TradeState.ST_DoneForTrading_AcknowledgedModified),
                nameof(TradeState.ST_Withdrawn_Acknowledged),
                nameof(TradeState.ST_Terminated_Acknowledged),
                nameof(TradeState.ST_Term_PwaitingMWAPI),
                nameof(TradeState.ST_Term_UwaitingMWAPI),
                nameof(TradeState.PRETRADE),
                nameof(TradeState.Empty__),
                nameof(TradeState.Deleting__),
                nameof(TradeState.Waiting),
                nameof(TradeState.Checked),
                nameof(TradeState.Ready),
                nameof(TradeState.Downloaded),
                nameof(TradeState.Sent),
                nameof(TradeState.Processing),
                nameof(TradeState.Checking__),
                nameof(TradeState.Doing__),
                nameof(TradeState.Analyzing__),
                nameof(TradeState.Created),
                nameof(TradeState.ResultMatching),
                nameof(TradeState.Error),
                nameof(TradeState.Closed),
                nameof(TradeState.Displayed__Received_NotAccepted),
                nameof(TradeState.UtsError__Received_NotAccepted),
                nameof(TradeState.Displayed__NotReceived_Accepted),
                nameof(TradeState.UtsError__NotReceived_Accepted),
                nameof(TradeState.Displayed__NotReceived_NotAccepted),
                nameof(TradeState.Displayed__Received__Accepted__ErrorMessage),
                nameof(TradeState.Displayed__Received__Accepted__WarningMessage),
                nameof(TradeState.Displayed__Received__Rejected),
                nameof(TradeState.Displayed__Received__Accepted__PreAffirmed),
                nameof(TradeState.UtsSuspend__NotReceived),
                nameof(TradeState.MarkitWire__PartiallyMatched),
                nameof(TradeState.Displayed__Received__Rejected__Notified),
                nameof(TradeState.Hidden),
                nameof(TradeState.Empty),
                nameof(TradeState.SendToMarkitWire),
                nameof(TradeState.ToBeRequested),
                nameof(TradeState.InputVerifiedSubmitted),
                nameof(TradeState.InputVerifiedParsedServer),
                nameof(TradeState.ConfirmationReceivedServer),
                nameof(TradeState.ConfirmationSuppliedVoid),
                nameof(TradeState.MARKET_CONFIRMED),
                nameof(TradeState.LOCKED_CNFIRMED),
                nameof(TradeState.REJECTED),
                nameof(TradeState.CANCELLED),
                nameof(TradeState.Valid),
                nameof(TradeState.Generated),
                nameof(TradeState.ModifiedNotGenerated),
                nameof(TradeState.Approved),
                nameof(TradeState.ApprovedCorrected),
                nameof(TradeState.Confirmed),
                nameof(TradeState.Submit),
                nameof(TradeState.Transmit),
                nameof(TradeState.Resubmit),
                nameof(TradeState.Failed_recovery),
                nameof(TradeState.Validated),
                nameof(TradeState.Agreed),
                nameof(TradeState.Completed),
                nameof(TradeState.ExecutedReadyToConfirm),
                nameof(TradeState.Submitted),
                nameof(TradeState.Matched),
                nameof(TradeState.Cloned),
                nameof(TradeState.Cancelled),
                nameof(TradeState.CancelledAndCloned),
                nameof(TradeState.SentOrPerformed),
                nameof(TradeState.CreatedAndSentOrPerformed),
                nameof(TradeState.TerminatedOrClosedOut),
                nameof(TradeState.CreatedAndTerminatedOrClosedOut),
                nameof(TradeState.NotPecuniarilyDone)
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
                ConvertTradeStateToString_Displayed(TradeState.Released),
                ConvertTradeStateToString_Displayed(TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown),
                ConvertTradeStateToString_Displayed(TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed),
                ConvertTradeStateToString_Displayed(TradeState.ST_DoneForTrading_AcknowledgedModified),
                ConvertTradeStateToString_Displayed(TradeState.ST_Withdrawn_Acknowledged),
                ConvertTradeStateToString_Displayed(TradeState.ST_Terminated_Acknowledged),
                ConvertTradeStateToString_Displayed(TradeState.ST_Term_PwaitingMWAPI),
                ConvertTradeStateToString_Displayed(TradeState.ST_Term_UwaitingMWAPI),
                ConvertTradeStateToString_Displayed(TradeState.PRETRADE),
                ConvertTradeStateToString_Displayed(TradeState.Empty__),
                ConvertTradeStateToString_Displayed(TradeState.Deleting__),
                ConvertTradeStateToString_Displayed(TradeState.Waiting),
                ConvertTradeStateToString_Displayed(TradeState.Checked),
                ConvertTradeStateToString_Displayed(TradeState.Ready),
                ConvertTradeStateToString_Displayed(TradeState.Downloaded),
                ConvertTradeStateToString_Displayed(TradeState.Sent),
                ConvertTradeStateToString_Displayed(TradeState.Processing),
                ConvertTradeStateToString_Displayed(TradeState.Checking__),
                ConvertTradeStateToString_Displayed(TradeState.Doing__),
                ConvertTradeStateToString_Displayed(TradeState.Analyzing__),
                ConvertTradeStateToString_Displayed(TradeState.Created),
                ConvertTradeStateToString_Displayed(TradeState.ResultMatching),
                ConvertTradeStateToString_Displayed(TradeState.Error),
                ConvertTradeStateToString_Displayed(TradeState.Closed),
                ConvertTradeStateToString_Displayed(TradeState.Displayed__Received_NotAccepted),
                ConvertTradeStateToString_Displayed(TradeState.UtsError__Received_NotAccepted),
                ConvertTradeStateToString_Displayed(TradeState.Displayed__NotReceived_Accepted),
                ConvertTradeStateToString_Displayed(TradeState.UtsError__NotReceived_Accepted),
                ConvertTradeStateToString_Displayed(TradeState.Displayed__NotReceived_NotAccepted),
                ConvertTradeStateToString_Displayed(TradeState.Displayed__Received__Accepted__ErrorMessage),
                ConvertTradeStateToString_Displayed(TradeState.Displayed__Received__Accepted__WarningMessage),
                ConvertTradeStateToString_Displayed(TradeState.Displayed__Received__Rejected),
                ConvertTradeStateToString_Displayed(TradeState.Displayed__Received__Accepted__PreAffirmed),
                ConvertTradeStateToString_Displayed(TradeState.UtsSuspend__NotReceived),
                ConvertTradeStateToString_Displayed(TradeState.MarkitWire__PartiallyMatched),
                ConvertTradeStateToString_Displayed(TradeState.Displayed__Received__Rejected__Notified),
                ConvertTradeStateToString_Displayed(TradeState.Hidden),
                ConvertTradeStateToString_Displayed(TradeState.Empty),
                ConvertTradeStateToString_Displayed(TradeState.SendToMarkitWire),
                ConvertTradeStateToString_Displayed(TradeState.ToBeRequested),
                ConvertTradeStateToString_Displayed(TradeState.InputVerifiedSubmitted),
                ConvertTradeStateToString_Displayed(TradeState.InputVerifiedParsedServer),
                ConvertTradeStateToString_Displayed(TradeState.ConfirmationReceivedServer),
                ConvertTradeStateToString_Displayed(TradeState.ConfirmationSuppliedVoid),
                ConvertTradeStateToString_Displayed(TradeState.MARKET_CONFIRMED),
                ConvertTradeStateToString_Displayed(TradeState.LOCKED_CNFIRMED),
                ConvertTradeStateToString_Displayed(TradeState.REJECTED),
                ConvertTradeStateToString_Displayed(TradeState.CANCELLED),
                ConvertTradeStateToString_Displayed(TradeState.Valid),
                ConvertTradeStateToString_Displayed(TradeState.Generated),
                ConvertTradeStateToString_Displayed(TradeState.ModifiedNotGenerated),
                ConvertTradeStateToString_Displayed(TradeState.Approved),
                ConvertTradeStateToString_Displayed(TradeState.ApprovedCorrected),
                ConvertTradeStateToString_Displayed(TradeState.Confirmed),
                ConvertTradeStateToString_Displayed(TradeState.Submit),
                ConvertTradeStateToString_Displayed(TradeState.Transmit),
                ConvertTradeStateToString_Displayed(TradeState.Resubmit),
                ConvertTradeStateToString_Displayed(TradeState.Failed_recovery),
                ConvertTradeStateToString_Displayed(TradeState.Validated),
                ConvertTradeStateToString_Displayed(TradeState.Agreed),
                ConvertTradeStateToString_Displayed(TradeState.Completed),
                ConvertTradeStateToString_Displayed(TradeState.ExecutedReadyToConfirm),
                ConvertTradeStateToString_Displayed(TradeState.Submitted),
                ConvertTradeStateToString_Displayed(TradeState.Matched),
                ConvertTradeStateToString_Displayed(TradeState.Cloned),
                ConvertTradeStateToString_Displayed(TradeState.Cancelled),
                ConvertTradeStateToString_Displayed(TradeState.CancelledAndCloned),
                ConvertTradeStateToString_Displayed(TradeState.SentOrPerformed),
                ConvertTradeStateToString_Displayed(TradeState.CreatedAndSentOrPerformed),
                ConvertTradeStateToString_Displayed(TradeState.TerminatedOrClosedOut),
                ConvertTradeStateToString_Displayed(TradeState.CreatedAndTerminatedOrClosedOut),
                ConvertTradeStateToString_Displayed(TradeState.NotPecuniarilyDone)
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
                case "ST_Unknown": return TradeState.ST_Unknown;
                case "ST_WaitingAnswerFromMarkitwire_First_Unknown": return TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown;
                case "ST_WaitingAnswerFromMarkitwire_First_Withdrawn": return TradeState.ST_WaitingAnswerFromMarkitwire_First_Withdrawn;
                case "ST_WaitingAnswerFromMarkitwire_Second_Confirmed": return TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed;
                case "ST_WaitingAnswerFromMarkitwire_Second_Withdrawn": return TradeState.ST_WaitingAnswerFromMarkitwire_Second_Withdrawn;
                case "ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire": return TradeState.ST_Confirmed_ThenModified_AndNotYetSentToMarkitwire;
                case "ST_DoneForTrading": return TradeState.ST_DoneForTrading;
                case "ST_DoneForTrading_AcknowledgedModified": return TradeState.ST_DoneForTrading_AcknowledgedModified;
                case "ST_Withdrawn_Announced": return TradeState.ST_Withdrawn_Announced;
                case "ST_Withdrawn_Acknowledged": return TradeState.ST_Withdrawn_Acknowledged;
                case "ST_Terminate_Announced": return TradeState.ST_Terminate_Announced;
                case "ST_Terminated_Acknowledged": return TradeState.ST_Terminated_Acknowledged;
                case "ST_Term_PwaitingMWAPI": return TradeState.ST_Term_PwaitingMWAPI;
                case "ST_Term_UwaitingMWAPI": return TradeState.ST_Term_UwaitingMWAPI;
                case "PRETRADE": return TradeState.PRETRADE;
                case "Empty__": return TradeState.Empty__;
                case "Deleting__": return TradeState.Deleting__;
                case "Waiting": return TradeState.Waiting;
                case "Checked": return TradeState.Checked;
                case "Ready": return TradeState.Ready;
                case "Downloaded": return TradeState.Downloaded;
                case "Sent": return TradeState.Sent;
                case "Processing": return TradeState.Processing;
                case "Checking__": return TradeState.Checking__;
                case "Doing__": return TradeState.Doing__;
                case "Analyzing__": return TradeState.Analyzing__;
                case "Created": return TradeState.Created;
                case "ResultMatching": return TradeState.ResultMatching;
                case "Error": return TradeState.Error;
                case "Closed": return TradeState.Closed;
                case "Displayed__Received_NotAccepted": return TradeState.Displayed__Received_NotAccepted;
                case "UtsError__Received_NotAccepted": return TradeState.UtsError__Received_NotAccepted;
                case "Displayed__NotReceived_Accepted": return TradeState.Displayed__NotReceived_Accepted;
                case "UtsError__NotReceived_Accepted": return TradeState.UtsError__NotReceived_Accepted;
                case "Displayed__NotReceived_NotAccepted": return TradeState.Displayed__NotReceived_NotAccepted;
                case "Displayed__Received__Accepted__ErrorMessage": return TradeState.Displayed__Received__Accepted__ErrorMessage;
                case "Displayed__Received__Accepted__WarningMessage": return TradeState.Displayed__Received__Accepted__WarningMessage;
                case "Displayed__Received__Rejected": return TradeState.Displayed__Received__Rejected;
                case "Displayed__Received__Accepted__PreAffirmed": return TradeState.Displayed__Received__Accepted__PreAffirmed;
                case "UtsSuspend__NotReceived": return TradeState.UtsSuspend__NotReceived;
                case "MarkitWire__PartiallyMatched": return TradeState.MarkitWire__PartiallyMatched;
                case "Displayed__Received__Rejected__Notified": return TradeState.Displayed__Received__Rejected__Notified;
                case "draft": return TradeState.draft;
                case "new_locked": return TradeState.new_locked;
                case "new_toSend": return TradeState.new_toSend;
                case "new_sent": return TradeState.new_sent;
                case "new_waiting": return TradeState.new_waiting;
                case "new_done": return TradeState.new_done;
                case "new_error": return TradeState.new_error;
                case "new_reusable": return TradeState.new_reusable;
                case "cp_locked": return TradeState.cp_locked;
                case "cp_toSend": return TradeState.cp_toSend;
                case "cp_waiting": return TradeState.cp_waiting;
                case "cp_sent": return TradeState.cp_sent;
                case "cp_done": return TradeState.cp_done;
                case "cp_error": return TradeState.cp_error;
                case "Accepted": return TradeState.Accepted;
                case "New": return TradeState.New;
                case "InventoryIncorrect": return TradeState.InventoryIncorrect;
                case "Hidden": return TradeState.Hidden;
                case "NoTrade": return TradeState.NoTrade;
                case "Empty": return TradeState.Empty;
                case "NotSendedToMarkitWire": return TradeState.NotSendedToMarkitWire;
                case "SendToMarkitWire": return TradeState.SendToMarkitWire;
                case "RegisteredInMwAccess": return TradeState.RegisteredInMwAccess;
                case "HasAnError": return TradeState.HasAnError;
                case "GivenUpByMarkitWire": return TradeState.GivenUpByMarkitWire;
                case "CancelationBlockedByMarkitWire": return TradeState.CancelationBlockedByMarkitWire;
                case "ToBeReasked": return TradeState.ToBeReasked;
                case "ReadyForRequoting": return TradeState.ReadyForRequoting;
                case "ErrorWithRequoting": return TradeState.ErrorWithRequoting;
                case "TradeEnteredByUser": return TradeState.TradeEnteredByUser;
                case "ToBeRequested": return TradeState.ToBeRequested;
                case "InputVerifiedSubmitted": return TradeState.InputVerifiedSubmitted;
                case "InputVerifiedParsedServer": return TradeState.InputVerifiedParsedServer;
                case "ConfirmationReceivedServer": return TradeState.ConfirmationReceivedServer;
                case "ConfirmationSuppliedVoid": return TradeState.ConfirmationSuppliedVoid;
                case "MARKET_CONFIRMED": return TradeState.MARKET_CONFIRMED;
                case "LOCKED_CNFIRMED": return TradeState.LOCKED_CNFIRMED;
                case "REJECTED": return TradeState.REJECTED;
                case "CANCELLED": return TradeState.CANCELLED;
                case "Valid": return TradeState.Valid;
                case "Generated": return TradeState.Generated;
                case "ModifiedNotGenerated": return TradeState.ModifiedNotGenerated;
                case "Approved": return TradeState.Approved;
                case "ApprovedCorrected": return TradeState.ApprovedCorrected;
                case "Confirmed": return TradeState.Confirmed;
                case "Submit": return TradeState.Submit;
                case "Transmit": return TradeState.Transmit;
                case "Resubmit": return TradeState.Resubmit;
                case "Failed_recovery": return TradeState.Failed_recovery;
                case "Validated": return TradeState.Validated;
                case "Agreed": return TradeState.Agreed;
                case "Completed": return TradeState.Completed;
                case "ExecutedReadyToConfirm": return TradeState.ExecutedReadyToConfirm;
                case "Submitted": return TradeState.Submitted;
                case "Matched": return TradeState.Matched;
                case "Cloned": return TradeState.Cloned;
                case "Cancelled": return TradeState.Cancelled;
                case "CancelledAndCloned": return TradeState.CancelledAndCloned;
                case "SentOrPerformed": return TradeState.SentOrPerformed;
                case "CreatedAndSentOrPerformed": return TradeState.CreatedAndSentOrPerformed;
                case "TerminatedOrClosedOut": return TradeState.TerminatedOrClosedOut;
                case "CreatedAndTerminatedOrClosedOut": return TradeState.CreatedAndTerminatedOrClosedOut;
                case "NotPecuniarilyDone": return TradeState.NotPecuniarilyDone;
                default: throw new Exception("Unexpected string value for a TradeState (" + tradeStateString + ").");
            }
        }

        /// <summary>
        /// Several labels differ from the member names. For example, Saved_NeverSentYet shows as
        /// "Saved" and AcceptedByBothParties shows as "Accepted". The appended states read as their
        /// names; where that would repeat a label, ignoring case, a qualifier tells them apart
        /// (Accepted is "Accepted (leg)", Error "In error", REJECTED "Rejected (set)").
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
                case TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown: return "Waiting MW answer (first, unknown)";
                case TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed: return "Waiting MW answer (second, confirmed)";
                case TradeState.ST_DoneForTrading_AcknowledgedModified: return "Done for trading (modification acknowledged)";
                case TradeState.ST_Withdrawn_Acknowledged: return "Withdrawal acknowledged";
                case TradeState.ST_Terminated_Acknowledged: return "Termination acknowledged";
                case TradeState.ST_Term_PwaitingMWAPI: return "Termination (P) waiting MW API";
                case TradeState.ST_Term_UwaitingMWAPI: return "Termination (U) waiting MW API";
                case TradeState.PRETRADE: return "Pre-trade";
                case TradeState.Empty__: return "Empty...";
                case TradeState.Deleting__: return "Deleting...";
                case TradeState.Waiting: return "Waiting";
                case TradeState.Checked: return "Checked";
                case TradeState.Ready: return "Ready";
                case TradeState.Downloaded: return "Downloaded";
                case TradeState.Sent: return "Sent";
                case TradeState.Processing: return "Processing";
                case TradeState.Checking__: return "Checking...";
                case TradeState.Doing__: return "Doing...";
                case TradeState.Analyzing__: return "Analyzing...";
                case TradeState.Created: return "Created";
                case TradeState.ResultMatching: return "Result matching";
                case TradeState.Error: return "In error";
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
                case TradeState.Hidden: return "Hidden";
                case TradeState.Empty: return "Empty";
                case TradeState.SendToMarkitWire: return "Send to MarkitWire";
                case TradeState.ToBeRequested: return "To be requested";
                case TradeState.InputVerifiedSubmitted: return "Input verified, submitted";
                case TradeState.InputVerifiedParsedServer: return "Input verified, parsed by server";
                case TradeState.ConfirmationReceivedServer: return "Confirmation received by server";
                case TradeState.ConfirmationSuppliedVoid: return "Confirmation supplied void";
                case TradeState.MARKET_CONFIRMED: return "Market confirmed";
                case TradeState.LOCKED_CNFIRMED: return "Locked confirmed";
                case TradeState.REJECTED: return "Rejected (set)";
                case TradeState.CANCELLED: return "Cancelled (set)";
                case TradeState.Valid: return "Valid";
                case TradeState.Generated: return "Generated";
                case TradeState.ModifiedNotGenerated: return "Modified (not generated)";
                case TradeState.Approved: return "Approved";
                case TradeState.ApprovedCorrected: return "Approved (corrected)";
                case TradeState.Confirmed: return "Confirmed";
                case TradeState.Submit: return "Submit";
                case TradeState.Transmit: return "Transmit";
                case TradeState.Resubmit: return "Resubmit";
                case TradeState.Failed_recovery: return "Failed recovery";
                case TradeState.Validated: return "Validated";
                case TradeState.Agreed: return "Agreed";
                case TradeState.Completed: return "Completed";
                case TradeState.ExecutedReadyToConfirm: return "Executed, ready to confirm";
                case TradeState.Submitted: return "Submitted";
                case TradeState.Matched: return "Matched";
                case TradeState.Cloned: return "Cloned";
                case TradeState.Cancelled: return "Cancelled";
                case TradeState.CancelledAndCloned: return "Cancelled and cloned";
                case TradeState.SentOrPerformed: return "Sent or performed";
                case TradeState.CreatedAndSentOrPerformed: return "Created and sent or performed";
                case TradeState.TerminatedOrClosedOut: return "Terminated or closed out";
                case TradeState.CreatedAndTerminatedOrClosedOut: return "Created and terminated or closed out";
                case TradeState.NotPecuniarilyDone: return "Not pecuniarily done";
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
                case "Waiting MW answer (first, unknown)": return TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown;
                case "Waiting MW answer (second, confirmed)": return TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed;
                case "Done for trading (modification acknowledged)": return TradeState.ST_DoneForTrading_AcknowledgedModified;
                case "Withdrawal acknowledged": return TradeState.ST_Withdrawn_Acknowledged;
                case "Termination acknowledged": return TradeState.ST_Terminated_Acknowledged;
                case "Termination (P) waiting MW API": return TradeState.ST_Term_PwaitingMWAPI;
                case "Termination (U) waiting MW API": return TradeState.ST_Term_UwaitingMWAPI;
                case "Pre-trade": return TradeState.PRETRADE;
                case "Empty...": return TradeState.Empty__;
                case "Deleting...": return TradeState.Deleting__;
                case "Waiting": return TradeState.Waiting;
                case "Checked": return TradeState.Checked;
                case "Ready": return TradeState.Ready;
                case "Downloaded": return TradeState.Downloaded;
                case "Sent": return TradeState.Sent;
                case "Processing": return TradeState.Processing;
                case "Checking...": return TradeState.Checking__;
                case "Doing...": return TradeState.Doing__;
                case "Analyzing...": return TradeState.Analyzing__;
                case "Created": return TradeState.Created;
                case "Result matching": return TradeState.ResultMatching;
                case "In error": return TradeState.Error;
                case "Closed": return TradeState.Closed;
                case "Received, not accepted": return TradeState.Displayed__Received_NotAccepted;
                case "Error: received, not accepted": return TradeState.UtsError__Received_NotAccepted;
                case "Not received, accepted": return TradeState.Displayed__NotReceived_Accepted;
                case "Error: not received, accepted": return TradeState.UtsError__NotReceived_Accepted;
                case "Not received, not accepted": return TradeState.Displayed__NotReceived_NotAccepted;
                case "Received, accepted, error message": return TradeState.Displayed__Received__Accepted__ErrorMessage;
                case "Received, accepted, warning message": return TradeState.Displayed__Received__Accepted__WarningMessage;
                case "Received, rejected": return TradeState.Displayed__Received__Rejected;
                case "Received, accepted, pre-affirmed": return TradeState.Displayed__Received__Accepted__PreAffirmed;
                case "Suspended: not received": return TradeState.UtsSuspend__NotReceived;
                case "MarkitWire: partially matched": return TradeState.MarkitWire__PartiallyMatched;
                case "Received, rejected, notified": return TradeState.Displayed__Received__Rejected__Notified;
                case "Hidden": return TradeState.Hidden;
                case "Empty": return TradeState.Empty;
                case "Send to MarkitWire": return TradeState.SendToMarkitWire;
                case "To be requested": return TradeState.ToBeRequested;
                case "Input verified, submitted": return TradeState.InputVerifiedSubmitted;
                case "Input verified, parsed by server": return TradeState.InputVerifiedParsedServer;
                case "Confirmation received by server": return TradeState.ConfirmationReceivedServer;
                case "Confirmation supplied void": return TradeState.ConfirmationSuppliedVoid;
                case "Market confirmed": return TradeState.MARKET_CONFIRMED;
                case "Locked confirmed": return TradeState.LOCKED_CNFIRMED;
                case "Rejected (set)": return TradeState.REJECTED;
                case "Cancelled (set)": return TradeState.CANCELLED;
                case "Valid": return TradeState.Valid;
                case "Generated": return TradeState.Generated;
                case "Modified (not generated)": return TradeState.ModifiedNotGenerated;
                case "Approved": return TradeState.Approved;
                case "Approved (corrected)": return TradeState.ApprovedCorrected;
                case "Confirmed": return TradeState.Confirmed;
                case "Submit": return TradeState.Submit;
                case "Transmit": return TradeState.Transmit;
                case "Resubmit": return TradeState.Resubmit;
                case "Failed recovery": return TradeState.Failed_recovery;
                case "Validated": return TradeState.Validated;
                case "Agreed": return TradeState.Agreed;
                case "Completed": return TradeState.Completed;
                case "Executed, ready to confirm": return TradeState.ExecutedReadyToConfirm;
                case "Submitted": return TradeState.Submitted;
                case "Matched": return TradeState.Matched;
                case "Cloned": return TradeState.Cloned;
                case "Cancelled": return TradeState.Cancelled;
                case "Cancelled and cloned": return TradeState.CancelledAndCloned;
                case "Sent or performed": return TradeState.SentOrPerformed;
                case "Created and sent or performed": return TradeState.CreatedAndSentOrPerformed;
                case "Terminated or closed out": return TradeState.TerminatedOrClosedOut;
                case "Created and terminated or closed out": return TradeState.CreatedAndTerminatedOrClosedOut;
                case "Not pecuniarily done": return TradeState.NotPecuniarilyDone;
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
                case TradeState.Affirmed: return nameof(TradeState.Affirmed);
                case TradeState.Released: return nameof(TradeState.Released);
                case TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown: return nameof(TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown);
                case TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed: return nameof(TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed);
                case TradeState.ST_DoneForTrading_AcknowledgedModified: return nameof(TradeState.ST_DoneForTrading_AcknowledgedModified);
                case TradeState.ST_Withdrawn_Acknowledged: return nameof(TradeState.ST_Withdrawn_Acknowledged);
                case TradeState.ST_Terminated_Acknowledged: return nameof(TradeState.ST_Terminated_Acknowledged);
                case TradeState.ST_Term_PwaitingMWAPI: return nameof(TradeState.ST_Term_PwaitingMWAPI);
                case TradeState.ST_Term_UwaitingMWAPI: return nameof(TradeState.ST_Term_UwaitingMWAPI);
                case TradeState.PRETRADE: return nameof(TradeState.PRETRADE);
                case TradeState.Empty__: return nameof(TradeState.Empty__);
                case TradeState.Deleting__: return nameof(TradeState.Deleting__);
                case TradeState.Waiting: return nameof(TradeState.Waiting);
                case TradeState.Checked: return nameof(TradeState.Checked);
                case TradeState.Ready: return nameof(TradeState.Ready);
                case TradeState.Downloaded: return nameof(TradeState.Downloaded);
                case TradeState.Sent: return nameof(TradeState.Sent);
                case TradeState.Processing: return nameof(TradeState.Processing);
                case TradeState.Checking__: return nameof(TradeState.Checking__);
                case TradeState.Doing__: return nameof(TradeState.Doing__);
                case TradeState.Analyzing__: return nameof(TradeState.Analyzing__);
                case TradeState.Created: return nameof(TradeState.Created);
                case TradeState.ResultMatching: return nameof(TradeState.ResultMatching);
                case TradeState.Error: return nameof(TradeState.Error);
                case TradeState.Closed: return nameof(TradeState.Closed);
                case TradeState.Displayed__Received_NotAccepted: return nameof(TradeState.Displayed__Received_NotAccepted);
                case TradeState.UtsError__Received_NotAccepted: return nameof(TradeState.UtsError__Received_NotAccepted);
                case TradeState.Displayed__NotReceived_Accepted: return nameof(TradeState.Displayed__NotReceived_Accepted);
                case TradeState.UtsError__NotReceived_Accepted: return nameof(TradeState.UtsError__NotReceived_Accepted);
                case TradeState.Displayed__NotReceived_NotAccepted: return nameof(TradeState.Displayed__NotReceived_NotAccepted);
                case TradeState.Displayed__Received__Accepted__ErrorMessage: return nameof(TradeState.Displayed__Received__Accepted__ErrorMessage);
                case TradeState.Displayed__Received__Accepted__WarningMessage: return nameof(TradeState.Displayed__Received__Accepted__WarningMessage);
                case TradeState.Displayed__Received__Rejected: return nameof(TradeState.Displayed__Received__Rejected);
                case TradeState.Displayed__Received__Accepted__PreAffirmed: return nameof(TradeState.Displayed__Received__Accepted__PreAffirmed);
                case TradeState.UtsSuspend__NotReceived: return nameof(TradeState.UtsSuspend__NotReceived);
                case TradeState.MarkitWire__PartiallyMatched: return nameof(TradeState.MarkitWire__PartiallyMatched);
                case TradeState.Displayed__Received__Rejected__Notified: return nameof(TradeState.Displayed__Received__Rejected__Notified);
                case TradeState.Hidden: return nameof(TradeState.Hidden);
                case TradeState.Empty: return nameof(TradeState.Empty);
                case TradeState.SendToMarkitWire: return nameof(TradeState.SendToMarkitWire);
                case TradeState.ToBeRequested: return nameof(TradeState.ToBeRequested);
                case TradeState.InputVerifiedSubmitted: return nameof(TradeState.InputVerifiedSubmitted);
                case TradeState.InputVerifiedParsedServer: return nameof(TradeState.InputVerifiedParsedServer);
                case TradeState.ConfirmationReceivedServer: return nameof(TradeState.ConfirmationReceivedServer);
                case TradeState.ConfirmationSuppliedVoid: return nameof(TradeState.ConfirmationSuppliedVoid);
                case TradeState.MARKET_CONFIRMED: return nameof(TradeState.MARKET_CONFIRMED);
                case TradeState.LOCKED_CNFIRMED: return nameof(TradeState.LOCKED_CNFIRMED);
                case TradeState.REJECTED: return nameof(TradeState.REJECTED);
                case TradeState.CANCELLED: return nameof(TradeState.CANCELLED);
                case TradeState.Valid: return nameof(TradeState.Valid);
                case TradeState.Generated: return nameof(TradeState.Generated);
                case TradeState.ModifiedNotGenerated: return nameof(TradeState.ModifiedNotGenerated);
                case TradeState.Approved: return nameof(TradeState.Approved);
                case TradeState.ApprovedCorrected: return nameof(TradeState.ApprovedCorrected);
                case TradeState.Confirmed: return nameof(TradeState.Confirmed);
                case TradeState.Submit: return nameof(TradeState.Submit);
                case TradeState.Transmit: return nameof(TradeState.Transmit);
                case TradeState.Resubmit: return nameof(TradeState.Resubmit);
                case TradeState.Failed_recovery: return nameof(TradeState.Failed_recovery);
                case TradeState.Validated: return nameof(TradeState.Validated);
                case TradeState.Agreed: return nameof(TradeState.Agreed);
                case TradeState.Completed: return nameof(TradeState.Completed);
                case TradeState.ExecutedReadyToConfirm: return nameof(TradeState.ExecutedReadyToConfirm);
                case TradeState.Submitted: return nameof(TradeState.Submitted);
                case TradeState.Matched: return nameof(TradeState.Matched);
                case TradeState.Cloned: return nameof(TradeState.Cloned);
                case TradeState.Cancelled: return nameof(TradeState.Cancelled);
                case TradeState.CancelledAndCloned: return nameof(TradeState.CancelledAndCloned);
                case TradeState.SentOrPerformed: return nameof(TradeState.SentOrPerformed);
                case TradeState.CreatedAndSentOrPerformed: return nameof(TradeState.CreatedAndSentOrPerformed);
                case TradeState.TerminatedOrClosedOut: return nameof(TradeState.TerminatedOrClosedOut);
                case TradeState.CreatedAndTerminatedOrClosedOut: return nameof(TradeState.CreatedAndTerminatedOrClosedOut);
                case TradeState.NotPecuniarilyDone: return nameof(TradeState.NotPecuniarilyDone);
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
        /// canceled and released trades are locked. The appended states follow the same rule, and
        /// where their callers show it, the callers: a state the server still saves or resends from
        /// is editable, a state whose edits the rules refuse ("can not be changed once the trade has
        /// been submitted") is locked, and the menu states are locked exactly where the menu bar
        /// disables saving.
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
                || (tradeState == TradeState.Affirmed)
                || (tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_First_Unknown)
                || (tradeState == TradeState.ST_WaitingAnswerFromMarkitwire_Second_Confirmed)
                || (tradeState == TradeState.ST_Withdrawn_Acknowledged)
                || (tradeState == TradeState.PRETRADE)
                || (tradeState == TradeState.Empty__)
                || (tradeState == TradeState.Checked)
                || (tradeState == TradeState.Ready)
                || (tradeState == TradeState.Downloaded)
                || (tradeState == TradeState.Created)
                || (tradeState == TradeState.NotPecuniarilyDone)
                || (tradeState == TradeState.Error)
                || (tradeState == TradeState.UtsError__Received_NotAccepted)
                || (tradeState == TradeState.UtsError__NotReceived_Accepted)
                || (tradeState == TradeState.Hidden)
                || (tradeState == TradeState.Empty)
                || (tradeState == TradeState.ToBeRequested)
                || (tradeState == TradeState.Valid)
                || (tradeState == TradeState.Generated)
                || (tradeState == TradeState.ModifiedNotGenerated)
                || (tradeState == TradeState.Approved)
                || (tradeState == TradeState.ApprovedCorrected))
            {
                return false;
            }
            else if ((tradeState == TradeState.SentToMarkitwire)
                || (tradeState == TradeState.PartiallyAccepted)
                || (tradeState == TradeState.AcceptedByBothParties)
                || (tradeState == TradeState.Terminated)
                || (tradeState == TradeState.Canceled)
                || (tradeState == TradeState.Released)
                || (tradeState == TradeState.ST_DoneForTrading_AcknowledgedModified)
                || (tradeState == TradeState.ST_Terminated_Acknowledged)
                || (tradeState == TradeState.ST_Term_PwaitingMWAPI)
                || (tradeState == TradeState.ST_Term_UwaitingMWAPI)
                || (tradeState == TradeState.Deleting__)
                || (tradeState == TradeState.Waiting)
                || (tradeState == TradeState.Sent)
                || (tradeState == TradeState.Processing)
                || (tradeState == TradeState.Checking__)
                || (tradeState == TradeState.Doing__)
                || (tradeState == TradeState.Analyzing__)
                || (tradeState == TradeState.ResultMatching)
                || (tradeState == TradeState.Closed)
                || (tradeState == TradeState.Displayed__Received_NotAccepted)
                || (tradeState == TradeState.Displayed__NotReceived_Accepted)
                || (tradeState == TradeState.Displayed__NotReceived_NotAccepted)
                || (tradeState == TradeState.Displayed__Received__Accepted__ErrorMessage)
                || (tradeState == TradeState.Displayed__Received__Accepted__WarningMessage)
                || (tradeState == TradeState.Displayed__Received__Rejected)
                || (tradeState == TradeState.Displayed__Received__Accepted__PreAffirmed)
                || (tradeState == TradeState.UtsSuspend__NotReceived)
                || (tradeState == TradeState.MarkitWire__PartiallyMatched)
                || (tradeState == TradeState.Displayed__Received__Rejected__Notified)
                || (tradeState == TradeState.SendToMarkitWire)
                || (tradeState == TradeState.InputVerifiedSubmitted)
                || (tradeState == TradeState.InputVerifiedParsedServer)
                || (tradeState == TradeState.ConfirmationReceivedServer)
                || (tradeState == TradeState.ConfirmationSuppliedVoid)
                || (tradeState == TradeState.MARKET_CONFIRMED)
                || (tradeState == TradeState.LOCKED_CNFIRMED)
                || (tradeState == TradeState.REJECTED)
                || (tradeState == TradeState.CANCELLED)
                || (tradeState == TradeState.Confirmed)
                || (tradeState == TradeState.Submit)
                || (tradeState == TradeState.Transmit)
                || (tradeState == TradeState.Resubmit)
                || (tradeState == TradeState.Failed_recovery)
                || (tradeState == TradeState.Validated)
                || (tradeState == TradeState.Agreed)
                || (tradeState == TradeState.Completed)
                || (tradeState == TradeState.ExecutedReadyToConfirm)
                || (tradeState == TradeState.Submitted)
                || (tradeState == TradeState.Matched)
                || (tradeState == TradeState.Cloned)
                || (tradeState == TradeState.Cancelled)
                || (tradeState == TradeState.CancelledAndCloned)
                || (tradeState == TradeState.SentOrPerformed)
                || (tradeState == TradeState.CreatedAndSentOrPerformed)
                || (tradeState == TradeState.TerminatedOrClosedOut)
                || (tradeState == TradeState.CreatedAndTerminatedOrClosedOut))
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
