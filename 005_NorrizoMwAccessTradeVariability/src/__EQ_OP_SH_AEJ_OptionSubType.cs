/*
 * An optional "OptionSubType" supplement under __EQ_OP_SH_AEJ offers four constant choices, and
 * its value drives the settlement currency, strike currency, FX feature flag and derived prices.
 * The definition passes the parent's IsCashSettlement to its base constructor and declares a combo
 * box whose codes and labels pair by position. On XML load the instance only narrows the
 * settlement currency's item list. A GUI change reruns that step and then writes the dependent
 * values.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Layout;

namespace Norrizo.MwAccess.TradeVariability;
public class __EQ_OP_SH_AEJ_OptionSubType : BaseSupplementExtensionOptional
{
  public __EQ_OP_SH_AEJ __EQ_OP_SH_AEJ;
  public Property_ComboBox_WithDisplayedItems_Constant OptionSubType;

  public __EQ_OP_SH_AEJ_OptionSubType(RuleSet dataStorage)
    : base(dataStorage, "EQ_OP_SH_AEJ_OptionSubType", dataStorage.__EQ_OP_SH_AEJ, "OptionSubType", dataStorage.__EQ_OP_SH_AEJ.IsCashSettlement)
  {
    this.__EQ_OP_SH_AEJ = dataStorage.__EQ_OP_SH_AEJ;
    this.__EQ_OP_SH_AEJ._OptionSubType = this;
    // Codes and labels pair by index, so both arrays must keep the same length and order.
    this.OptionSubType = new Property_ComboBox_WithDisplayedItems_Constant(this, "OptionSubType", "Option Sub-type", null,
      new PropertyControlLayout_RelativeToSeveralUps(),
      new string[4] { "vanilla", "quanto", "crossCurrency", "composite" },
      new string[4] { "Vanilla", "Quanto", "Cross-Currency", "Composite" },
      null, IsValuePropagatedToTradeSetLegs.False);
  }
}

public class __EQ_OP_SH_AEJ_OptionSubType_ : TypedExtensionInstance
{
  public __EQ_OP_SH_AEJ_ __EQ_OP_SH_AEJ_;
  public __EQ_OP_SH_AEJ_OptionSubType TypedExtension;
  public __EQ_OP_SH_AEJ_OptionSubType__OptionSubType OptionSubType;

  public __EQ_OP_SH_AEJ_OptionSubType_(__EQ_OP_SH_AEJ_ __eq_op_sh_aej_)
    : base(__eq_op_sh_aej_, __eq_op_sh_aej_.RuleSet.__EQ_OP_SH_AEJ_OptionSubType)
  {
    this.__EQ_OP_SH_AEJ_ = __eq_op_sh_aej_;
    this.__EQ_OP_SH_AEJ_._OptionSubType_ = this;
    this.TypedExtension = this.RuleSet.__EQ_OP_SH_AEJ_OptionSubType;
    this.OptionSubType = new __EQ_OP_SH_AEJ_OptionSubType__OptionSubType(this);
  }

  public override void Delete()
  {
    this.OptionSubType.Delete();
    this.OptionSubType = null;
    this.TypedExtension = null;
    this.__EQ_OP_SH_AEJ_._OptionSubType_ = null;
    this.__EQ_OP_SH_AEJ_ = null;
    base.Delete();
  }
}

public class __EQ_OP_SH_AEJ_OptionSubType__OptionSubType : TypedPropertyInstance_ItemList_Constant
{
  public __EQ_OP_SH_AEJ_OptionSubType_ __EQ_OP_SH_AEJ_OptionSubType_;
  private string optionSubTypeValue;
  private TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems settlementCurrency;
  private string equityCurrencyCode;

  public __EQ_OP_SH_AEJ_OptionSubType__OptionSubType(__EQ_OP_SH_AEJ_OptionSubType_ __eq_op_sh_aej_OptionSubType_)
    : base(__eq_op_sh_aej_OptionSubType_, __eq_op_sh_aej_OptionSubType_.TypedExtension.OptionSubType)
  {
    this.__EQ_OP_SH_AEJ_OptionSubType_ = __eq_op_sh_aej_OptionSubType_;
  }

  public override void Delete()
  {
    this.__EQ_OP_SH_AEJ_OptionSubType_ = null;
    base.Delete();
  }

  public override void ValueChanged_WhileLoadingFromXml()
  {
    // These three fields are cached before the empty check because ValueChanged_OccuringInTheGui
    // reads them after calling this method.
    this.optionSubTypeValue = Value;
    this.settlementCurrency = this.__EQ_OP_SH_AEJ_OptionSubType_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_._SettlementType_._SettlementCash_.SettlementCurrency;
    this.equityCurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode.Value;
    // For "vanilla" the settlement item list becomes the equity's own currency code. The other
    // three codes restrict it to "USD", and any other non-empty value throws.
    if (this.optionSubTypeValue == "") return;
    else if (this.optionSubTypeValue == "vanilla") this.settlementCurrency.SetItemList(new string[1] { equityCurrencyCode });
    else if (this.optionSubTypeValue == "quanto" || this.optionSubTypeValue == "crossCurrency" || this.optionSubTypeValue == "composite") this.settlementCurrency.SetItemList(new string[1] { "USD" });
    else throw new Exception("Unexpected OptionSubType (" + this.optionSubTypeValue + ").");
  }

  public override void ValueChanged_OccuringInTheGui()
  {
    // Runs first so the settlement item list is narrowed before a value from it is assigned below.
    this.ValueChanged_WhileLoadingFromXml();
    // An empty choice changes nothing here either.
    if (this.optionSubTypeValue == "") return;
    __EQ_OP_SH_AEJ_ _EQ_OP_SH_AEJ_ = this.__EQ_OP_SH_AEJ_OptionSubType_.__EQ_OP_SH_AEJ_;
    __EQ_OP_SH_EquityOptionPercentInput_ _EquityOptionPercentInput_ = _EQ_OP_SH_AEJ_._EquityOptionPercentInput_;
    __EQ_OP_ _EQ_OP_ = _EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_;
    __EQ_OP_SH_AEJ_FxFeature_ _EQ_OP_SH_AEJ_FxFeature_ = _EQ_OP_SH_AEJ_._FxFeature_;
    TypedPropertyInstance_String StrikeCurrency = _EQ_OP_SH_AEJ_.__EQ_OP_SH_.StrikeCurrency;
    if (this.optionSubTypeValue == "vanilla")
    {
      settlementCurrency.Value = equityCurrencyCode;
      StrikeCurrency.Value = equityCurrencyCode;
      _EQ_OP_SH_AEJ_.HasFxFeature.ValueBoolean = false;
      TypedPropertyInstance_Decimal PricePerOptionValue = _EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_.PricePerOptionValue;
      // Set only when both inputs are present, and left unrounded. Example: hedge 250 × 4% / 100
      // gives 10.
      if (_EquityOptionPercentInput_.HedgeLevel.ValueDecimal != null && _EquityOptionPercentInput_.PricePerOptionPercentage.ValueDecimal != null)
        PricePerOptionValue.ValueDecimal = _EquityOptionPercentInput_.HedgeLevel.ValueDecimal.Value
          * _EquityOptionPercentInput_.PricePerOptionPercentage.ValueDecimal.Value
          / 100.0m;
    }
    else if (this.optionSubTypeValue == "quanto" || this.optionSubTypeValue == "crossCurrency" || this.optionSubTypeValue == "composite")
    {
      _EQ_OP_SH_AEJ_.HasFxFeature.ValueBoolean = true;
      // Re-read after HasFxFeature is set to true, so the local refers to the current _FxFeature_
      // used in the checks further down.
      _EQ_OP_SH_AEJ_FxFeature_ = _EQ_OP_SH_AEJ_._FxFeature_;
      _EQ_OP_SH_AEJ_._FxFeature_.OptionSubType.Value = this.optionSubTypeValue;
      settlementCurrency.Value = "USD";
      if (this.optionSubTypeValue == "quanto" || this.optionSubTypeValue == "crossCurrency")
      {
        StrikeCurrency.Value = equityCurrencyCode;
        // Rounded to two places with midpoints away from zero. Example: hedge 100.125 × 100% / 100
        // gives 100.125, which rounds to 100.13.
        if (_EquityOptionPercentInput_.HedgeLevel.ValueDecimal != null && _EquityOptionPercentInput_.StrikePercentage.ValueDecimal != null)
          __EQ_OP_SH_AEJ_OptionSubType_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_.StrikePrice.ValueDecimal = Math.Round(
            _EquityOptionPercentInput_.HedgeLevel.ValueDecimal.Value
            * _EquityOptionPercentInput_.StrikePercentage.ValueDecimal.Value
            / 100.0m,
            2, MidpointRounding.AwayFromZero);
      }
      else
      {
        StrikeCurrency.Value = "USD";
        // Composite converts the strike into USD through the reference rate. Example: 1000 × 90% /
        // 100 / 7.5 gives 120.00. A zero rate makes the decimal division throw
        // DivideByZeroException.
        if (_EquityOptionPercentInput_.HedgeLevel.ValueDecimal != null && _EquityOptionPercentInput_.StrikePercentage.ValueDecimal != null
            && _EQ_OP_SH_AEJ_FxFeature_.ReferenceFxRate.ValueDecimal != null)
          __EQ_OP_SH_AEJ_OptionSubType_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_.StrikePrice.ValueDecimal = Math.Round(
            _EquityOptionPercentInput_.HedgeLevel.ValueDecimal.Value
            * _EquityOptionPercentInput_.StrikePercentage.ValueDecimal.Value
            / 100.0m
            / _EQ_OP_SH_AEJ_FxFeature_.ReferenceFxRate.ValueDecimal.Value,
            2, MidpointRounding.AwayFromZero);
      }
      // Clears a price per option only when both price values exist and either no FX feature
      // instance or no reference rate is available.
      if (_EQ_OP_.PricePerOptionValue.ValueDecimal != null &&
          _EquityOptionPercentInput_.PricePerOptionPercentage.ValueDecimal != null &&
          (_EQ_OP_SH_AEJ_FxFeature_ == null || _EQ_OP_SH_AEJ_FxFeature_.ReferenceFxRate.ValueDecimal == null))
      {
        // The flag is true only while the price is being cleared, so anything reacting to that
        // assignment sees it set.
        _EquityOptionPercentInput_.PricePerOptionPercentage.PleaseDoNotComputePricePerOptionPercentage = true;
        _EQ_OP_.PricePerOptionValue.ValueDecimal = null; // Just clear it.
        _EquityOptionPercentInput_.PricePerOptionPercentage.PleaseDoNotComputePricePerOptionPercentage = false;
      }
    }
    else
      throw new Exception("Unexpected OptionSubType Value (" + this.optionSubTypeValue + ").");
  }

  public override void InitializeValue()
  {
    // "vanilla" applies only when a UTS deal exists and its Fx has no value. No deal, or a deal
    // with an Fx value, gives "crossCurrency".
    if (DocumentTypeInstance.UtsDeal != null && !DocumentTypeInstance.UtsDeal.Fx.HasValue)
      Value = "vanilla";
    else
      Value = "crossCurrency";
  }
}
