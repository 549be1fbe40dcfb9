/*
 * Manages the GUI controls for the index delta cross of a trade set and copies their values into
 * the first trade. Each manager's businessLogic_after does nothing while
 * TradeSetManager.Initializing is true. Otherwise it writes its value to the matching node under
 * the first trade's _EQ_._OP_._IN_._DeltaCross_ path, with
 * TradeSetUpdater.UpdatedPropertyIdentification set to the matching rule only for that assignment,
 * and then refreshes the option delta state and the trade-set state. DeltaIndex_DeltaCross drives
 * the others: switching it off empties six dependent managers, and each change recomputes the
 * buyer and maturity lists. The buyer choices and the automatic buyer both come from the party A
 * and party B BIC values.
 */
using System.Linq;
using System.Windows.Forms;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client {
	/// <summary>
	/// Copies the long quantity into the Quantity node of the first trade, which stores it through
	/// ValueInteger.
	/// </summary>
	public class DeltaIndex_Quantity : ControlManagerLong {
		public DeltaIndex_Quantity(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void businessLogic_after() {
			// While the trade set is initializing, nothing is written to the trade and no state is
			// refreshed.
			if (TradeSetManager.Initializing) { return; }
			// The write needs every node down to Quantity on the first trade; the two refreshes
			// below run even when it is skipped.
			if (TradeSetManager.FirstTrade()?.DocumentTypeInstance?.__?._EQ_?._OP_?._IN_?._DeltaCross_?.Quantity != null) {
				// The rule identification is set only around the single assignment and put back to
				// null right after it.
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.Quantity);
				TradeSetManager.FirstTrade().DocumentTypeInstance.__._EQ_._OP_._IN_._DeltaCross_.Quantity.ValueInteger = ValueLong;
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			mainForm.TradeSetOptionDeltaRefreshState();
			TradeSetManager.TradeSetState__Update();
		}
	}

	public class DeltaIndex_DeltaPercent : ControlManagerDecimal {
		public DeltaIndex_DeltaPercent(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		/// <summary>
		/// Returns true only for a negative decimal, after showing a message box; zero, positive
		/// values and a null conversion return false. Example: -5 gives true, 0 and 12.5 give
		/// false.
		/// </summary>
		public override bool BusinessLogic_Before(object oldValue, object newValue) {
			// No check is made while initializing, so loaded values are never refused here.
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
			// Written only when the first trade has an index _DeltaCross_ node.
			if (TradeSetManager.FirstTrade()?.DocumentTypeInstance?.__?._EQ_?._OP_?._IN_?._DeltaCross_ != null) {
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.DeltaInPercent);
				TradeSetManager.FirstTrade().DocumentTypeInstance.__._EQ_._OP_._IN_._DeltaCross_.DeltaInPercent.ValueDecimal = ValueDecimal;
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			mainForm.TradeSetOptionDeltaRefreshState();
			TradeSetManager.TradeSetState__Update();
		}
	}

	public class DeltaIndex_Index : ControlManagerString {
		public DeltaIndex_Index(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		// The legs' rules give the index's description from the underlying; the set shows it.
		protected override bool IsGivenToTheLegs { get { return false; } }

		/// <summary>
		/// Skips all initialization, including the base class's, when XPath is null or the
		/// package's Info document has no node at that path.
		/// </summary>
		public override void Initialize() {
			if (XPath == null || TradeSetManager.TradeSetPackage.Info.SelectSingleNode(XPath) == null) { return; }
			base.Initialize();
		}

		/// <summary>
		/// No follow-up logic runs after an index change.
		/// </summary>
		protected override void businessLogic_after() {
		}
	}

	/// <summary>
	/// Holds the future as a string with no follow-up logic after a change.
	/// </summary>
	public class DeltaIndex_Future : ControlManagerString {
		public DeltaIndex_Future(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void businessLogic_after() {
		}
	}

	public class DeltaIndex_Seller : ControlManagerString {
		public DeltaIndex_Seller(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void businessLogic_after() {
		}
	}

	public class DeltaIndex_FutureMaturity : ControlManagerStringWithList {
		public DeltaIndex_FutureMaturity(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void items_compute() {
			// If the underlying row is missing or has no index rows, indexRow is null and is still
			// passed to GetMaturities as is.
			IndexRow indexRow = TradeSetManager?.UnderlyingRow?.GetIndexRows()?.FirstOrDefault();
			// The choices are the maturities GetMaturities returns for that index row and the
			// trade set's creation date.
			items = __EQ_OP_IN_DeltaCross__Maturity.GetMaturities(indexRow, TradeSetManager.CreationDateDate).ToArray();
		}

		protected override void businessLogic_after() {
			if (TradeSetManager.Initializing) { return; }
			if (TradeSetManager.FirstTrade()?.DocumentTypeInstance?.__?._EQ_?._OP_?._IN_?._DeltaCross_?.Maturity != null) {
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.Maturity);
				TradeSetManager.FirstTrade().DocumentTypeInstance.__._EQ_._OP_._IN_._DeltaCross_.Maturity.Value = ValueString;
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			// A maturity change refreshes only the trade-set state; unlike the other writers here
			// it does not call TradeSetOptionDeltaRefreshState.
			TradeSetManager.TradeSetState__Update();
		}
	}

	public class DeltaIndex_Buyer : ControlManagerStringWithList {
		public DeltaIndex_Buyer(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		/// <summary>
		/// The list holds both BICs, party A first, or is empty when either is null or empty.
		/// Example: party A set and party B empty gives no choices.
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
			if (TradeSetManager.FirstTrade()?.DocumentTypeInstance?.__?._EQ_?._OP_?._IN_?._DeltaCross_?.BuyerPartyReference != null) {
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_IN_DeltaCross.BuyerPartyReference);
				TradeSetManager.FirstTrade().DocumentTypeInstance.__._EQ_._OP_._IN_._DeltaCross_.BuyerPartyReference.Value = ValueString;
				TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}
			mainForm.TradeSetOptionDeltaRefreshState();
			TradeSetManager.TradeSetState__Update();
		}

		/// <summary>
		/// Picks the buyer from the sign of the deal's DeltaPercent once both parties have BICs:
		/// positive chooses party B, negative chooses party A. A missing deal, a null DeltaPercent
		/// or zero leaves the buyer unchanged. Example: 25 sets party B's BIC, -10 sets party A's.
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

	public class DeltaIndex_DeltaCross : ControlManagerBoolean {
		public DeltaIndex_DeltaCross(TradeSetManager tradeSetManager, string xPath, PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) : base(tradeSetManager, xPath, propertyIdentification, controlWrapper) {
		}

		protected override void businessLogic_after() {
			if (TradeSetManager.Initializing) { return; }
			// Switching the cross off sets the buyer, maturity, percent, quantity, future and
			// index managers to null.
			if (!ValueBoolean) {
				TradeSetManager.DeltaIndex_Buyer.Set_Xml_Propagate_BusinessLogic_Gui(null);
				TradeSetManager.DeltaIndex_FutureMaturity.Set_Xml_Propagate_BusinessLogic_Gui(null);
				TradeSetManager.DeltaIndex_DeltaPercent.Set_Xml_Propagate_BusinessLogic_Gui(null);
				TradeSetManager.DeltaIndex_Quantity.Set_Xml_Propagate_BusinessLogic_Gui(null);
				TradeSetManager.DeltaIndex_Future.Set_Xml_Propagate_BusinessLogic_Gui(null);
				TradeSetManager.DeltaIndex_Index.Set_Xml_Propagate_BusinessLogic_Gui(null);
			}
			TradeManager tradeManager = TradeSetManager.FirstTrade();
			// Without the first trade's DeltaCross flag node, the method ends here, so the list
			// recomputes and the refreshes below are skipped too.
			if (tradeManager?.DocumentTypeInstance?.__?._EQ_?._OP_?._IN_?.DeltaCross == null) { return; }
			TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(mainForm.TradeVariabilityRuleSet.__EQ_OP_IN.DeltaCross);
			tradeManager.DocumentTypeInstance.__._EQ_._OP_._IN_.DeltaCross.ValueBoolean = ValueBoolean;
			TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			// The buyer and maturity lists are recomputed only after the flag is written.
			TradeSetManager.DeltaIndex_Buyer.Items_Compute_Gui();
			TradeSetManager.DeltaIndex_FutureMaturity.Items_Compute_Gui();
			mainForm.TradeSetOptionDeltaRefreshState();
			TradeSetManager.TradeSetState__Update();
			mainForm.TradeSet_RefreshFirstLegDeltaTabPage();
		}
	}
}
