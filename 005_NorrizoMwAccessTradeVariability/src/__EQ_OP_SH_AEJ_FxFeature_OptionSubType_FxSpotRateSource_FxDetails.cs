/*
 * Covers the FX spot rate source of an AEJ FX-feature option subtype. A boolean fxSpotRateSource
 * and an item-list FxDetails mirror each other, and an optional details extension holds the rate
 * source, the page, the fixing time and the business center. Loading XML maps the boolean onto
 * FxDetails, and a GUI change of FxDetails maps it back onto the boolean. The details definition
 * is switched by fxSpotRateSource and places its fields under primaryRateSource and fixingTime
 * elements in SWBML. Details instances are created by SetTypedVariables and removed by
 * ResetTypedVariables, and their initialized property fills in defaults chosen by the reference
 * currency.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.DataSetFactory;
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource__fxSpotRateSource : TypedPropertyInstance_Boolean
    {
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource__fxSpotRateSource(__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_)
        : base(__eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_, __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_.TypedExtension.fxSpotRateSource)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_;
        }
        public override void Delete()
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = null;
            base.Delete();
        }
        /// <summary>
        /// While loading, a true flag selects SpecifiedSource in FxDetails and false selects
        /// AsPerMasterConfirmation, so the list shows the state that was read from the file.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            if (this.ValueBoolean)
            {
                this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.FxDetails.Value = "SpecifiedSource";
            }
            else
            {
                this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.FxDetails.Value = "AsPerMasterConfirmation";
            }
        }
        /// <summary>
        /// Ignores the code argument and always deletes the details instance currently held in the
        /// parent's _FxDetails_.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_._FxDetails_.Delete();
        }
        /// <summary>
        /// The new details instance stores itself in the parent's _FxDetails_ from its own
        /// constructor, so the result of new does not need to be kept.
        /// </summary>
        public override void SetTypedVariables()
        {
            new __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_(this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_);
        }
    }
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource__FxDetails : TypedPropertyInstance_ItemList_Constant
    {
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource__FxDetails(__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_)
        : base(__eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_, __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_.TypedExtension.FxDetails)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_;
        }
        public override void Delete()
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = null;
            base.Delete();
        }
        /// <summary>
        /// Inverse of the loading map: SpecifiedSource sets the flag true, AsPerMasterConfirmation
        /// or null sets it false, and any other value throws.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            switch (this.Value)
            {
                case "AsPerMasterConfirmation":
                    {
                        this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.fxSpotRateSource.ValueBoolean = false;
                        break;
                    }
                case "SpecifiedSource":
                    {
                        this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.fxSpotRateSource.ValueBoolean = true;
                        break;
                    }
                // An empty selection counts the same as AsPerMasterConfirmation.
                case null:
                    {
                        this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.fxSpotRateSource.ValueBoolean = false;
                        break;
                    }
                default:
                    {
                        throw new Exception("Unexpected 'FxDetails' Property Value (" + this.Value + ").");
                    }
            }
        }
        /// <summary>
        /// Creates the same details instance type, for the same parent, as the boolean property's
        /// SetTypedVariables.
        /// </summary>
        public override void SetTypedVariables()
        {
            new __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_(this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_);
        }
    }
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails : BaseSupplementExtensionOptional
    {
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource _FxSpotRateSource;
        public Property_WithoutControl_WithoutValue primaryRateSource;
        public Property_TextEdit_String RateSource;
        public Property_TextEdit_String RateSourcePage;
        public Property_WithoutControl_WithoutValue fixingTime;
        public Property_TextEdit_String HourMinuteTime;
        public Property_TextEdit_String BusinessCenter;
        public Property_WithoutControl_Boolean initialized;
        /// <summary>
        /// Switched by the fxSpotRateSource property of the FX spot rate source definition, which
        /// is kept in _FxSpotRateSource so the fields below can be placed relative to it.
        /// </summary>
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails(RuleSet datastorage)
        : base(datastorage, "__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails", datastorage.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource, "__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails", datastorage.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource.fxSpotRateSource)
        {
            this._FxSpotRateSource = datastorage.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource;
            // primaryRateSource has no value and no control; it only produces the container
            // element, as the first child of the fxSpotRateSource node.
            this.primaryRateSource = new Property_WithoutControl_WithoutValue(this, "primaryRateSource", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this._FxSpotRateSource.fxSpotRateSource, "primaryRateSource")));
            // rateSource is the first child inside primaryRateSource and appears on screen below
            // FxDetails.
            this.RateSource = new Property_TextEdit_String(this, "RateSource", "Rate Source", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.primaryRateSource, "rateSource", new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(_FxSpotRateSource.FxDetails), null, true, IsValuePropagatedToTradeSetLegs.False);
            // rateSourcePage follows rateSource inside the same container and carries a
            // rateSourcePageScheme attribute.
            this.RateSourcePage = new Property_TextEdit_String(this, "RateSourcePage", "Rate Source Page", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.primaryRateSource, "rateSourcePage", new XmlAttributeDefinition_Unique("rateSourcePageScheme", "http://www.swapswire.com/spec/2006/rate-source-page-1-0"), RateSource, new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(RateSource), null, true, IsValuePropagatedToTradeSetLegs.False);
            // fixingTime is a second container with no value, placed after primaryRateSource. It
            // holds hourMinuteTime first and businessCenter after it.
            this.fixingTime = new Property_WithoutControl_WithoutValue(this, "fixingTime", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this._FxSpotRateSource.fxSpotRateSource, "fixingTime", this.primaryRateSource)));
            // Each visible field is laid out directly below the previous one, so the screen order
            // is RateSource, RateSourcePage, HourMinuteTime, BusinessCenter.
            this.HourMinuteTime = new Property_TextEdit_String(this, "HourMinuteTime", "Timing", new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, this.fixingTime, "hourMinuteTime", new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(RateSourcePage), null, true, IsValuePropagatedToTradeSetLegs.False);
            this.BusinessCenter = new Property_TextEdit_String(this, "BusinessCenter", "Business Center", new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, this.fixingTime, "businessCenter", this.HourMinuteTime, new XmlValueExtractor_NodeValue())), new PropertyControlLayout_RelativeToUp(HourMinuteTime), null, true, IsValuePropagatedToTradeSetLegs.False);
            // initialized has neither an XML adapter nor a control. Its InitializeValue is where
            // the other four fields receive their defaults.
            this.initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
        }
    }
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ : TypedExtensionInstance
    {
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails TypedExtension;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__RateSource RateSource;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__RateSourcePage RateSourcePage;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__HourMinuteTime HourMinuteTime;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__BusinessCenter BusinessCenter;
        /// <summary>
        /// Holds the initialized property instance, under the field name initiazed.
        /// </summary>
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__initialized initiazed;
        /// <summary>
        /// Registers in the parent's _FxDetails_ and sets TypedExtension before building the five
        /// property instances, because each property's constructor reads its definition through
        /// TypedExtension.
        /// </summary>
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_(__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_)
         : base(__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_, __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_;
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_._FxDetails_ = this;
            this.TypedExtension = this.RuleSet.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails;
            this.RateSource = new __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__RateSource(this);
            this.RateSourcePage = new __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__RateSourcePage(this);
            this.HourMinuteTime = new __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__HourMinuteTime(this);
            this.BusinessCenter = new __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__BusinessCenter(this);
            // initiazed is created last, so the four fields it writes to already exist when its
            // value is initialised.
            this.initiazed = new __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__initialized(this);
        }
        /// <summary>
        /// Deletes the properties in reverse creation order, then drops the definition and parent
        /// links before the base teardown.
        /// </summary>
        public override void Delete()
        {
            this.initiazed.Delete();
            this.initiazed = null;
            this.BusinessCenter.Delete();
            this.BusinessCenter = null;
            this.HourMinuteTime.Delete();
            this.HourMinuteTime = null;
            this.RateSourcePage.Delete();
            this.RateSourcePage = null;
            this.RateSource.Delete();
            this.RateSource = null;
            this.TypedExtension = null;
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = null;
            base.Delete();
        }
    }
    /// <summary>
    /// This property instance and the RateSourcePage, HourMinuteTime and BusinessCenter ones only
    /// keep their parent and drop it on Delete. Their values come from the GUI, from XML or from
    /// initialized.InitializeValue.
    /// </summary>
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__RateSource : TypedPropertyInstance_String
    {
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__RateSource(__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_)
            : base(__eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_, __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.TypedExtension.RateSource)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        }
        public override void Delete()
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = null;
            base.Delete();
        }
    }
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__RateSourcePage : TypedPropertyInstance_String
    {
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__RateSourcePage(__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_)
            : base(__eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_, __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.TypedExtension.RateSourcePage)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        }
        public override void Delete()
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = null;
            base.Delete();
        }
    }
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__HourMinuteTime : TypedPropertyInstance_String
    {
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__HourMinuteTime(__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_)
            : base(__eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_, __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.TypedExtension.HourMinuteTime)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        }
        public override void Delete()
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = null;
            base.Delete();
        }
    }
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__BusinessCenter : TypedPropertyInstance_String
    {
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__BusinessCenter(__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_)
            : base(__eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_, __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.TypedExtension.BusinessCenter)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        }
        public override void Delete()
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = null;
            base.Delete();
        }
    }
    public class __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__initialized : TypedPropertyInstance_Boolean
    {
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        public __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__initialized(__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_)
            : base(__eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_, __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.TypedExtension.initialized)
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = __eQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
        }
        public override void Delete()
        {
            this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = null;
            base.Delete();
        }
        /// <summary>
        /// Fills the sibling fields from the FX feature's ReferenceCurrency, held here in the local
        /// exchangeCode. Example: KRW gives page KRW=, time 14:45:00 and business center KRSE.
        /// </summary>
        public override void InitializeValue()
        {
            __EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ typedExtensionInstance = this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
            // Reaches the reference currency by climbing from this details instance through the
            // spot-rate-source, option-subtype and FX-feature instances.
            string exchangeCode = typedExtensionInstance.__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_.__EQ_OP_SH_AEJ_FxFeature_.ReferenceCurrency.Value;
            // The rate source gets the same fixed name whatever the currency.
            typedExtensionInstance.RateSource.Value = "Reuters";
            // The page is the currency code followed by '='. Both fields are written before the
            // switch, so they stay set even when the switch throws.
            typedExtensionInstance.RateSourcePage.Value = exchangeCode + "=";
            // Only HKD, SGD, KRW, TWD and INR are handled; each one sets a fixing time and a
            // business center.
            switch (exchangeCode)
            {
                case "HKD":
                    {
                        typedExtensionInstance.HourMinuteTime.Value = "16:30:00";
                        typedExtensionInstance.BusinessCenter.Value = "HKHK";
                        break;
                    }
                case "SGD":
                    {
                        typedExtensionInstance.HourMinuteTime.Value = "hh:mm:ss";
                        typedExtensionInstance.BusinessCenter.Value = "SGxx";
                        break;
                    }
                case "KRW":
                    {
                        typedExtensionInstance.HourMinuteTime.Value = "14:45:00";
                        typedExtensionInstance.BusinessCenter.Value = "KRSE";
                        break;
                    }
                case "TWD":
                    {
                        typedExtensionInstance.HourMinuteTime.Value = "14:30:00";
                        typedExtensionInstance.BusinessCenter.Value = "TWTA";
                        break;
                    }
                case "INR":
                    {
                        typedExtensionInstance.HourMinuteTime.Value = "15:15:00";
                        typedExtensionInstance.BusinessCenter.Value = "INMU";
                        break;
                    }
                // Any other currency ends here, including null, which has already produced a page
                // of just '='.
                default:
                    {
                        throw new Exception("Unexpected ExchangeCode Value (" + exchangeCode + ").");
                    }
            }
        }
    }
}
