/*
 * Button that swaps the party details between party A and party B of the trade. Once the trade is
 * in the ExecutedReadyToConfirm, Validated, Confirmed or Closed state, it only shows a message and
 * changes nothing. Otherwise it reads seven fields of both parties (bank code, trader name, legal
 * entity BIC, recipient names, broker name, fee amount and fee currency) and writes each back
 * crossed over. The tail's IsWhileSwitchingParties flag is true for the duration of the writes and
 * false again afterwards, and code reacting to those writes can read it.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SW__SwitchParties : TypedPropertyInstance_Button
    {
        public __EQ_SW_ __EQ_SW_;

        public __EQ_SW__SwitchParties(__EQ_SW_ __eq_sw_) : base(__eq_sw_, __eq_sw_.TypedExtension.SwitchParties)
        {
            this.__EQ_SW_ = __eq_sw_;
        }

        public override void Delete()
        {
            this.__EQ_SW_ = null;
            base.Delete();
        }

        public override void Click()
        {
            // Any state not listed here lets the swap go ahead.
            if (this.DocumentTypeInstance.CurrentTradeState == TradeState.ExecutedReadyToConfirm ||
                this.DocumentTypeInstance.CurrentTradeState == TradeState.Validated ||
                this.DocumentTypeInstance.CurrentTradeState == TradeState.Confirmed ||
                this.DocumentTypeInstance.CurrentTradeState == TradeState.Closed)
            {
                MessageBox.Show("Parties can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
                return;
            }

            // All fourteen values are captured before any write; otherwise writing party A first
            // would lose its old value before party B could receive it. Setters that change other
            // properties also cannot disturb values already captured.
            var partyA_BankCode = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.BankCode.Value;
            var partyB_BankCode = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.BankCode.Value;
            var partyA_TraderName = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.TraderName.Value;
            var partyB_TraderName = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.TraderName.Value;
            var partyA_LegalEntityBIC = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value;
            var partyB_LegalEntityBIC = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value;
            var partyA_RecipientNames = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.RecipientNames.Value;
            var partyB_RecipientNames = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.RecipientNames.Value;
            var partyA_BrokerName = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.BrokerName.Value;
            var partyB_BrokerName = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.BrokerName.Value;
            // The fee amount is carried as a decimal through ValueDecimal rather than as text.
            var partyA_FeeAmount = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.FeeAmount.ValueDecimal;
            var partyB_FeeAmount = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.FeeAmount.ValueDecimal;
            var partyA_FeeCurrency = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.FeeCurrency.Value;
            var partyB_FeeCurrency = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.FeeCurrency.Value;

            // The flag is raised before the first write and lowered after the last, so all
            // fourteen writes happen with it set.
            this.__EQ_SW_._MasterAgreementSelecting_EQ_._SW_._ContributorOfMasterAgreementSelectingTail_._Tail_.IsWhileSwitchingParties.ValueBoolean = true;
            // Writes go pair by pair, party A then party B, each taken from the snapshot rather
            // than the live property.
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.BankCode.Value = partyB_BankCode;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.BankCode.Value = partyA_BankCode;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.TraderName.Value = partyB_TraderName;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.TraderName.Value = partyA_TraderName;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value = partyB_LegalEntityBIC;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value = partyA_LegalEntityBIC;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.RecipientNames.Value = partyB_RecipientNames;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.RecipientNames.Value = partyA_RecipientNames;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.BrokerName.Value = partyB_BrokerName;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.BrokerName.Value = partyA_BrokerName;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.FeeAmount.ValueDecimal = partyB_FeeAmount;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.FeeAmount.ValueDecimal = partyA_FeeAmount;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.FeeCurrency.Value = partyB_FeeCurrency;
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.FeeCurrency.Value = partyA_FeeCurrency;
            // Lowered only after every write has completed.
            this.__EQ_SW_._MasterAgreementSelecting_EQ_._SW_._ContributorOfMasterAgreementSelectingTail_._Tail_.IsWhileSwitchingParties.ValueBoolean = false;
            return;
        }
    }
}
