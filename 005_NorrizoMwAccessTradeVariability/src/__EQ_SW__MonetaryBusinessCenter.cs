namespace Norrizo.MwAccess.TradeVariability
{
  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__MonetaryBusinessCenter : TypedPropertyInstance_ItemList_Variable_WithDisplayedItems
  {
    public __EQ_SW_ __EQ_SW_;

    public bool DoNotTriggerTheEvent;

    public event EventDelegate ValueChangedEvent;

    public __EQ_SW__MonetaryBusinessCenter(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.MonetaryBusinessCenter)
    {
      this.__EQ_SW_ = __eq_sw_;
    }

    public override void Delete()
    {
      __EQ_SW_ = null;

      base.Delete();
    }

    /// <summary>
    /// Builds the code and name lists without the "____" placeholder row.
    /// </summary>
    public override void InitializeItemList()
    {
      // Assumes exactly one "____" row; with none the arrays are one slot too short and the last
      // write overflows.
      int numberOfItems = DocumentTypeInstance.Equity.BusinessCenter.Rows.Count - 1;// - 1 because we remove the first item = "____"

      string[] values = new string[numberOfItems];
      string[] displayedItems = new string[numberOfItems];

      int index = -1;

      foreach (BusinessCenterRow businessCenterRow in DocumentTypeInstance.Equity.BusinessCenter)
      {
        if (businessCenterRow.Code == "____") continue;
        
        index++;

        values[index] = businessCenterRow.Code;
        displayedItems[index] = businessCenterRow.Name;
      }
      
      SetItemList(values, displayedItems);
    }

    /// <summary>
    /// Defaults to the business center of the underlying's exchange.
    /// </summary>
    public override void InitializeValue()
    {
      Value = __EQ_SW_._MasterAgreementSelecting_EQ_.Underlying.ExchangeRow.BusinessCenterCode;
    }

    /// <summary>
    /// Suppressed while InitializeDuringTheLoading sets the value, so listeners only see user
    /// edits.
    /// </summary>
    public override void ValueChanged_OccuringInTheGui()
    {
      if (DoNotTriggerTheEvent)
      {
        return;
      }

      if (ValueChangedEvent != null)
      {
        ValueChangedEvent();
      }
    }

    public void InitializeDuringTheLoading(string value)
    {
      // 2022/03/15: Because of the generated __EQ_SW__MonetaryBusinessCenter.cs
      // not used but calling eh InitializeValue() method wrongly, we cannot 
      // define the initial value as it should be (meaning in accordance with the
      // xml) during the building of the GUI.

      if (Value != null) return;

      if (value == null) return;

      DoNotTriggerTheEvent = true;

      Value = value;

      DoNotTriggerTheEvent = false;
    }
  }
}
