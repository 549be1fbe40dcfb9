/*
 * Wraps the fixed-leg payer party reference for one document instance and is tied to the
 * LEPayingFixedNegociatedDividends definition of __EQ_DS. Values read from XML and values entered
 * in the GUI are both passed by reference to the legal-entity processing of
 * _ProductTypeSelecting_, which can rewrite them in place. Its GUI change handler is empty, so
 * editing this field updates no other field.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_DS__LEPayingFixedNegociatedDividends : TypedPropertyInstance_String
	{
		// ====================================================================
		// Reference to the instance of the enclosing typed document extension
		public __EQ_DS_ __EQ_DS_;

		// ====================================================================
		// Constructor
		public __EQ_DS__LEPayingFixedNegociatedDividends(__EQ_DS_ __eq_ds_) : base(__eq_ds_, __eq_ds_.TypedExtension.LEPayingFixedNegociatedDividends)
		{
			// ================================================================
			__EQ_DS_ = __eq_ds_;
		}

		// ====================================================================		
		public override void Delete()
		{
			// Only the back-reference is released here; the rest of the teardown is left to
			// base.Delete.
			__EQ_DS_ = null;
			base.Delete();
		}

		// ====================================================================		
		public override void ProcessXmlValue(ref string valueReadFromTheXML)
		{
			// This is the shared legal-entity handling; the other three party properties make the
			// same call.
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
		}


	}

}
