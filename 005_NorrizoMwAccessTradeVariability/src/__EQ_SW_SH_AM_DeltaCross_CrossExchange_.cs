/*
 * Represents the live CrossExchange child created by the AM DeltaCross checkbox instance's
 * SetTypedVariables. Its constructor records itself in the parent's _CrossExchange_ field, which
 * is how the object that SetTypedVariables otherwise discards stays reachable. It then binds
 * TypedExtension before creating the ExchangeId item-list instance, whose base constructor reads
 * TypedExtension.ExchangeId.
 */
namespace Norrizo.MwAccess.TradeVariability {
    using System.Xml.Schema;
    
    
    public class __EQ_SW_SH_AM_DeltaCross_CrossExchange_ : TypedExtensionInstance
    {
        
        public __EQ_SW_SH_AM_DeltaCross_ __EQ_SW_SH_AM_DeltaCross_;
        
        public __EQ_SW_SH_AM_DeltaCross_CrossExchange TypedExtension;
        
        public __EQ_SW_SH_AM_DeltaCross_CrossExchange__ExchangeId ExchangeId;
        
        public __EQ_SW_SH_AM_DeltaCross_CrossExchange_(__EQ_SW_SH_AM_DeltaCross_ __eq_op_sh_am_deltaCross_) : 
                base(__eq_op_sh_am_deltaCross_, __eq_op_sh_am_deltaCross_.RuleSet.__EQ_SW_SH_AM_DeltaCross_CrossExchange)
        {
            this.__EQ_SW_SH_AM_DeltaCross_ = __eq_op_sh_am_deltaCross_;
            // This assignment keeps the new object alive, and ResetTypedVariables later finds and
            // deletes it through this same field.
            this.__EQ_SW_SH_AM_DeltaCross_._CrossExchange_ = this;
            this.TypedExtension = this.RuleSet.__EQ_SW_SH_AM_DeltaCross_CrossExchange;
            ExchangeId = new __EQ_SW_SH_AM_DeltaCross_CrossExchange__ExchangeId(this);
        }
        
        /// <summary>
        /// Leaves the parent's _CrossExchange_ slot untouched; ResetTypedVariables clears it right
        /// after calling this method.
        /// </summary>
        public override void Delete()
        {
            this.ExchangeId.Delete();
            this.ExchangeId = null;
            this.TypedExtension = null;
            base.Delete();
        }
    }
    
    public class __EQ_SW_SH_AM_DeltaCross_CrossExchange__ExchangeId : TypedPropertyInstance_ItemList_Constant
    {
        
        public __EQ_SW_SH_AM_DeltaCross_CrossExchange_ __EQ_SW_SH_AM_DeltaCross_CrossExchange_;
        
        public __EQ_SW_SH_AM_DeltaCross_CrossExchange__ExchangeId(__EQ_SW_SH_AM_DeltaCross_CrossExchange_ __eq_op_sh_am_deltaCross_crossExchange_) : 
                base(__eq_op_sh_am_deltaCross_crossExchange_, __eq_op_sh_am_deltaCross_crossExchange_.TypedExtension.ExchangeId)
        {
            this.__EQ_SW_SH_AM_DeltaCross_CrossExchange_ = __eq_op_sh_am_deltaCross_crossExchange_;
        }
        
        public override void Delete()
        {
            this.__EQ_SW_SH_AM_DeltaCross_CrossExchange_ = null;
            base.Delete();
        }
    }
}
