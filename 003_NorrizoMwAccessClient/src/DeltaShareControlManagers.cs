/*
 * Manages the GUI controls for the share delta cross of a trade set and copies their values into
 * the first trade's _EQ_._OP_._SH_ nodes. As on the index side, no writes or refreshes happen
 * while TradeSetManager.Initializing is true. Each write is bracketed by setting
 * TradeSetUpdater.UpdatedPropertyIdentification to the matching rule and resetting it to null.
 * Here, though, price, quantity, percent and buyer set the identification whenever a first trade
 * exists, and they test only the target node before writing. DeltaShare_DeltaCross drives the
 * others: switching it off clears the buyer, percent, quantity and price, and sets the offshore
 * cross to false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client {
	/// <summary>
	/// Copies the decimal price into the PriceAmount node of the first trade's share delta cross.
	/// </summary>
	public class DeltaShare_Price : ControlManagerDecimal {
		public DeltaShare_Price(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void businessLogic_after() {
			if (TradeSetManager.Initializing) { return; }
			TradeManager tradeManager = TradeSetManager.FirstTrade();
			// With no first trade, nothing is set or written, but both refreshes at the end still
			// run.
			if (tradeManager != null) {
				// The identification is set even when the PriceAmount node is missing and nothing
				// is written; it is reset to null in either case.
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.PriceAmount);
				if (tradeManager?.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._DeltaCross_?.PriceAmount != null) {
					tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._DeltaCross_.PriceAmount.ValueDecimal = ValueDecimal;
				}

				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			mainForm.TradeSetOptionDeltaRefreshState();
			TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// Copies the long quantity into the share Quantity node, which stores it through ValueInteger.
	/// </summary>
	public class DeltaShare_Quantity : ControlManagerLong {
		public DeltaShare_Quantity(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void businessLogic_after() {
			if (TradeSetManager.Initializing) { return; }
			TradeManager tradeManager = TradeSetManager.FirstTrade();
			if (tradeManager != null) {
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.Quantity);
				// The null-conditional chain yields null at the first missing node, which skips
				// the write.
				if (tradeManager?.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._DeltaCross_?.Quantity != null) {
					tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._DeltaCross_.Quantity.ValueInteger = ValueLong;
				}
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			mainForm.TradeSetOptionDeltaRefreshState();
			TradeSetManager.TradeSetState__Update();
		}
	}

	public class DeltaShare_DeltaPercent : ControlManagerDecimal {
		public DeltaShare_DeltaPercent(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		/// <summary>
		/// Same rule as on the index side: true only for a negative decimal, after showing a
		/// message box; zero, positive values or a null conversion give false. Example: -0.5 gives
		/// true.
		/// </summary>
		public override bool BusinessLogic_Before(object oldValue, object newValue) {
			if (TradeSetManager.Initializing) { return false; }
			decimal? deltaPercent = ConvertToDecimal(newValue);
			if (deltaPercent.HasValue && deltaPercent.Value < 0m) {
				System.Windows.Forms.MessageBox.Show("The 'DeltaPercent' must be a positive integer value.");
				return true;
			}
			return false;
		}

		protected override void businessLogic_after() {
			if (TradeSetManager.Initializing) { return; }
			TradeManager tradeManager = TradeSetManager.FirstTrade();
			if (tradeManager != null) {
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.DeltaInPercent);
				if (tradeManager?.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._DeltaCross_?.DeltaInPercent != null) {
					tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._DeltaCross_.DeltaInPercent.ValueDecimal = ValueDecimal;
				}
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			mainForm.TradeSetOptionDeltaRefreshState();
			TradeSetManager.TradeSetState__Update();
		}
	}

	/// <summary>
	/// Holds the seller as a string with no follow-up logic after a change.
	/// </summary>
	public class DeltaShare_Seller : ControlManagerString {
		public DeltaShare_Seller(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void businessLogic_after() {
		}
	}

	/// <summary>
	/// Copies the offshore cross flag into the first trade's AEJ delta-cross node.
	/// </summary>
	public class DeltaShare_OffshoreCross : ControlManagerBoolean {
		public DeltaShare_OffshoreCross(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void businessLogic_after() {
			if (TradeSetManager.Initializing) { return; }
			TradeManager tradeManager = TradeSetManager.FirstTrade();
			// The offshore cross is written only when the first trade's AEJ node carries it.
			if (tradeManager?.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._AEJ_?._DeltaCross_?.OffshoreCross != null) {
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_SH_AEJ_DeltaCross.OffshoreCross);
				tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._AEJ_._DeltaCross_.OffshoreCross.ValueBoolean = ValueBoolean;
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			// Only the trade-set state is refreshed; the option delta state is not.
			TradeSetManager.TradeSetState__Update();
		}
	}

	public class DeltaShare_DeltaCross : ControlManagerBoolean {
		public DeltaShare_DeltaCross(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		// Only the first leg carries the delta cross (businessLogic_after).
		protected override bool IsGivenToTheLegs { get { return false; } }

		protected override void businessLogic_after() {
			if (TradeSetManager.Initializing) { return; }
			// Switching the cross off sets the buyer, percent, quantity and price managers to null
			// and the offshore cross manager to false.
			if (!ValueBoolean) {
				TradeSetManager.DeltaShare_Buyer.Set_Xml_Propagate_BusinessLogic_Gui(null);
				TradeSetManager.DeltaShare_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui(null);
				TradeSetManager.DeltaShare_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(null);
				TradeSetManager.DeltaShare_Price.Set_Xml_Propagate_BusinessLogic_Gui(null);
				TradeSetManager.DeltaShare_OffshoreCross.Set_Xml_Propagate_BusinessLogic_Gui(false);
			}
			TradeManager tradeManager = TradeSetManager.FirstTrade();
			// Without the first trade's share DeltaCross flag node, the method ends here, and the
			// list recompute and refreshes are skipped.
			if (tradeManager?.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?.DeltaCross == null) { return; }
			TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_SH.DeltaCross);
			tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_.DeltaCross.ValueBoolean = ValueBoolean;
			TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			// Only the buyer list is recomputed, after the flag is written.
			TradeSetManager.DeltaShare_Buyer.Items_Compute_Gui();
			mainForm.TradeSetOptionDeltaRefreshState();
			TradeSetManager.TradeSetState__Update();
			// The first leg's delta tab page is refreshed last, after the trade-set state.
			mainForm.TradeSet_RefreshFirstLegDeltaTabPage();
		}
	}

	/// <summary>
	/// Offers the two parties' BICs as buyer choices and writes the chosen one to the first trade's
	/// share BuyerPartyReference.
	/// </summary>
	public class DeltaShare_Buyer : ControlManagerStringWithList {
		public DeltaShare_Buyer(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		/// <summary>
		/// Both BICs, party A first, or an empty list when either is null or empty. Example: with A
		/// and B both set, the list is A then B.
		/// </summary>
		protected override void items_compute() {
			var list = new System.Collections.Generic.List<string>();
			if (!string.IsNullOrEmpty(TradeSetManager.PartyA_LegalEntityBIC?.ValueString)) {
				if (!string.IsNullOrEmpty(TradeSetManager.PartyB_LegalEntityBIC?.ValueString)) {
					list.Add(TradeSetManager.PartyA_LegalEntityBIC.ValueString);
					list.Add(TradeSetManager.PartyB_LegalEntityBIC.ValueString);
				}
			}
			items = list.ToArray();
		}

		protected override void businessLogic_after() {
			if (TradeSetManager.Initializing) { return; }
			TradeManager tradeManager = TradeSetManager.FirstTrade();
			if (tradeManager != null) {
				// Set whenever a first trade exists; the write itself also needs the
				// BuyerPartyReference node.
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_SH_DeltaCross.BuyerPartyReference);
				if (tradeManager?.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._DeltaCross_?.BuyerPartyReference != null) {
					tradeManager.DocumentTypeInstance.__._EQ_._OP_._SH_._DeltaCross_.BuyerPartyReference.Value = ValueString;
				}
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			mainForm.TradeSetOptionDeltaRefreshState();
			TradeSetManager.TradeSetState__Update();
		}

		/// <summary>
		/// Once both parties have BICs, the buyer follows the sign of the deal's DeltaPercent:
		/// positive picks party B, negative picks party A. A missing deal, a null DeltaPercent or
		/// zero changes nothing. Example: 40 sets party B's BIC.
		/// </summary>
		public void TryToSetTheDirectionsOfTradesWhenPartiesAreDefinedAfterwards() {
			if (!string.IsNullOrEmpty(TradeSetManager.PartyA_LegalEntityBIC?.ValueString)) {
				if (!string.IsNullOrEmpty(TradeSetManager.PartyB_LegalEntityBIC?.ValueString)) {
					if (TradeSetManager.UtsDeal != null) {
						if (TradeSetManager.UtsDeal.DeltaPercent != null) {
							if (TradeSetManager.UtsDeal.DeltaPercent != 0) {
								Set_Xml_Propagate_BusinessLogic_Gui(TradeSetManager.UtsDeal.DeltaPercent > 0 ? TradeSetManager.PartyB_LegalEntityBIC?.ValueString : TradeSetManager.PartyA_LegalEntityBIC?.ValueString);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Holds the RIC as a string with no follow-up logic after a change.
	/// </summary>
	public class DeltaShare_RIC : ControlManagerString {
		public DeltaShare_RIC(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void businessLogic_after() {
		}
	}
}
