/*
 * Holds the per-trade instance of the OffshoreCross supplement. The extension instance binds to
 * its rule-set definition and to the AEJ DeltaCross instance that owns it, then creates one
 * item-list property instance for the offshore cross location. TypedExtension must be set before
 * that property is created, because the property's base constructor reads
 * TypedExtension.OffshoreCrossLocation. Delete works in reverse order: the property goes first,
 * then the references.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System.Xml.Schema;
    
    
    public class __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross_ : TypedExtensionInstance
    {
        
        public __EQ_SW_SH_AEJ_DeltaCross_ __EQ_SW_SH_AEJ_DeltaCross_;
        
        public __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross TypedExtension;
        
        public __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross__OffshoreCrossLocation OffshoreCrossLocation;
        
        public __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross_(__EQ_SW_SH_AEJ_DeltaCross_ __eq_op_sh_aej_deltaCross_) : 
                base(__eq_op_sh_aej_deltaCross_, __eq_op_sh_aej_deltaCross_.RuleSet.__EQ_SW_SH_AEJ_DeltaCross_OffshoreCross)
        {
            this.__EQ_SW_SH_AEJ_DeltaCross_ = __eq_op_sh_aej_deltaCross_;
            // Stores this instance in the parent's _OffshoreCross_ slot so the parent instance can
            // reach its child.
            this.__EQ_SW_SH_AEJ_DeltaCross_._OffshoreCross_ = this;
            this.TypedExtension = this.RuleSet.__EQ_SW_SH_AEJ_DeltaCross_OffshoreCross;
            OffshoreCrossLocation = new __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross__OffshoreCrossLocation(this);
        }
        
        public override void Delete()
        {
            this.OffshoreCrossLocation.Delete();
            this.OffshoreCrossLocation = null;
            this.TypedExtension = null;
            base.Delete();
        }
    }
    
    public class __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross__OffshoreCrossLocation : TypedPropertyInstance_ItemList_Constant
    {
        
        public __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross_ __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross_;
        
        public __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross__OffshoreCrossLocation(__EQ_SW_SH_AEJ_DeltaCross_OffshoreCross_ __eq_op_sh_aej_deltaCross_offshoreCross_) : 
                base(__eq_op_sh_aej_deltaCross_offshoreCross_, __eq_op_sh_aej_deltaCross_offshoreCross_.TypedExtension.OffshoreCrossLocation)
        {
            this.__EQ_SW_SH_AEJ_DeltaCross_OffshoreCross_ = __eq_op_sh_aej_deltaCross_offshoreCross_;
        }
        
        public override void Delete()
        {
            // Drops only the back-pointer to the owning extension instance; the base class does
            // the rest of the cleanup.
            this.__EQ_SW_SH_AEJ_DeltaCross_OffshoreCross_ = null;
            base.Delete();
        }
    }
}
