/*
 * Defines the "SH" rule-set extension under SW. It registers itself in SW's _SH field, adds a
 * "Select Share..." button placed relative to the EQ extension's AreaCode, and subscribes to the
 * shared master-agreement tail extension under the key "EQ_SW_SH".
 */
using Norrizo.MwAccess.TradeVariability.Typed;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class _MasterAgreementSelectingEQ_SW_SH : MonoInheritingModeMasterAgreementSelectingExtension
	{
		public _MasterAgreementSelectingEQ_SW _MasterAgreementSelectingEQ_SW;

		public Property_Button SelectShare;

		public SharedInfoExtensionSubscribing __subscribing__MasterAgreementSelectingTail;

		public _MasterAgreementSelectingEQ_SW_SH(
			RuleSet dataStorage)
			:
		base(dataStorage, "MasterAgreementSelectingEQ_SW_SH", dataStorage._MasterAgreementSelectingEQ_SW, "SH")
		{
			_MasterAgreementSelectingEQ_SW = RuleSet._MasterAgreementSelectingEQ_SW;
			_MasterAgreementSelectingEQ_SW._SH = this;

			SelectShare = new Property_Button(this, "SelectShare", "Select Share...",
				new PropertyControlLayout_RelativeToUp(_MasterAgreementSelectingEQ_SW._MasterAgreementSelectingEQ.AreaCode)
			);

			// This matches the IN extension's tail subscription except for the key, so both modes
			// show the tail at the top of the second column.
			__subscribing__MasterAgreementSelectingTail = new SharedInfoExtensionSubscribing(this, RuleSet._MasterAgreementSelectingTail, "EQ_SW_SH",
				new SharedInfoExtensionSubscribingComplement(new string[0],
					new PropertyControlLayout_TopOfThe2ndColumn(RuleSet._MasterAgreementSelectingEQ.AreaCode)
				)
			);
		}
	}
}
