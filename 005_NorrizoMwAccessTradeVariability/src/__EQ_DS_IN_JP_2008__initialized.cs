/*
 * Binds one typed boolean instance to the initialized definition of the 2008 extension. Delete
 * clears the back-reference before base.Delete, and the empty InitializeValue override keeps the
 * base initialization from running.
 */
namespace Norrizo.MwAccess.TradeVariability
{
      
    public class __EQ_DS_IN_JP_2008__initialized : TypedPropertyInstance_Boolean
    {
        public __EQ_DS_IN_JP_2008_ __EQ_DS_IN_JP_2008_;
        
        public __EQ_DS_IN_JP_2008__initialized(__EQ_DS_IN_JP_2008_ __eq_op_sh_eu_2008_) : base(__eq_op_sh_eu_2008_, __eq_op_sh_eu_2008_.TypedExtension.initialized)
        {
            __EQ_DS_IN_JP_2008_=__eq_op_sh_eu_2008_;
        }

        public override void Delete()
        {
            __EQ_DS_IN_JP_2008_=null;
            base.Delete();
        }
        
        public override void InitializeValue()
		{
		}
    }
}
