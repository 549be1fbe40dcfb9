/*
 * Models the optional FX feature of an AEJ equity share option and keeps the notional amount and
 * the number of options consistent with each other. The definition class is built once per
 * RuleSet, is switched by HasFxFeature, and declares each property with its SWBML placement and
 * screen layout. The instance class creates one property instance per declared property. Its
 * OptionSubType property builds or deletes the subtype extension that matches its value.
 * NotionalAmount recomputes itself when NumberOfOptions, OptionEntitlement or HedgeLevel change. A
 * GUI edit of the notional or of the reference FX rate flows back into the option count, and a
 * re-entry flag stops the two directions from chasing each other.
 */
#pragma warning disable 108, 109

using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;

namespace Norrizo.MwAccess.TradeVariability
{
public class __EQ_OP_SH_AEJ_FxFeature
    : BaseSupplementExtensionOptional
{
    public __EQ_OP_SH_AEJ __EQ_OP_SH_AEJ;
    public Property_TextEdit_Decimal ReferenceFxRate;
    public Property_WithoutControl_WithoutValue swbNotional;
    public Property_TextEdit_String NotionalCurrency;
    public Property_TextEdit_Decimal NotionalAmount;
    public Property_WithoutControl_String ReferenceCurrency;
    public Property_WithoutControl_ItemList_Constant OptionSubType;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType _OptionSubType;
    /// <summary>
    /// The base call names __EQ_OP_SH_AEJ as parent and its HasFxFeature property as the switch.
    /// The constructor stores itself in _FxFeature so the parent can reach it.
    /// </summary>
    public __EQ_OP_SH_AEJ_FxFeature(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_SH_AEJ_FxFeature",
                   dataStorage.__EQ_OP_SH_AEJ, "FxFeature", dataStorage.__EQ_OP_SH_AEJ.HasFxFeature)
    {
        __EQ_OP_SH_AEJ= dataStorage.__EQ_OP_SH_AEJ;
        __EQ_OP_SH_AEJ._FxFeature= this;

        // Written as swbReferenceFXRate, the first child of swbEquityOptionDetails. On screen it
        // is placed relative to SettlementType and to SettlementCurrency, which can come from
        // either of two cash-settlement paths.
        ReferenceFxRate= new Property_TextEdit_Decimal(this, "ReferenceFxRate", ("FX"), new PropertyXmlAdapter(

                new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, RuleSet._MasterAgreementSelectingEQ_OP.swbEquityOptionDetails, "swbReferenceFXRate", new XmlValueExtractor_NodeValue())
            ), new PropertyControlLayout_RelativeToSeveralUps(RuleSet.__EQ_OP.SettlementType, new PropertyIdentification[]{new PropertyIdentification(new ExtensionIdentificationSharedInfo(RuleSet.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash.__subscribing__SettlementCash), RuleSet._SettlementCash.SettlementCurrency), new PropertyIdentification(new ExtensionIdentificationSharedInfo(RuleSet.__EQ_OP_SettlementTypeCash.__subscribing__SettlementCash), RuleSet._SettlementCash.SettlementCurrency)}), IsValuePropagatedToTradeSetLegs.False);

        // swbNotional has no value and no control.
        swbNotional= new Property_WithoutControl_WithoutValue(this, "swbNotional");

        // NotionalCurrency and NotionalAmount get no XML adapter, so this definition maps neither
        // of them to a node.
        NotionalCurrency= new Property_TextEdit_String(this, "NotionalCurrency", ("Notional Currency"), null, new PropertyControlLayout_CashFlowCurrency());

        NotionalAmount= new Property_TextEdit_Decimal(this, "NotionalAmount", "Notional", null, new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_OP_SH.OptionEntitlement));

        // ReferenceCurrency is inserted as the first child under the HasFxFeature node.
        ReferenceCurrency= new Property_WithoutControl_String(this, "ReferenceCurrency", new PropertyXmlAdapter(

                 new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, __EQ_OP_SH_AEJ.HasFxFeature, "referenceCurrency", new XmlValueExtractor_NodeValue())
            ));

        // OptionSubType sits right after ReferenceCurrency. Its value is read from the node's
        // name, which is one of quanto, crossCurrency or composite.
        OptionSubType= new Property_WithoutControl_ItemList_Constant(this, "OptionSubType", new PropertyXmlAdapter(

                 new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_OP_SH_AEJ.HasFxFeature, "{#}", ReferenceCurrency, new XmlValueExtractor_NodeName(new[]{"quanto", "crossCurrency", "composite"}, new[]{true, false, false}))
            ), new[]{"quanto", "crossCurrency", "composite"}, (string)null, IsValuePropagatedToTradeSetLegs.False);
    }
}
public class __EQ_OP_SH_AEJ_FxFeature_
    : TypedExtensionInstance
{
    public __EQ_OP_SH_AEJ_ __EQ_OP_SH_AEJ_;
    public __EQ_OP_SH_AEJ_FxFeature TypedExtension;
    public __EQ_OP_SH_AEJ_FxFeature__ReferenceFxRate ReferenceFxRate;
    public __EQ_OP_SH_AEJ_FxFeature__NotionalCurrency NotionalCurrency;
    public __EQ_OP_SH_AEJ_FxFeature__NotionalAmount NotionalAmount;
    public __EQ_OP_SH_AEJ_FxFeature__ReferenceCurrency ReferenceCurrency;
    public __EQ_OP_SH_AEJ_FxFeature__OptionSubType OptionSubType;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_ _OptionSubType_;
    /// <summary>
    /// Property instances are created in declaration order. Each one reads its definition through
    /// TypedExtension, so TypedExtension must be assigned first.
    /// </summary>
    public __EQ_OP_SH_AEJ_FxFeature_(__EQ_OP_SH_AEJ_ __eq_op_sh_aej_)
            : base(__eq_op_sh_aej_, __eq_op_sh_aej_.RuleSet.__EQ_OP_SH_AEJ_FxFeature)
    {
        __EQ_OP_SH_AEJ_= __eq_op_sh_aej_;
        __EQ_OP_SH_AEJ_._FxFeature_= this;

        TypedExtension= RuleSet.__EQ_OP_SH_AEJ_FxFeature;

        ReferenceFxRate= new __EQ_OP_SH_AEJ_FxFeature__ReferenceFxRate(this);

        NotionalCurrency= new __EQ_OP_SH_AEJ_FxFeature__NotionalCurrency(this);

        NotionalAmount= new __EQ_OP_SH_AEJ_FxFeature__NotionalAmount(this);

        ReferenceCurrency= new __EQ_OP_SH_AEJ_FxFeature__ReferenceCurrency(this);

        OptionSubType= new __EQ_OP_SH_AEJ_FxFeature__OptionSubType(this);
        // If OptionSubType already has a value and no subtype instance exists yet, the matching
        // subtype extension is built at once.
        if(OptionSubType.Value!= null
           && _OptionSubType_== null)
            OptionSubType.SetTypedVariables();
    }
    /// <summary>
    /// Deletes in reverse order. The subtype extension goes first, so it is removed before the
    /// OptionSubType property that selects it; the parent's back-reference is cleared last.
    /// </summary>
    public override void Delete()
    {
        if(OptionSubType.Value!= null
           && _OptionSubType_!= null)
            OptionSubType.ResetTypedVariables(OptionSubType.Value);
        OptionSubType.Delete();
        OptionSubType= null;

        ReferenceCurrency.Delete();
        ReferenceCurrency= null;

        NotionalAmount.Delete();
        NotionalAmount= null;

        NotionalCurrency.Delete();
        NotionalCurrency= null;

        ReferenceFxRate.Delete();
        ReferenceFxRate= null;

        TypedExtension= null;

        __EQ_OP_SH_AEJ_._FxFeature_= null;
        __EQ_OP_SH_AEJ_= null;

        base.Delete();
    }
}
public class __EQ_OP_SH_AEJ_FxFeature__ReferenceFxRate
    : TypedPropertyInstance_Decimal
{
    public __EQ_OP_SH_AEJ_FxFeature_ __EQ_OP_SH_AEJ_FxFeature_;
    public __EQ_OP_SH_AEJ_FxFeature__ReferenceFxRate(__EQ_OP_SH_AEJ_FxFeature_ __eq_op_sh_aej_fxFeature_)
            : base(__eq_op_sh_aej_fxFeature_, __eq_op_sh_aej_fxFeature_.TypedExtension.ReferenceFxRate)
    {
        __EQ_OP_SH_AEJ_FxFeature_= __eq_op_sh_aej_fxFeature_;
    }
    public override void Delete()
    {
        __EQ_OP_SH_AEJ_FxFeature_= null;
        base.Delete();
    }
    /// <summary>
    /// On a GUI change of the reference FX rate, the strike price is first recomputed from its
    /// percentage. Notional and option count are then reconciled, and finally the price per option
    /// is recomputed from its percentage.
    /// </summary>
    public override void ValueChanged_OccuringInTheGui()
    {
        var __eq_op_sh_aej_fxFeature_= __EQ_OP_SH_AEJ_FxFeature_;
        var __eq_op_= __eq_op_sh_aej_fxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_;

        __EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(__eq_op_sh_aej_fxFeature_.__EQ_OP_SH_AEJ_._EquityOptionPercentInput_.StrikePercentage, __eq_op_sh_aej_fxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_.StrikePrice, __EQ_OP_SH_AEJ_FxFeature_.__EQ_OP_SH_AEJ_.__EQ_AEJ_OP_.OTC_or_XCH.Value, true, true);
        var numberOfOptions= __eq_op_.NumberOfOptions;
        var notionalAmount= __eq_op_sh_aej_fxFeature_.NotionalAmount;
        // Nothing happens when both values are empty. With only the option count known, the
        // notional is computed; with only the notional known, the count is derived; with both
        // known, the count wins and the notional is recomputed.
        if(numberOfOptions.ValueInteger!= null
           || notionalAmount.ValueDecimal!= null)
        {
            if(numberOfOptions.ValueInteger!= null
               && notionalAmount.ValueDecimal== null) notionalAmount.Compute();
            else if(numberOfOptions.ValueInteger== null
                    && notionalAmount.ValueDecimal!= null) notionalAmount.UpdateTheNumberOfOptions();
            else notionalAmount.Compute();
        }
        __EQ_OP_EquityOptionPercentInput__RelatingToHedgeLevel.ComputePriceOrPricePercentage(__eq_op_sh_aej_fxFeature_.__EQ_OP_SH_AEJ_._EquityOptionPercentInput_.PricePerOptionPercentage, __eq_op_sh_aej_fxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_.PricePerOptionValue, __EQ_OP_SH_AEJ_FxFeature_.__EQ_OP_SH_AEJ_.__EQ_AEJ_OP_.OTC_or_XCH.Value, true, true);
    }
}
public class __EQ_OP_SH_AEJ_FxFeature__NotionalAmount
    : TypedPropertyInstance_Decimal
{
    public __EQ_OP_SH_AEJ_FxFeature_ __EQ_OP_SH_AEJ_FxFeature_;
    /// <summary>
    /// These are the sources whose changes trigger Compute. They are kept so that Delete can
    /// unsubscribe from the same instances.
    /// </summary>
    __EQ_OP__NumberOfOptions numberOfOptions;
    __EQ_OP_SH__OptionEntitlement optionEntitlement;
    __EQ_OP_SH_EquityOptionPercentInput__HedgeLevel hedgeLevel;
    /// <summary>
    /// Re-entry guard shared by UpdateTheNumberOfOptions and Compute. If writing one value raises a
    /// change event that leads back here, the nested call returns at once instead of recomputing in
    /// a loop.
    /// </summary>
    bool isMyProcessing;
    public __EQ_OP_SH_AEJ_FxFeature__NotionalAmount(__EQ_OP_SH_AEJ_FxFeature_ __eq_op_sh_aej_fxFeature_)
            : base(__eq_op_sh_aej_fxFeature_, __eq_op_sh_aej_fxFeature_.TypedExtension.NotionalAmount)
    {
        __EQ_OP_SH_AEJ_FxFeature_= __eq_op_sh_aej_fxFeature_;

        // From here on, any change to the option count, entitlement or hedge level recomputes the
        // notional for as long as this instance lives.
        numberOfOptions= __EQ_OP_SH_AEJ_FxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_.NumberOfOptions;
        numberOfOptions.ValueChangedEvent+= Compute;

        optionEntitlement= __EQ_OP_SH_AEJ_FxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.OptionEntitlement;
        optionEntitlement.ValueChangedEvent+= Compute;

        hedgeLevel= __EQ_OP_SH_AEJ_FxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_._EquityOptionPercentInput_.HedgeLevel;
        hedgeLevel.ValueChangedEvent+= Compute;
    }
    /// <summary>
    /// Unsubscribes from the same three sources before dropping them; otherwise their events would
    /// still hold this deleted instance and call its Compute.
    /// </summary>
    public override void Delete()
    {
        hedgeLevel.ValueChangedEvent-= Compute;
        hedgeLevel= null;

        optionEntitlement.ValueChangedEvent-= Compute;
        optionEntitlement= null;

        numberOfOptions.ValueChangedEvent-= Compute;
        numberOfOptions= null;

        __EQ_OP_SH_AEJ_FxFeature_= null;

        base.Delete();
    }
    /// <summary>
    /// A GUI edit of the notional drives the option count, not the other way round.
    /// </summary>
    public override void ValueChanged_OccuringInTheGui()
    {
        UpdateTheNumberOfOptions();
    }
    /// <summary>
    /// Option count = round(notional / hedgeLevel × referenceFxRate / entitlement), with midpoints
    /// rounded away from zero. Example: notional 1,000,000, hedge level 50, FX rate 7.8 and
    /// entitlement 100 give 20,000 × 7.8 = 156,000, then 1,560 options.
    /// </summary>
    public void UpdateTheNumberOfOptions()
    {
        if(isMyProcessing==true) return; isMyProcessing= true;

        var __eq_op_sh_aej_fxFeature_= __EQ_OP_SH_AEJ_FxFeature_;
        var hedgeLevel= __eq_op_sh_aej_fxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal;
        var referenceFxRate= __eq_op_sh_aej_fxFeature_.ReferenceFxRate.ValueDecimal;
        var notionalAmount= ValueDecimal;
        var optionEntitlement= __eq_op_sh_aej_fxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.OptionEntitlement.ValueInteger;

        // If any input is missing, or the hedge level or entitlement (the divisors) is zero, the
        // option count is cleared to an empty string instead.
        if(notionalAmount!= null
           && hedgeLevel!= null && hedgeLevel!= (new decimal(0, 0, 0, false, 1))
           && referenceFxRate!= null
           && optionEntitlement!= null && optionEntitlement!= 0)
        {
            var optionNumber= Math.Round((notionalAmount.Value/hedgeLevel.Value*referenceFxRate.Value)/Convert.ToDecimal(optionEntitlement.Value), MidpointRounding.AwayFromZero);
            // Convert.ToInt64 throws OverflowException if the rounded count does not fit in a
            // long.
            numberOfOptions.ValueInteger= Convert.ToInt64(optionNumber);
        }
        else numberOfOptions.Value= "";

        isMyProcessing= false;
    }
    /// <summary>
    /// Inverse of UpdateTheNumberOfOptions: notional = round(options / referenceFxRate × hedgeLevel
    /// × entitlement) to 2 decimals, with midpoints away from zero. Example: 1,560 options, FX rate
    /// 7.8, hedge level 50 and entitlement 100 give 200 × 50 × 100 = 1,000,000.00.
    /// </summary>
    public void Compute()
    {
        if(isMyProcessing==true) return; isMyProcessing= true;

        var __eq_op_sh_aej_fxFeature_= __EQ_OP_SH_AEJ_FxFeature_;
        var hedgeLevel= __eq_op_sh_aej_fxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_._EquityOptionPercentInput_.HedgeLevel.ValueDecimal;
        var referenceFxRate= __eq_op_sh_aej_fxFeature_.ReferenceFxRate.ValueDecimal;
        var optionNumber= numberOfOptions.ValueInteger;
        var optionEntitlement= __eq_op_sh_aej_fxFeature_.__EQ_OP_SH_AEJ_.__EQ_OP_SH_.OptionEntitlement.ValueInteger;

        // Only the FX rate is a divisor here, so only it must be non-zero; a zero hedge level or
        // entitlement gives a notional of 0. Any missing input sets the notional to null.
        if(optionNumber!= null
           && hedgeLevel!= null
           && referenceFxRate!= null && referenceFxRate!= (new decimal(0, 0, 0, false, 1))
           && optionEntitlement!= null)
            ValueDecimal= Math.Round(Convert.ToDecimal(optionNumber.Value)/referenceFxRate.Value*hedgeLevel.Value*Convert.ToDecimal(optionEntitlement.Value), 2, MidpointRounding.AwayFromZero);
        else ValueDecimal= null;

        isMyProcessing= false;
    }
}
public class __EQ_OP_SH_AEJ_FxFeature__NotionalCurrency
    : TypedPropertyInstance_String
{
    public __EQ_OP_SH_AEJ_FxFeature_ __EQ_OP_SH_AEJ_FxFeature_;
    public __EQ_OP_SH_AEJ_FxFeature__NotionalCurrency(__EQ_OP_SH_AEJ_FxFeature_ __eq_op_sh_aej_fxFeature_)
            : base(__eq_op_sh_aej_fxFeature_, __eq_op_sh_aej_fxFeature_.TypedExtension.NotionalCurrency)
    {
        __EQ_OP_SH_AEJ_FxFeature_= __eq_op_sh_aej_fxFeature_;
    }
    public override void Delete()
    {
        __EQ_OP_SH_AEJ_FxFeature_= null;
        base.Delete();
    }
    /// <summary>
    /// New documents and documents being loaded both start the notional currency at USD.
    /// </summary>
    public override void InitializeValue()
    {
        Value= "USD";
    }
    public override void InitializeValueWhileLoading()
    {
        Value= "USD";
    }
}
public class __EQ_OP_SH_AEJ_FxFeature__ReferenceCurrency
    : TypedPropertyInstance_String
{
    public __EQ_OP_SH_AEJ_FxFeature_ __EQ_OP_SH_AEJ_FxFeature_;
    public __EQ_OP_SH_AEJ_FxFeature__ReferenceCurrency(__EQ_OP_SH_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_)
            : base(__eq_op_sh_aej_fxDetails_, __eq_op_sh_aej_fxDetails_.TypedExtension.ReferenceCurrency)
    {
        __EQ_OP_SH_AEJ_FxFeature_= __eq_op_sh_aej_fxDetails_;
    }
    public override void Delete()
    {
        __EQ_OP_SH_AEJ_FxFeature_= null;
        base.Delete();
    }
    /// <summary>
    /// Defaults the reference currency to the CurrencyCode of the document's master-agreement EQ_
    /// instance.
    /// </summary>
    public override void InitializeValue()
    {
        Value= DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode.Value;
    }
}
public class __EQ_OP_SH_AEJ_FxFeature__OptionSubType
    : TypedPropertyInstance_ItemList_Constant
{
    public __EQ_OP_SH_AEJ_FxFeature_ __EQ_OP_SH_AEJ_FxFeature_;
    public __EQ_OP_SH_AEJ_FxFeature__OptionSubType(__EQ_OP_SH_AEJ_FxFeature_ __eq_op_sh_aej_fxDetails_)
            : base(__eq_op_sh_aej_fxDetails_, __eq_op_sh_aej_fxDetails_.TypedExtension.OptionSubType)
    {
        __EQ_OP_SH_AEJ_FxFeature_= __eq_op_sh_aej_fxDetails_;
    }
    public override void Delete ()
    {
        __EQ_OP_SH_AEJ_FxFeature_= null;
        base.Delete();
    }
    /// <summary>
    /// Deletes the subtype instance that matches the given code. Null means there is nothing to
    /// delete, and an unknown code throws.
    /// </summary>
    public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
    {
        switch(managedModePropertySelectedExtensionCode)
        {
        case null:
            break;
        case "quanto":
            __EQ_OP_SH_AEJ_FxFeature_._OptionSubType_._quanto_.Delete();
            break;
        case "crossCurrency":
            __EQ_OP_SH_AEJ_FxFeature_._OptionSubType_._crossCurrency_.Delete();
            break;
        case "composite":
            __EQ_OP_SH_AEJ_FxFeature_._OptionSubType_._composite_.Delete();
            break;
        default: throw(new Exception("Unexpected OptionSubType = '"+ managedModePropertySelectedExtensionCode+"'."));  }
    }
    /// <summary>
    /// Builds the subtype extension for the current Value through the matching static Build helper.
    /// Null builds nothing, and an unknown value throws.
    /// </summary>
    public override void SetTypedVariables ()
    {
        var value= Value;
        switch(value)
        {
        case null:
            break;
        case "quanto":
            __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto_.Build(__EQ_OP_SH_AEJ_FxFeature_);
            break;
        case "crossCurrency":
            __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency_.Build(__EQ_OP_SH_AEJ_FxFeature_);
            break;
        case "composite":
            __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite_.Build(__EQ_OP_SH_AEJ_FxFeature_);
            break;
        default: throw(new Exception("Unexpected DefaultSettlementMethod = '"+ value+"'."));  }
    }
    /// <summary>
    /// While XML is loading, copies this value onto the parent AEJ instance's own OptionSubType,
    /// but only if that parent holds a subtype instance.
    /// </summary>
    public override void ValueChanged_WhileLoadingFromXml()
    {
        if(__EQ_OP_SH_AEJ_FxFeature_.__EQ_OP_SH_AEJ_._OptionSubType_!= null)
            __EQ_OP_SH_AEJ_FxFeature_.__EQ_OP_SH_AEJ_._OptionSubType_.OptionSubType.Value= Value;
    }
}
public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType
    : BaseSupplementExtensionOptional
{
    public __EQ_OP_SH_AEJ_FxFeature __EQ_OP_SH_AEJ_FxFeature;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto _quanto;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency _crossCurrency;
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite _composite;
    /// <summary>
    /// Optional supplement under the FX feature, switched by its OptionSubType property. It holds
    /// the three subtype definitions and registers itself in _OptionSubType.
    /// </summary>
    public __EQ_OP_SH_AEJ_FxFeature_OptionSubType(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_SH_AEJ_FxFeature_OptionSubType",
                   dataStorage.__EQ_OP_SH_AEJ_FxFeature, "OptionSubType",dataStorage.__EQ_OP_SH_AEJ_FxFeature.OptionSubType)
    {
        __EQ_OP_SH_AEJ_FxFeature= dataStorage.__EQ_OP_SH_AEJ_FxFeature;
        __EQ_OP_SH_AEJ_FxFeature._OptionSubType= this;
    }
}
}
