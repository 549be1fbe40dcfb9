/*
 * Builds the per-trade instance of the AM DeltaCross supplement, whose CrossExchange checkbox
 * decides whether a nested CrossExchange instance exists. The checkbox instance creates that child
 * through SetTypedVariables and removes it through ResetTypedVariables. Because the child's
 * constructor stores itself in _CrossExchange_, that field is the only record of whether the child
 * is present. Delete removes the child first, then the checkbox, then unlinks from the parent.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System.Xml.Schema;
    
    
    public class __EQ_SW_SH_AM_DeltaCross_ : TypedExtensionInstance
    {
        
        public __EQ_SW_SH_AM_ __EQ_SW_SH_AM_;
        
        public __EQ_SW_SH_AM_DeltaCross TypedExtension;
        
        public __EQ_SW_SH_AM_DeltaCross__CrossExchange CrossExchange;
        
        public __EQ_SW_SH_AM_DeltaCross_CrossExchange_ _CrossExchange_;
        
        public __EQ_SW_SH_AM_DeltaCross_(__EQ_SW_SH_AM_ __eq_op_sh_am_) : 
                base(__eq_op_sh_am_, __eq_op_sh_am_.RuleSet.__EQ_SW_SH_AM_DeltaCross)
        {
            this.__EQ_SW_SH_AM_ = __eq_op_sh_am_;
            this.__EQ_SW_SH_AM_._DeltaCross_ = this;
            this.TypedExtension = this.RuleSet.__EQ_SW_SH_AM_DeltaCross;
            CrossExchange = new __EQ_SW_SH_AM_DeltaCross__CrossExchange(this);
            // If the trade is loaded with the box already checked, the child is built at once; the
            // null test keeps a second child from being made.
            if ((this.CrossExchange.ValueBoolean
                        && (this._CrossExchange_ == null)))
            {
                this.CrossExchange.SetTypedVariables();
            }
        }
        
        public override void Delete()
        {
            // The child is removed only while the box is checked and the child exists, so
            // ResetTypedVariables never dereferences a null slot.
            if ((this.CrossExchange.ValueBoolean
                        && (this._CrossExchange_ != null)))
            {
                this.CrossExchange.ResetTypedVariables(null);
            }
            this.CrossExchange.Delete();
            this.CrossExchange = null;
            this.TypedExtension = null;
            this.__EQ_SW_SH_AM_._DeltaCross_ = null;
            base.Delete();
        }
    }
    
    public class __EQ_SW_SH_AM_DeltaCross__CrossExchange : TypedPropertyInstance_Boolean
    {
        
        public __EQ_SW_SH_AM_DeltaCross_ __EQ_SW_SH_AM_DeltaCross_;
        
        public __EQ_SW_SH_AM_DeltaCross__CrossExchange(__EQ_SW_SH_AM_DeltaCross_ __eq_op_sh_am_deltaCross_) : 
                base(__eq_op_sh_am_deltaCross_, __eq_op_sh_am_deltaCross_.TypedExtension.CrossExchange)
        {
            this.__EQ_SW_SH_AM_DeltaCross_ = __eq_op_sh_am_deltaCross_;
        }
        
        public override void Delete()
        {
            this.__EQ_SW_SH_AM_DeltaCross_ = null;
            base.Delete();
        }
        
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            // Deletes the child and empties the slot so a later SetTypedVariables can build a
            // fresh one.
            this.__EQ_SW_SH_AM_DeltaCross_._CrossExchange_.Delete();
            this.__EQ_SW_SH_AM_DeltaCross_._CrossExchange_ = null;
        }
        
        public override void SetTypedVariables()
        {
            // The new object is not kept here, because its constructor writes itself into the
            // parent's _CrossExchange_ field.
            new __EQ_SW_SH_AM_DeltaCross_CrossExchange_(this.__EQ_SW_SH_AM_DeltaCross_);
        }
    }
}
