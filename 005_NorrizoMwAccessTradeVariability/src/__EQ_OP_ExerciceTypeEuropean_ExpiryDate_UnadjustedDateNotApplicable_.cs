/*
 * Builds and tears down one node in a tree of typed extension instances: Build creates an
 * UnadjustedDate_ node under an ExpiryDate_ node, then this NotApplicable node under it. The
 * constructor links this node both ways with its parent and creates an
 * _AdjustableDate_XmlOnly_NotApplicable_ child. Delete removes that child first, then clears the
 * links before the base cleanup.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable_ : TypedExtensionInstance
    {
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_ __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_;
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable TypedExtension;
        public _AdjustableDate_XmlOnly_NotApplicable_ _AdjustableDate_XmlOnly_NotApplicable_;
        /// <summary>
        /// Create an instance of an extension of type '<c>__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable</c>'
        /// </summary>
        public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable_
            (__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_ __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_) : base((TypedExtensionInstance)__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_, (Extension)__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_.RuleSet.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable)
        {
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_ = __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_;
            // Stores a back-reference on the parent so the parent can reach this node through its
            // _NotApplicable_ field.
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_._NotApplicable_ = this;
            TypedExtension = this.RuleSet.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable;
            // Relies on DocumentTypeInstance and ExtensionInstance from the base constructor, and
            // subscribes the child through the TypedExtension set on the line above.
            this._AdjustableDate_XmlOnly_NotApplicable_ = new _AdjustableDate_XmlOnly_NotApplicable_(this.DocumentTypeInstance, this.ExtensionInstance.ExtensionIdentification.SharedInfoExtensionSubscribings, TypedExtension.__subscribing__AdjustableDate_XmlOnly_NotApplicable);
        }
        public override void Delete()
        {
            // The child is deleted while its reference is still held, and base.Delete runs only
            // after the fields are cleared.
            this._AdjustableDate_XmlOnly_NotApplicable_.Delete();
            this._AdjustableDate_XmlOnly_NotApplicable_ = null;
            this.TypedExtension = null;
            this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_ = null;
            base.Delete();
        }
        public static void Build(__EQ_OP_ExerciceTypeEuropean_ExpiryDate_ __EQ_OP_ExerciceTypeEuropean_ExpiryDate_)
        {
            new __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate_(__EQ_OP_ExerciceTypeEuropean_ExpiryDate_);
            // Reads _UnadjustedDate_ from the parent after the first construction, so that field
            // must by then hold an UnadjustedDate_ node.
            new __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable_(__EQ_OP_ExerciceTypeEuropean_ExpiryDate_._UnadjustedDate_);
        }
    }
    
}
