/*
 * Tests of the shared rule set from TradeVariabilityFixture. The first logs extension counts per
 * base type, then uses reflection to check that every public instance field of type Extension is
 * set and registered in Extensions under its own Code. The second checks that identifications
 * built from the same subscriptions for two different extensions stay distinct, both as values and
 * as keys.
 */
using System;
using System.Linq;
using System.Reflection;
using Norrizo.MwAccess.TradeVariability;
using Xunit;
using Xunit.Abstractions;

namespace MwAccess.Tests.TradeVariability
{
	public class RuleSetTests
	{
		readonly ITestOutputHelper output;
		public RuleSetTests(ITestOutputHelper output) { this.output = output; }

		[Fact]
		public void TheRuleSetBuildsEveryExtensionAsTheClientCallsIt()
		{
			RuleSet ruleSet = TradeVariabilityFixture.RuleSet;

			output.WriteLine("Extensions: " + ruleSet.Extensions.Count);
			foreach (var group in ruleSet.Extensions.Values.GroupBy(e => e.GetType().BaseType.Name).OrderBy(g => g.Key))
				output.WriteLine(group.Key + ": " + group.Count());

			// Every extension field of the rule set is set, and each one is registered under its code.
			FieldInfo[] extensionFields = typeof(RuleSet).GetFields(BindingFlags.Public | BindingFlags.Instance)
				.Where(f => typeof(Extension).IsAssignableFrom(f.FieldType)).ToArray();
			// Collects the names of unset fields, so the failure message lists them all.
			string[] unset = extensionFields.Where(f => f.GetValue(ruleSet) == null).Select(f => f.Name).ToArray();
			Assert.True(unset.Length == 0, "Unset: " + string.Join(", ", unset));
			foreach (FieldInfo field in extensionFields)
			{
				Extension extension = (Extension)field.GetValue(ruleSet);
				Assert.Same(extension, ruleSet.Extensions[extension.Code]);
			}
			// Only a lower bound is checked, so adding extensions keeps the test passing.
			Assert.True(ruleSet.Extensions.Count >= 380, "only " + ruleSet.Extensions.Count + " extensions");
		}

		[Fact]
		public void TheKeysOfTwoSharedInfoExtensions_MadeWithTheSameSubscriptions_KeepTheirOwnExtension()
		{
			RuleSet ruleSet = TradeVariabilityFixture.RuleSet;
			SharedInfoExtensionSubscribing[] subscriptions = { ruleSet.__EQ_OP_SettlementTypeCash.__subscribing__SettlementCash };

			// Both identifications get the same subscription array, so the extension is the only
			// thing that differs between them.
			ExtensionIdentification cash = ExtensionIdentification.New(ruleSet._SettlementCash, subscriptions);
			ExtensionIdentification physical = ExtensionIdentification.New(ruleSet._SettlementPhysical, subscriptions);

			Assert.Same(ruleSet._SettlementPhysical, physical.Extension);
			Assert.NotEqual(cash, physical);
			Assert.NotEqual(cash.ToKey(), physical.ToKey());
		}
	}
}
