/*
 * Defines the "IN" rule-set extension under SW. It registers itself in SW's _IN field, adds a
 * "Select Index..." button laid out relative to the EQ extension's AreaCode, and subscribes to the
 * shared master-agreement tail extension.
 */
using System;
using System.Windows.Forms;

using Norrizo.MwAccess.TradeVariability.Typed.Forms;


namespace Norrizo.MwAccess.TradeVariability
{
	public class _MasterAgreementSelectingEQ_SW_IN : MonoInheritingModeMasterAgreementSelectingExtension
	{
		public _MasterAgreementSelectingEQ_SW _MasterAgreementSelectingEQ_SW;

		public Property_Button SelectIndex;

		public SharedInfoExtensionSubscribing __subscribing__MasterAgreementSelectingTail;

		public _MasterAgreementSelectingEQ_SW_IN(RuleSet dataStorage)
			:
		base(dataStorage, "MasterAgreementSelectingEQ_SW_IN", dataStorage._MasterAgreementSelectingEQ_SW, "IN")
		{
			_MasterAgreementSelectingEQ_SW = RuleSet._MasterAgreementSelectingEQ_SW;
			_MasterAgreementSelectingEQ_SW._IN = this;

			SelectIndex = new Property_Button(this, "SelectIndex", "Select Index...",
				new PropertyControlLayout_RelativeToUp(_MasterAgreementSelectingEQ_SW._MasterAgreementSelectingEQ.AreaCode)
			);

			// SH subscribes to the same tail extension under "EQ_SW_SH". Here the key is
			// "EQ_SW_IN", the complement gets an empty string array, and the tail sits at the top
			// of the second column beside AreaCode.
			__subscribing__MasterAgreementSelectingTail = new SharedInfoExtensionSubscribing(this, RuleSet._MasterAgreementSelectingTail, "EQ_SW_IN",
				new SharedInfoExtensionSubscribingComplement(new string[0],
					new PropertyControlLayout_TopOfThe2ndColumn(RuleSet._MasterAgreementSelectingEQ.AreaCode)
				)
			);
		}
	}
}
