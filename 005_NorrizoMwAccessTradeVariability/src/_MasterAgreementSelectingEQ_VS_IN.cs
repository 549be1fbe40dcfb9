/*
 * Defines the IN variant of the EQ_VS master agreement selection. On construction it links itself
 * into its parent definition, adds a "Select Index..." button and subscribes to the shared tail
 * section.
 */
using System;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability {
	public class _MasterAgreementSelectingEQ_VS_IN : MonoInheritingModeMasterAgreementSelectingExtension {
		public _MasterAgreementSelectingEQ_VS _MasterAgreementSelectingEQ_VS;
		public Property_Button SelectIndex;
		public SharedInfoExtensionSubscribing __subscribing__MasterAgreementSelectingTail;

		public _MasterAgreementSelectingEQ_VS_IN(RuleSet dataStorage) : base(dataStorage, "MasterAgreementSelectingEQ_VS_IN", dataStorage._MasterAgreementSelectingEQ_VS, "IN") {
			_MasterAgreementSelectingEQ_VS = RuleSet._MasterAgreementSelectingEQ_VS;
			// This back-link lets the parent EQ_VS definition reach this IN variant through its
			// _IN field.
			_MasterAgreementSelectingEQ_VS._IN = this;

			SelectIndex = new Property_Button(this, "SelectIndex", "Select Index...", new PropertyControlLayout_RelativeToUp(_MasterAgreementSelectingEQ_VS._MasterAgreementSelectingEQ.AreaCode));

			// The tail subscription uses the key "EQ_VS_IN" and an empty string list, and places
			// the tail at the top of the second column, aligned on the EQ area code.
			__subscribing__MasterAgreementSelectingTail = new SharedInfoExtensionSubscribing(this, RuleSet._MasterAgreementSelectingTail, "EQ_VS_IN", new SharedInfoExtensionSubscribingComplement(new String[] { }, new PropertyControlLayout_TopOfThe2ndColumn(RuleSet._MasterAgreementSelectingEQ.AreaCode)));
		}
	}
}
