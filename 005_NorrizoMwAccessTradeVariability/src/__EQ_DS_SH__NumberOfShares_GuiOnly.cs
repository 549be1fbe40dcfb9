/*
 * Binds the typed integer instance to the NumberOfShares_GuiOnly definition of its __EQ_DS_SH_
 * parent. Delete clears that parent reference and then defers to base.Delete.
 */
namespace Norrizo.MwAccess.TradeVariability
{
      
    public class __EQ_DS_SH__NumberOfShares_GuiOnly : TypedPropertyInstance_Integer
    {
        public __EQ_DS_SH_ __EQ_DS_SH_;
        
        public __EQ_DS_SH__NumberOfShares_GuiOnly(__EQ_DS_SH_ __eq_ds_sh_) : base(__eq_ds_sh_, __eq_ds_sh_.TypedExtension.NumberOfShares_GuiOnly)
        {
            __EQ_DS_SH_=__eq_ds_sh_;
        }

        public override void Delete()
        {
            __EQ_DS_SH_=null;
            base.Delete();
        }
    }
}
