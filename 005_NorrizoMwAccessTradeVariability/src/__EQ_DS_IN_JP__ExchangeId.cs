/*
 * Binds the typed string instance to the ExchangeId definition of its __EQ_DS_IN_JP_ parent.
 * Delete drops that parent reference before the base class releases the rest.
 */
namespace Norrizo.MwAccess.TradeVariability
{
      
    public class __EQ_DS_IN_JP__ExchangeId : TypedPropertyInstance_String
    {
        public __EQ_DS_IN_JP_ __EQ_DS_IN_JP_;
        
        public __EQ_DS_IN_JP__ExchangeId(__EQ_DS_IN_JP_ __eq_ds_in_jp_) : base(__eq_ds_in_jp_, __eq_ds_in_jp_.TypedExtension.ExchangeId)
        {
            __EQ_DS_IN_JP_=__eq_ds_in_jp_;
        }

        public override void Delete()
        {
            __EQ_DS_IN_JP_=null;
            base.Delete();
        }
    }
}
