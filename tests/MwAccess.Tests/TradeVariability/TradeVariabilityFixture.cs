using System;
using Norrizo.MwAccess.TradeVariability;

namespace MwAccess.Tests.TradeVariability
{
	/// <summary>The rule set the client builds once, with its fourteen field names.</summary>
	public static class TradeVariabilityFixture
	{
		static readonly Lazy<RuleSet> ruleSet = new Lazy<RuleSet>(() => new RuleSet(
			"Id", "TradeSet Id", "Date", "TradeState", "Broker Id", "Broker Leg Id", "MwAccess Id", "Markitwire Id",
			"DocumentTypeCode", "Underlying", "DealDescription", "Party A", "Party B", "Direction"));

		public static RuleSet RuleSet => ruleSet.Value;
	}
}
