/*
 * Declares an XML-only adjustable-date block for Swbml documents, plus the per-document objects
 * that hold its value. The definition class builds four properties whose XML adapters chain into
 * one tree. adjustableDate is the outer node and unadjustedDate is its first child.
 * dateAdjustments follows unadjustedDate, and businessDayConvention is the first child of
 * dateAdjustments, with the literal text NotApplicable. The instance class ties one document to
 * that definition and creates a typed instance only for the date property. Its Delete method tears
 * down the child first, then itself.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Norrizo.MwAccess.TradeVariability
{
    public class _AdjustableDate_XmlOnly_ComboAndLocation : BaseSharedInfoExtensionExNihilo
    {
        public Property_WithoutControl_WithoutValue 	adjustableDate;
        public Property_WithoutControl_Date 	UnadjustedDate;
        public Property_WithoutControl_WithoutValue 	dateAdjustments;
        public Property_WithoutControl_WithoutValue 	businessDayConvention;

        public  _AdjustableDate_XmlOnly_ComboAndLocation(RuleSet ruleSet)
            : base(ruleSet, "AdjustableDate_XmlOnly_ComboAndLocation")
        {

            // Passes null where each later property passes an earlier property, so this outermost
            // node is not placed under another property of this extension.
            adjustableDate = new Property_WithoutControl_WithoutValue(this, "adjustableDate", new PropertyXmlAdapter(
                new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, null, "adjustableDate")
            ));
		
            // Each later adapter is given a property built on an earlier line, so this constructor
            // order must stay as written. Moving a line up would hand a still-null field to its
            // adapter.
            UnadjustedDate = new Property_WithoutControl_Date(this, "UnadjustedDate", new PropertyXmlAdapter(
                new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, adjustableDate, "unadjustedDate", new XmlValueExtractor_NodeValue())
            ), IsValuePropagatedToTradeSetLegs.False);
            
            // The after-sibling rule puts dateAdjustments inside adjustableDate, directly behind
            // the unadjustedDate node.
            dateAdjustments = new Property_WithoutControl_WithoutValue(this, "dateAdjustments", new PropertyXmlAdapter(
                new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, adjustableDate, "dateAdjustments", UnadjustedDate)
            ));
            
            // Unlike the other three adapters, this one supplies literal node text, NotApplicable,
            // and an attribute definition of the None kind.
            businessDayConvention = new Property_WithoutControl_WithoutValue(this, "businessDayConvention", new PropertyXmlAdapter(
                new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, dateAdjustments, "businessDayConvention", "NotApplicable", new XmlAttributeDefinition_None(), null)
            ));
        }
    }




    public class _AdjustableDate_XmlOnly_ComboAndLocation_ : TypedExtensionInstance
    {
        /// <summary>
        /// Only the date property gets a typed instance here; the three WithoutValue properties of
        /// the definition get none.
        /// </summary>
        public _AdjustableDate_XmlOnly_ComboAndLocation  	TypedExtension;
        public _AdjustableDate_XmlOnly_ComboAndLocation__UnadjustedDate 	UnadjustedDate;

        public  _AdjustableDate_XmlOnly_ComboAndLocation_(DocumentTypeInstance documentTypeInstance, SharedInfoExtensionSubscribing[] contributorSubscribings, SharedInfoExtensionSubscribing contributorToShareInfoSubscribing)
            : base(documentTypeInstance, documentTypeInstance.RuleSet._AdjustableDate_XmlOnly_ComboAndLocation, contributorSubscribings, contributorToShareInfoSubscribing)
        {
            // This must be assigned before the next statement, because the date instance's base
            // call reads TypedExtension.UnadjustedDate from this object.
            TypedExtension = RuleSet._AdjustableDate_XmlOnly_ComboAndLocation;
            UnadjustedDate = new _AdjustableDate_XmlOnly_ComboAndLocation__UnadjustedDate(this);
        }




        public override void Delete()
        {
            // The child is deleted first, while its owner is still intact; only then are the
            // references dropped and the base cleanup run.
            UnadjustedDate.Delete();
            UnadjustedDate = null;
            TypedExtension = null;
            base.Delete();
        }
    }

    public class _AdjustableDate_XmlOnly_ComboAndLocation__UnadjustedDate : TypedPropertyInstance_Date
    {
        public _AdjustableDate_XmlOnly_ComboAndLocation_ _AdjustableDate_XmlOnly_ComboAndLocation_; 

        public  _AdjustableDate_XmlOnly_ComboAndLocation__UnadjustedDate(_AdjustableDate_XmlOnly_ComboAndLocation_ _adjustableDate_XmlOnly_ComboAndLocation_)
            : base(_adjustableDate_XmlOnly_ComboAndLocation_, _adjustableDate_XmlOnly_ComboAndLocation_.TypedExtension.UnadjustedDate)
        {
            this._AdjustableDate_XmlOnly_ComboAndLocation_ = _adjustableDate_XmlOnly_ComboAndLocation_;
        }




        public override void Delete()
        {
            // Clears only the link back to the owning instance; the rest is left to the base
            // Delete.
            _AdjustableDate_XmlOnly_ComboAndLocation_ = null ;
            base.Delete();
        }
    }
}
