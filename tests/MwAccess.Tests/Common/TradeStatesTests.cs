/*
 * Pins down how TradeStates names each TradeState. Every state in the combo box lists converts to
 * a hidden name and a displayed label and back. Some states are written under a hidden name other
 * than their own. A deal state plus the two recipients' statuses and reasons maps to one state.
 * Any text or code that names no state throws a plain Exception. The tests also fix which states
 * ComputeIsReadOnlyFromTradeState locks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;
using Xunit;

namespace MwAccess.Tests.Common
{
    public class TradeStatesTests
    {
        [Fact]
        public void EveryListedTradeState_ConvertsToItsHiddenAndDisplayedStringsAndBack_AndIsLockedOnceSent()
        {
            // The combo box lists: hidden and displayed at the same index.
            string[] hiddenItems = TradeStates.GetItems_Hidden();
            string[] displayedItems = TradeStates.GetItems_Displayed();
            // Each hidden name must survive hidden to state to hidden. Its label must lead back to
            // the same state. The direct hidden-to-displayed conversions must agree with going
            // through the state.
            foreach (string hidden in hiddenItems)
            {
                TradeState state = TradeStates.ConvertStringToTradeState_Hidden(hidden);
                string displayed = TradeStates.ConvertTradeStateToString_Displayed(state);
                Assert.Equal(hidden, TradeStates.ConvertTradeStateToString_Hidden(state));
                Assert.Equal(state, TradeStates.ConvertStringToTradeState_Displayed(displayed));
                Assert.Equal(displayed, TradeStates.ConvertHiddenToDisplayed(hidden));
                Assert.Equal(hidden, TradeStates.ConvertDisplayedToHidden(displayed));
            }
            // Mapping the hidden list through ConvertHiddenToDisplayed must give the displayed
            // list item by item, which keeps the two lists aligned by index.
            Assert.Equal(hiddenItems.Select(TradeStates.ConvertHiddenToDisplayed), displayedItems);
            // Labels are compared case-insensitively by grid filters, so they must differ that way too.
            Assert.Equal(displayedItems.Length, displayedItems.Distinct(StringComparer.OrdinalIgnoreCase).Count());
            // Sent, accepted, terminated, canceled and released trades are locked, the others may be edited.
            Assert.Equal(new[] { "SentToMarkitwire", "PartiallyAccepted", "AcceptedByBothParties", "Terminated", "Canceled", "Released" },
                hiddenItems.Where(hidden => TradeStates.ComputeIsReadOnlyFromTradeState(TradeStates.ConvertStringToTradeState_Hidden(hidden))));
        }

        [Fact]
        public void TextThatNamesNoState_IsRefused()
        {
            // The lower-case spelling of the hidden name written for NoTrade is refused as well.
            Assert.Throws<Exception>(() => TradeStates.ConvertStringToTradeState_Hidden("creating"));
            Assert.Throws<Exception>(() => TradeStates.ConvertStringToTradeState_Hidden(null));
            // A hidden name is not a label, nor the other way round.
            Assert.Throws<Exception>(() => TradeStates.ConvertStringToTradeState_Displayed("Saved_NeverSentYet"));
            Assert.Throws<Exception>(() => TradeStates.ConvertStringToTradeState_Hidden("Sent to Markitwire"));
            // An integer cast to TradeState outside the defined states must throw rather than
            // count as either editable or locked.
            Assert.Throws<Exception>(() => TradeStates.ComputeIsReadOnlyFromTradeState((TradeState)10000));
        }

        [Fact]
        public void AStateThatTheServerOrTheClientNamesOtherwise_IsWrittenUnderTheNameTheTradeRulesRead()
        {
            // Each of these states comes out under a hidden name other than its own enum name.
            Assert.Equal("Saved_NeverSentYet", TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_Unknown));
            Assert.Equal("SentToMarkitwire", TradeStates.ConvertTradeStateToString_Hidden(TradeState.ST_DoneForTrading));
            Assert.Equal("Creating", TradeStates.ConvertTradeStateToString_Hidden(TradeState.NoTrade));
        }

        /// <summary>
        /// The arguments are the deal state, the two recipients' statuses and the two reasons. With
        /// an Active deal, one Accepted recipient gives PartiallyAccepted and none gives
        /// SentToMarkitwire. With a Withdrawn deal, a Requested Revision status or a second reason
        /// gives Rejected, and otherwise Withdrawn.
        /// </summary>
        [Theory]
        [InlineData("Active", "Accepted", "Pending", null, null, TradeState.PartiallyAccepted)]
        [InlineData("Active", "Pending", "Pending", null, null, TradeState.SentToMarkitwire)]
        [InlineData("Withdrawn", "Pending", "Requested Revision", null, null, TradeState.Rejected)]
        [InlineData("Withdrawn", "Pending", "Pending", null, "Wrong notional", TradeState.Rejected)]
        [InlineData("Withdrawn", "Pending", "Pending", null, null, TradeState.Withdrawn)]
        [InlineData("Accepted", "Accepted", "Accepted", null, null, TradeState.AcceptedByBothParties)]
        [InlineData("Terminated", null, null, null, null, TradeState.Terminated)]
        public void MarkitwireDealState_MapsToTradeState(string dealState, string recipient1, string recipient2, string reason1, string reason2, TradeState expected)
        {
            Assert.Equal(expected, TradeStates.ConvertMwCodeToTradeState(dealState, recipient1, recipient2, reason1, reason2));
        }

        [Fact]
        public void UnknownMarkitwireDealState_IsRefused()
        {
            // An unrecognised deal state and a null one must both throw instead of falling back to
            // some state.
            Assert.Throws<Exception>(() => TradeStates.ConvertMwCodeToTradeState("Cancelled", null, null, null, null));
            Assert.Throws<Exception>(() => TradeStates.ConvertMwCodeToTradeState(null, null, null, null, null));
        }
    }
}
