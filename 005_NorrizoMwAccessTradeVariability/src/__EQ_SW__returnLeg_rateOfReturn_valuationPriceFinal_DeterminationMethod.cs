/*
 * Sets the default final valuation price determination method of the return leg. Only for AEJ
 * swaps whose share or index extension carries the 2005 branch does InitializeValue set
 * AsSpecifiedInMasterConfirmation. In every other case Value is left untouched.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod : TypedPropertyInstance_ItemList_Constant
  {
    public __EQ_SW_ __EQ_SW_;

    public __EQ_SW__returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_rateOfReturn_valuationPriceFinal_DeterminationMethod)
    {
      this.__EQ_SW_ = __eq_sw_;
    }

    public override void Delete()
    {
      __EQ_SW_ = null;

      base.Delete();
    }

    public override void InitializeValue()
    {
      // 2022/12/21: Done as part of the IDAXX mismatch.
      // For AEJ shares and indices with the 2005 definitions, the default value is changed.

      if (__EQ_SW_._AEJ_ != null)
      {
        // Each level is tested for null before the 2005 branch is reached, since any of them may
        // be absent.
        if (__EQ_SW_._AEJ_._SH_ != null && __EQ_SW_._AEJ_._SH_._2005_ != null)
        {
          Value = "AsSpecifiedInMasterConfirmation";
        }
        else if (__EQ_SW_._AEJ_._IN_ != null && __EQ_SW_._AEJ_._IN_._2005_ != null)
        {
          Value = "AsSpecifiedInMasterConfirmation";
        }
      }
    }
  }
}
