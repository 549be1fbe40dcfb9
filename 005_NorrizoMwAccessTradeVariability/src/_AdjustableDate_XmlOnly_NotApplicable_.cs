/*
 * Holds, for one document, the instance side of the NotApplicable XML-only adjustable date. It has
 * a typed extension instance bound to the RuleSet's definition, and a typed date property instance
 * bound to that definition's UnadjustedDate. Construction must assign TypedExtension before
 * creating the date instance, which reads it. Delete reverses this: it deletes the date instance,
 * clears the references and then calls the base.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Norrizo.MwAccess.TradeVariability
{
    public  class _AdjustableDate_XmlOnly_NotApplicable_ : TypedExtensionInstance
    {
        public _AdjustableDate_XmlOnly_NotApplicable  	TypedExtension;
        public  _AdjustableDate_XmlOnly_NotApplicable__UnadjustedDate 	UnadjustedDate;
        
        public  _AdjustableDate_XmlOnly_NotApplicable_(DocumentTypeInstance documentTypeInstance, SharedInfoExtensionSubscribing[] contributorSubscribings, SharedInfoExtensionSubscribing contributorToShareInfoSubscribing)
            : base(documentTypeInstance, documentTypeInstance.RuleSet._AdjustableDate_XmlOnly_NotApplicable, contributorSubscribings, contributorToShareInfoSubscribing)
        {
            TypedExtension = RuleSet._AdjustableDate_XmlOnly_NotApplicable;
            UnadjustedDate = new _AdjustableDate_XmlOnly_NotApplicable__UnadjustedDate(this);
        }




        public override void Delete()
        {
            // The child is deleted first, while its owner still holds valid references.
            UnadjustedDate.Delete();
            UnadjustedDate = null;
            TypedExtension = null;
            base.Delete();
        }
    }

    public  class _AdjustableDate_XmlOnly_NotApplicable__UnadjustedDate : TypedPropertyInstance_Date
    {
        public _AdjustableDate_XmlOnly_NotApplicable_ _AdjustableDate_XmlOnly_NotApplicable_; 
        
        public  _AdjustableDate_XmlOnly_NotApplicable__UnadjustedDate(_AdjustableDate_XmlOnly_NotApplicable_ _adjustableDate_XmlOnly_NotApplicable_)
            : base(_adjustableDate_XmlOnly_NotApplicable_, _adjustableDate_XmlOnly_NotApplicable_.TypedExtension.UnadjustedDate)
        {
            this._AdjustableDate_XmlOnly_NotApplicable_ = _adjustableDate_XmlOnly_NotApplicable_;
        }




        public override void Delete()
        {
            // Clears only the owner link; the remaining cleanup is left to the base Delete.
            _AdjustableDate_XmlOnly_NotApplicable_ = null ;
            base.Delete();
        }
    }
}
