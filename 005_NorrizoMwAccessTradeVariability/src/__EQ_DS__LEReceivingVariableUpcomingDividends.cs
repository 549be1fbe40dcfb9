/*
 * Wraps the upcoming-dividend receiver party reference for one document instance. Its GUI change
 * handler copies the receiver into the fixed-leg payer, so the party that receives upcoming
 * dividends is also the payer of the fixed leg. XML and GUI values pass through the legal-entity
 * processing that all four party fields share.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_DS__LEReceivingVariableUpcomingDividends: TypedPropertyInstance_String
	{
		// ====================================================================
		// Reference to the instance of the enclosing typed document extension
		public __EQ_DS_ __EQ_DS_;

		// ====================================================================
		// Constructor
		public __EQ_DS__LEReceivingVariableUpcomingDividends(__EQ_DS_ __eq_ds_) : base(__eq_ds_, __eq_ds_.TypedExtension.LEReceivingVariableUpcomingDividends)
		{
			// ================================================================
			__EQ_DS_ = __eq_ds_;
		}

		// ====================================================================		
		public override void Delete()
		{
			__EQ_DS_ = null;
			base.Delete();
		}
		
		// ====================================================================		
		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
		}


		// ====================================================================		
		public override void ProcessGuiValue(ref string valueReadFromTheGUI)
		{
			DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
		}
		
		// ====================================================================
		public override void ValueChanged_OccuringInTheGui()
		{
			string _SellerPartyReference_ = Value;
			// An empty receiver sets the fixed-leg payer to an empty string; for example, receiver
			// X makes X the fixed payer.
			if (_SellerPartyReference_ != "")
			{
				__EQ_DS_.LEPayingFixedNegociatedDividends.Value = _SellerPartyReference_;
			}
			else
			{
				__EQ_DS_.LEPayingFixedNegociatedDividends.Value = "";
			}
		}

	}

}
