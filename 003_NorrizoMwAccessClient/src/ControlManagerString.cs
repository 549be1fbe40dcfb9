using DevExpress.XtraEditors;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.DataSetFactory;
using System.Windows.Forms;

namespace Norrizo.MwAccess.Client
{
	/// <summary>
	/// Copies the fee currency from the trade set to the first trade's DocumentTypeInstance.
	/// </summary>
	public class PartyA_FeeCurrency : ControlManagerString
	{
		public PartyA_FeeCurrency(TradeSetManager tradeSetManager, string xPath,
			PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) :
		base(tradeSetManager, xPath, propertyIdentification, controlWrapper)
        	{ }

		protected override void businessLogic_after()
		{
			// Skipped during initialization, so that loading values does not write back into the
			// trades.
			if (this.TradeSetManager.Initializing == true)
				return;

			if (this.TradeSetManager.EQ_Trades_DataSet.Trade.Count > 0)
			{
				TradeSet_EQ_DataSet.TradeRow tradeRow = this.TradeSetManager.EQ_Trades_DataSet.Trade[0];
				TradeManager tradeManager = this.TradeSetManager.TradeManagers[tradeRow.Id];

				// UpdatedPropertyIdentification is set only around the assignment so that the
				// updater can tell where the change came from. It is reset afterwards even though
				// an exception would leave it set.
				this.TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(new SharedInfoExtensionSubscribing[] { this.mainForm.TradeVariabilityRuleSet._ProductTypeSelecting_PartyA.__subscribing__Party }), 
					this.mainForm.TradeVariabilityRuleSet._Party.FeeCurrency);
				tradeManager.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.FeeCurrency.Value = this.ValueString;
				this.TradeSetManager.TradeSetUpdater.UpdatedPropertyIdentification = null;
			}

			// This check is always true here, because the initializing case has already returned.
			if (this.TradeSetManager.Initializing == false)
				this.TradeSetManager.TradeSetState__Update();

			this.mainForm.TradeSetPartiesRefreshState();
		}
    	}

	public class PartyA_BankCode : ControlManagerString
	{
		public PartyA_BankCode(TradeSetManager tradeSetManager, string xPath,
			PropertyIdentification propertyIdentification, ControlWrapper controlWrapper) :
		base(tradeSetManager, xPath, propertyIdentification, controlWrapper)
		{ }

		/// <summary>
		/// Recomputes the bank from the code first, because the bank name and the LegalEntityBIC
		/// items depend on it.
		/// </summary>
		protected override void businessLogic_after()
		{
			this.TradeSetManager.PartyA_Bank__Compute();
			string name = this.TradeSetManager.PartyA_Bank?.Name;

			/*
			 Here, the value of PartyA_BankName is set WITHOUT performing a business-logic.
			*/
			this.TradeSetManager.PartyA_BankName.PerformsBusinessLogic = false;
			this.TradeSetManager.PartyA_BankName.Set_Xml_Propagate_BusinessLogic_Gui(name);
			this.TradeSetManager.PartyA_BankName.PerformsBusinessLogic = true;
			
			// Enact on all controls attached to PropertyXPath_Party_PartyBusinessUnitLegalEntityBIC in any tab page:
			if (this.TradeSetManager.Initializing == false)
			{
				// WARNING: Please ensure that the following code is enacted at the end of the business-logic function because it updates Party
				this.TradeSetManager.PartyA_RecipientNames.Items_Compute_Gui();	// Needed because their contents may change whenever the value of PartyA_LegalEntityBIC is set.
				this.TradeSetManager.PartyA_LegalEntityBIC.Items_Compute_Gui();	// Needed because their contents may change whenever the value of PartyA_BankCode is set.
				this.TradeSetManager.PartyA_LegalEntityName.Items_Compute_Gui();	// Needed because their contents may change whenever the value of PartyA_LegalEntityBIC is set.

				// All item lists are recomputed before any single-item auto-selection, because
				// each auto-selection can start logic that reads the other lists.
				this.TradeSetManager.PartyA_RecipientNames.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
				this.TradeSetManager.PartyA_LegalEntityBIC.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
				this.TradeSetManager.PartyA_LegalEntityName.Items_IfOneOnlyThen_Set_Xml_Propagate_BusinessLogic_Gui();
				this.TradeSetManager.TradeSetState__Update();
			}
			this.mainForm.TradeSetPartiesRefreshState();
		}

		/// <summary>
		/// Returning true refuses the change for confirmed, rejected or cancelled trade sets. Other
		/// states fall through to the base check.
		/// </summary>
		public override bool BusinessLogic_Before(object oldValue, object newValue)
		{
			if (this.TradeSetManager.TradeSetState == TradeState.MARKET_CONFIRMED ||
				this.TradeSetManager.TradeSetState == TradeState.LOCKED_CNFIRMED ||
				this.TradeSetManager.TradeSetState == TradeState.REJECTED ||
				this.TradeSetManager.TradeSetState == TradeState.CANCELLED)
			{
				MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
				return true;
			}
			return base.BusinessLogic_Before(oldValue, newValue);
		}
	}
}
