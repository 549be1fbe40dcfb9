/*
 * Offers and holds the currency of the return leg's initial net price. The choices are the
 * currencies of the interest-leg-rate area matched to the underlying's area, plus the underlying's
 * own currency, which is also the default. Any change of the selected Reuters code rebuilds both
 * list and value. Each change recomputes the FX flag; GUI changes also recompute the notional
 * currency.
 */
namespace Norrizo.MwAccess.TradeVariability
{
  using System.Collections.Generic;

  using static Norrizo.MwAccess.DataSetFactory.InterestLegRate;

  public partial class __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
  {
    public __EQ_SW_ __EQ_SW_;

    /// <summary>
    /// Kept so that Delete unsubscribes from the same instance the constructor subscribed to.
    /// </summary>
    _MasterAgreementSelectingEQ__ReutersCode _masterAgreementSelectingEQ__ReutersCode;

    public string UnderlyingAreaCode
    {
      get
      {
        return _masterAgreementSelectingEQ__ReutersCode._MasterAgreementSelectingEQ_.AreaCode.Value;
      }
    }

    public string UnderlyingCurrencyCode
    {
      get
      {
        return _masterAgreementSelectingEQ__ReutersCode._MasterAgreementSelectingEQ_.CurrencyCode.Value;
      }
    }

    public event EventDelegate ValueChangedEvent;

    public __EQ_SW__returnLeg_rateOfReturn_initialPrice_netPrice_Currency(__EQ_SW_ __eq_sw_)
      : base(__eq_sw_, __eq_sw_.TypedExtension.returnLeg_rateOfReturn_initialPrice_netPrice_Currency)
    {
      this.__EQ_SW_ = __eq_sw_;

      _masterAgreementSelectingEQ__ReutersCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode;
      // From here on, every change of the underlying resets the item list and the chosen currency.
      // Delete must remove this handler again.
      _masterAgreementSelectingEQ__ReutersCode.ValueChangedEvent += theUnderlyingHasBeenChanged;
    }

    public override void Delete()
    {
      _masterAgreementSelectingEQ__ReutersCode.ValueChangedEvent -= theUnderlyingHasBeenChanged;
      _masterAgreementSelectingEQ__ReutersCode = null;

      __EQ_SW_ = null;

      base.Delete();
    }

    private void theUnderlyingHasBeenChanged()
    {
      InitializeItemList();
      InitializeValue();
    }

    public override void InitializeItemList()
    {
      string interestLegRateAreaCode = __EQ_SW_.FindInterestLegRateAreaCodeFromUnderlyingArea();

      AreaRow areaRow = DocumentTypeInstance.InterestLegRateDataSet.Area.FindByCode(interestLegRateAreaCode);

      var itemList = new List<string>();

      // Each currency row linked to that area becomes one item, in row order.
      foreach (Area_CurrencyRow area_CurrencyRow in areaRow.GetArea_CurrencyRows())
      {
        itemList.Add(area_CurrencyRow.CurrencyCode);
      }

      // We add also the underlying currency code
      string underlyingCurrencyCode = UnderlyingCurrencyCode;

      // The underlying currency is appended only when the area list lacks it, so it never appears
      // twice. For example, area currencies EUR and USD with a CHF underlying give EUR, USD, CHF.
      if (itemList.Contains(underlyingCurrencyCode) == false)
      {
        itemList.Add(underlyingCurrencyCode);
      }

      SetItemList(itemList.ToArray());
    }

    public override void InitializeValue()
    {
      Value = UnderlyingCurrencyCode;

      // The payment currency is set to the same code, so both start equal.
      __EQ_SW_.returnLeg_amount_paymentCurrency_Currency.Value = Value;
    }

    public override void ValueChanged_OccuringInTheGui()
    {
      __EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_HasFX.Compute();
      __EQ_SW_.returnLeg_notional_notionalAmount_Currency        .Compute();

      if (ValueChangedEvent != null)
      {
        ValueChangedEvent();
      }
    }

    /// <summary>
    /// While loading from XML, only the FX flag is recomputed. The notional currency and the
    /// listeners are left alone.
    /// </summary>
    public override void ValueChanged_WhileLoadingFromXml()
    {
      __EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_HasFX.Compute();
    }
  }
}
