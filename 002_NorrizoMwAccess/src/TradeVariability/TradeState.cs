namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// The member order sets the underlying integers, so a new state must be appended at the end or
    /// any stored numeric values will shift.
    /// </summary>
    public enum TradeState
    {
        Creating,
        Saved_NeverSentYet,
        Modified,
        SentToMarkitwire,
        HasErrorBeforeMarkitwireRegistering,
        Rejected,
        Withdrawn,
        Corrected,
        Saved_NotSentAgain,
        HasErrorAfterMarkitwireRegistering,
        PartiallyAccepted,
        AcceptedByBothParties,
        Terminated,
        Canceled,
        Affirmed,
        Released,

    }
}
