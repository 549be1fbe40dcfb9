/*
 * Selects the return type of the swap, Total or Price, and builds or tears down the matching
 * sub-structure. SetTypedVariables builds the branch for the current value, and
 * ResetTypedVariables deletes the branch for the code it receives. GUI edits only raise
 * ValueChangedEvent.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using System;

  public partial class __EQ_SW__returnLeg_return_ReturnType : TypedPropertyInstance_ItemList_Constant
  {
    public __EQ_SW_ __EQ_SW_;

    public event EventDelegate ValueChangedEvent;

    public __EQ_SW__returnLeg_return_ReturnType(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_return_ReturnType)
    {
      this.__EQ_SW_ = __eq_sw_;
    }

    public override void Delete()
    {
      __EQ_SW_ = null;

      base.Delete();
    }

    public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
    {
      // A null code means there is nothing to delete. Any code other than Total or Price throws
      // NotSupportedException.
      switch (managedModePropertySelectedExtensionCode)
      {
        case null:
          break;
        case "Total":
          __EQ_SW_._Return_._Total_.Delete();
          break;
        case "Price":
          __EQ_SW_._Return_._Price_.Delete();
          break;
        default:
          throw new NotSupportedException("ReturnType = '" + managedModePropertySelectedExtensionCode + "', which is not supported yet.");
      }
    }

    public override void SetTypedVariables()
    {
      string value = Value;

      // Same cases as the reset: null builds nothing, and an unknown value throws.
      switch (value)
      {
        case null:
          break;
        case "Total":
          __EQ_SW_ReturnTotal_.Build(__EQ_SW_);
          break;
        case "Price":
          __EQ_SW_ReturnPrice_.Build(__EQ_SW_);
          break;
        default:
          throw new NotSupportedException("ReturnType is '" + value + "', which is not supported yet.");
      }
    }

    public override void ValueChanged_OccuringInTheGui()
    {
      if (ValueChangedEvent != null)
      {
        ValueChangedEvent();
      }
    }
  }
}
