/*
 * Per-trade instance of the observation start date extension. It builds the editable date property
 * and the shared adjustable-date instance, both bound to the definition found on the parent's
 * typed extension. Delete tears down both children before it clears the parent link and calls the
 * base.
 */
using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.Equity;
using Norrizo.MwAccess.TradeVariability;
using System.Windows.Forms;



namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_VS_ObservationStartDate_GuiOnly_ : TypedExtensionInstance
	{
		public __EQ_VS_ __EQ_VS_;
		public new __EQ_VS_ObservationStartDate_GuiOnly TypedExtension;
		
		public __EQ_VS_ObservationStartDate_GuiOnly__Date_GuiOnly Date_GuiOnly;
		public _AdjustableDate_XmlOnly_NotApplicable_ _AdjustableDate_XmlOnly_NotApplicable_;



		public __EQ_VS_ObservationStartDate_GuiOnly_
		(
			__EQ_VS_ __eq_vs_
		)
		: base(__eq_vs_, __eq_vs_.TypedExtension._ObservationStartDate_GuiOnly)
		{
			__EQ_VS_ = __eq_vs_;
			TypedExtension = __eq_vs_.TypedExtension._ObservationStartDate_GuiOnly;

			Date_GuiOnly = new __EQ_VS_ObservationStartDate_GuiOnly__Date_GuiOnly(this);
			
			// The subscription passed here is the one the definition's constructor created, so
			// this shared date sits under ObservationStartDate.
			_AdjustableDate_XmlOnly_NotApplicable_ = new _AdjustableDate_XmlOnly_NotApplicable_
			(
				DocumentTypeInstance,
				ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings,
				(TypedExtension as __EQ_VS_ObservationStartDate_GuiOnly).__subscribing__AdjustableDate_XmlOnly_NotApplicable
			);
			
		}

		public override void Delete() 
		{
			_AdjustableDate_XmlOnly_NotApplicable_.Delete(); _AdjustableDate_XmlOnly_NotApplicable_ = null;

			Date_GuiOnly.Delete(); Date_GuiOnly = null;
			
			__EQ_VS_ = null;
			base.Delete();
		}

	}
}
