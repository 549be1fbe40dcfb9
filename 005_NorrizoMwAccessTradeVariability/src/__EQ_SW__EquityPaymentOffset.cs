namespace Norrizo.MwAccess.TradeVariability
{
  using System.Globalization;
  using System.Windows.Forms;

  using static Norrizo.MwAccess.DataSetFactory.Equity;

  public partial class __EQ_SW__EquityPaymentOffset : TypedPropertyInstance_Integer
  {
    public __EQ_SW_ __EQ_SW_;

    public event EventDelegate ValueChangedEvent;

    public __EQ_SW__EquityPaymentOffset(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.EquityPaymentOffset)
    {
      this.__EQ_SW_ = __eq_sw_;
    }

    public override void Delete()
    {
      __EQ_SW_ = null;
      base.Delete();
    }
    
    /// <summary>
    /// Area rules win over the exchange's own delay: AEJ always 2 days; JP 3 for indices, 5 for
    /// shares, with indices checked first when both exist.
    /// </summary>
    public static int GetEquitySwapCashSettlementDelay(UnderlyingRow underlyingRow)
    {
      bool hasIndexRows = underlyingRow.GetIndexRows().Length >= 1;
      bool hasShareRows = underlyingRow.GetShareRows().Length >= 1;
      
      // These two cases obviously overwrite the general exchange config set in Media Only

      if (underlyingRow.ExchangeRow.AreaCode == "AEJ")
      {
        // This lead to: M&A Trading ToolBox / Pending Issues & Requirements / Update Default Settings of Equity Swaps, 2 Step 3

        return 2;
      }
      
      if (underlyingRow.ExchangeRow.AreaCode == "JP")
      {
        if (hasIndexRows)
        {
          // This lead to M&A Trading ToolBox / General / Pending Issues & Requirements / Add Exceptions to Isin and Tenor rolls definition
        
          return 3;
        }
        
        if (hasShareRows)
        {
          // This lead to M&A Trading ToolBox / General / Pending Issues & Requirements / Add Exceptions to Isin and Tenor rolls definition

          return 5;
        }
      }

      // JP underlyings with neither row, and all other areas, use the exchange setting.
      return underlyingRow.ExchangeRow.CashSettlementDelay;
    }

    public void SetWithTheExchangeCashSettlementOffset()
    {
      // A delay carried by the UTS deal, when present, wins over the exchange-derived default.
      ValueInteger = DocumentTypeInstance.UtsDeal?.SettlementDelay ?? GetEquitySwapCashSettlementDelay(__EQ_SW_._MasterAgreementSelecting_EQ_.Underlying);
    }

    public override void InitializeValue()
    {
      SetWithTheExchangeCashSettlementOffset();
    }

    /// <summary>
    /// Returning true rejects the edit; empty, non-numeric and negative values are refused.
    /// </summary>
    public override bool BeforeChanging(object oldValue, object newValue)
    {
      if ((string)newValue == "")
      {
        MessageBox.Show("The value of 'Default Payment Date Offset' must not let undefined.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");

        return true;
      }

      long parsedValue;
      if (!long.TryParse((string)newValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsedValue))
      {
        MessageBox.Show("The value of 'Default Payment Date Offset' must be a whole number.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");

        return true;
      }

      if (parsedValue < 0)
      {
        MessageBox.Show("The value of 'Default Payment Date Offset' must be positive.\n\n=> You will have to press the 'Escape' key to restore the last correct value.");

        return true;
      }

      return false;
    }

    public override void ValueChanged_OccuringInTheGui()
    {
      // The payment offset shifts the payment dates, so they are recomputed before listeners run.
      __EQ_SW_.ComputeDates();

      if (ValueChangedEvent != null)
      {
        ValueChangedEvent();
      }
    }
  }
}
