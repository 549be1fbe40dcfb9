/*
 * Boolean property instance for the initialized flag of the "2006" extension. It keeps a reference
 * to its owner until Delete, and because InitializeValue is empty it sets no default value.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  public class __EQ_DS_IN_EU_2006__initialized
    : TypedPropertyInstance_Boolean
  {
    public __EQ_DS_IN_EU_2006_ __EQ_DS_IN_EU_2006_;

    public __EQ_DS_IN_EU_2006__initialized(__EQ_DS_IN_EU_2006_ __eq_op_sh_eu_2006_)
      : base(__eq_op_sh_eu_2006_, __eq_op_sh_eu_2006_.TypedExtension.initialized)
    {
      __EQ_DS_IN_EU_2006_ = __eq_op_sh_eu_2006_;
    }

    public override void Delete()
    {
      __EQ_DS_IN_EU_2006_ = null;
      base.Delete();
    }
    public override void InitializeValue()
    {
    }
  }
}
