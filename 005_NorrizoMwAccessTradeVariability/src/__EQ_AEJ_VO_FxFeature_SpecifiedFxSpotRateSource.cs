/*
 * Defines an optional block of FX spot-rate source fields under the FX feature, and fills those
 * fields with defaults that depend on the currency of the trade's underlying. The definition class
 * is built once per RuleSet. It declares two container nodes, and four text fields whose XML
 * placement and on-screen position are each given relative to an earlier member. The instance
 * class is built per document. It stores the underlying's currency code, then creates one property
 * instance per text field. The InitializeValue overrides of three of those instances read that
 * stored code to choose their values.
 */
using System;
namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// The block is registered as an optional extension of the FX feature, and its presence is tied
    /// to the parent's HasSpecifiedFxSpotRateSource property.
    /// </summary>
    public class __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource : BaseSupplementExtensionOptional
    {
        public __EQ_AEJ_VO_FxFeature __EQ_AEJ_VO_FxFeature;

        /// <summary>
        /// This member has no control and no value, so it only provides the primaryRateSource XML
        /// element that RateSource and RateSourcePage are placed inside.
        /// </summary>
        public Property_WithoutControl_WithoutValue primaryRateSource;
        public Property_TextEdit_String RateSource;
        public Property_TextEdit_String RateSourcePage;

        /// <summary>
        /// This is the same kind of container, for the fixingTime element that holds HourMinuteTime
        /// and BusinessCenter.
        /// </summary>
        public Property_WithoutControl_WithoutValue fixingTime;
        public Property_TextEdit_String HourMinuteTime;
        public Property_TextEdit_String BusinessCenter;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource(RuleSet ruleSet)
            : base(ruleSet, "EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource", ruleSet.__EQ_AEJ_VO_FxFeature, "SpecifiedFxSpotRateSource", ruleSet.__EQ_AEJ_VO_FxFeature.HasSpecifiedFxSpotRateSource)
        {
            __EQ_AEJ_VO_FxFeature = ruleSet.__EQ_AEJ_VO_FxFeature;
            // The definition registers itself on the parent definition, so code holding the FX
            // feature can reach this block through _SpecifiedFxSpotRateSource.
            __EQ_AEJ_VO_FxFeature._SpecifiedFxSpotRateSource = this;

            // In the Swbml document the container is inserted as the first child of the element
            // owned by HasSpecifiedFxSpotRateSource, so it is created whenever that element is.
            primaryRateSource = new Property_WithoutControl_WithoutValue(this,
                                                                         "primaryRateSource",
                                                                         new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                                                                                                                                 RuleSet.__EQ_AEJ_VO_FxFeature.HasSpecifiedFxSpotRateSource,
                                                                                                                                 "primaryRateSource")));
            // RateSource is inserted as the first child of primaryRateSource, so primaryRateSource
            // must be constructed before it. On screen it sits below the parent's
            // FxDeterminationMethod field, which starts the layout chain FxDeterminationMethod,
            // RateSource, RateSourcePage, HourMinuteTime, BusinessCenter.
            RateSource = new Property_TextEdit_String(this,
                                                       "RateSource",
                                                       "Rate Source",
                                                       new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                                                                                                                 primaryRateSource,
                                                                                                                 "rateSource")),
                                                       new PropertyControlLayout_RelativeToUp(RuleSet.__EQ_AEJ_VO_FxFeature.FxDeterminationMethod));

            // rateSourcePage is placed after its RateSource sibling inside primaryRateSource, and
            // it carries a rateSourcePageScheme attribute with the fixed URI. Because RateSource
            // is passed both as the sibling and as the layout anchor, it must already be
            // constructed.
            RateSourcePage = new Property_TextEdit_String(this,
                                                          "RateSourcePage",
                                                          "Rate Source Page",
                                                           new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                                                                                                                   primaryRateSource,
                                                                                                                    "rateSourcePage",
                                                                                                                    new XmlAttributeDefinition_Unique("rateSourcePageScheme", "http://www.swapswire.com/spec/2006/rate-source-page-1-0"),
                                                                                                                    RateSource)),
                                                         new PropertyControlLayout_RelativeToUp(RateSource));

            // fixingTime is placed after primaryRateSource under the same parent element, so in
            // the XML the rate-source group always comes before the fixing-time group.
            fixingTime = new Property_WithoutControl_WithoutValue(this,
                                                                   "fixingTime",
                                                                   new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                                                                                                                           RuleSet.__EQ_AEJ_VO_FxFeature.HasSpecifiedFxSpotRateSource,
                                                                                                                           "fixingTime",
                                                                                                                           primaryRateSource)));
            // The label shown is "Timing". The value goes into hourMinuteTime as the first child
            // of fixingTime, and on screen the field sits below RateSourcePage.
            HourMinuteTime = new Property_TextEdit_String(this,
                                                          "HourMinuteTime",
                                                          "Timing",
                                                           new PropertyXmlAdapter(new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,
                                                                                                                    fixingTime,
                                                                                                                    "hourMinuteTime")),
                                                           new PropertyControlLayout_RelativeToUp(RateSourcePage));

            // businessCenter follows hourMinuteTime inside fixingTime, and on screen it is the
            // last field in the chain.
            BusinessCenter = new Property_TextEdit_String(this,
                                                         "BusinessCenter",
                                                         "Business Center",
                                                          new PropertyXmlAdapter(new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,
                                                                                                                  fixingTime,
                                                                                                                  "businessCenter",
                                                                                                                   HourMinuteTime)),
                                                          new PropertyControlLayout_RelativeToUp(HourMinuteTime));
        }
    }
    /// <summary>
    /// One instance of this class exists per document that has the block; it pairs the parent FX
    /// feature instance with the shared definition above.
    /// </summary>
    public class __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ : TypedExtensionInstance
    {
        public __EQ_AEJ_VO_FxFeature_ __EQ_AEJ_VO_FxFeature_;
        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource TypedExtension;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__RateSource RateSource;
        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__RateSourcePage RateSourcePage;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__HourMinuteTime HourMinuteTime;
        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__BusinessCenter BusinessCenter;

        /// <summary>
        /// This is the underlying's currency code. It selects the defaults for RateSourcePage,
        /// HourMinuteTime and BusinessCenter.
        /// </summary>
        public string CurrencyCode;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_(__EQ_AEJ_VO_FxFeature_ __eq_aej_vo_fxFeature_)
            : base(__eq_aej_vo_fxFeature_, __eq_aej_vo_fxFeature_.RuleSet.__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource)
        {
            __EQ_AEJ_VO_FxFeature_ = __eq_aej_vo_fxFeature_;
            __EQ_AEJ_VO_FxFeature_._SpecifiedFxSpotRateSource_ = this;
            // TypedExtension must be set before the children below are constructed, because each
            // child's base constructor reads TypedExtension.<field>; if it were still null,
            // construction would throw.
            TypedExtension = RuleSet.__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource;

            RateSource = new __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__RateSource(this);
            RateSourcePage = new __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__RateSourcePage(this);
            HourMinuteTime = new __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__HourMinuteTime(this);
            BusinessCenter = new __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__BusinessCenter(this);

            // The code is read once, here, through the master-agreement path to the underlying's
            // exchange row. The InitializeValue overrides use this stored copy and do not look the
            // code up again.
            CurrencyCode = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.CurrencyCode;
        }
        /// <summary>
        /// Children are deleted first, then the links to the parent are cleared, and base cleanup
        /// runs last.
        /// </summary>
        public override void Delete()
        {
            CurrencyCode = null;

            RateSource.Delete();
            RateSource = null;
            RateSourcePage.Delete();
            RateSourcePage = null;

            HourMinuteTime.Delete();
            HourMinuteTime = null;
            BusinessCenter.Delete();
            BusinessCenter = null;

            TypedExtension = null;
            // The parent's back-pointer is cleared while __EQ_AEJ_VO_FxFeature_ is still set;
            // swapping this line with the next one would dereference null.
            __EQ_AEJ_VO_FxFeature_._SpecifiedFxSpotRateSource_ = null;
            __EQ_AEJ_VO_FxFeature_ = null;

            base.Delete();
        }
    }
    public class __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__RateSource : TypedPropertyInstance_String
    {
        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__RateSource(__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_)
            : base(__eq_aej_vo_fxFeature_specifiedFxSpotRateSource_, __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_.TypedExtension.RateSource)
        {
            __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ = __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_;
        }
        public override void Delete()
        {
            __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ = null;

            base.Delete();
        }
        public override void InitializeValue()
        {
            // The default is "Reuters" whatever the currency.
            Value = "Reuters";
        }
    }
    public class __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__RateSourcePage : TypedPropertyInstance_String
    {
        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__RateSourcePage(__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_)
            : base(__eq_aej_vo_fxFeature_specifiedFxSpotRateSource_, __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_.TypedExtension.RateSourcePage)
        {
            __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ = __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_;
        }
        public override void Delete()
        {
            __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ = null;

            base.Delete();
        }
        /// <summary>
        /// Two currencies have fixed page values. Any other code gets "=" appended; for example
        /// "HKD" becomes "HKD=". A null code also falls to the default branch, and because C#
        /// concatenation treats null as empty, that gives just "=".
        /// </summary>
        public override void InitializeValue()
        {
            switch (__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_.CurrencyCode)
            {
                case "TWD":
                    Value = "TAIFX1";
                    break;
                case "THB":
                    Value = "THBDFIX=ABSG";
                    break;
                default:
                    Value = __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_.CurrencyCode + "=";
                    break;
            }
        }
    }
    public class __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__HourMinuteTime : TypedPropertyInstance_String
    {
        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__HourMinuteTime(__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_)
            : base(__eq_aej_vo_fxFeature_specifiedFxSpotRateSource_, __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_.TypedExtension.HourMinuteTime)
        {
            __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ = __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_;
        }
        public override void Delete()
        {
            __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ = null;

            base.Delete();
        }
        /// <summary>
        /// Only the seven listed codes have a default; for example KRW gives "14:45:00". Any other
        /// code, including null, throws, so adding a currency means adding a case here and in
        /// BusinessCenter.
        /// </summary>
        public override void InitializeValue()
        {
            switch (__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_.CurrencyCode)
            {
                case "HKD":
                    Value = "16:30:00";
                    break;
                case "SGD":
                    Value = "hh:mm:ss";
                    break;
                case "KRW":
                    Value = "14:45:00";
                    break;
                case "TWD":
                    Value = "11:00:00";
                    break;
                case "INR":
                    Value = "15:15:00";
                    break;

                case "MYR":
                    Value = "17:00:00";
                    break;
                case "THB":
                    Value = "16:00:00";
                    break;
                default:
                    throw new System.Exception("Unexpected ExchangeCode Value (" + __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_.CurrencyCode + ").");
            }
        }
    }
    public class __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__BusinessCenter : TypedPropertyInstance_String
    {
        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_;

        public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource__BusinessCenter(__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_)
            : base(__eq_aej_vo_fxFeature_specifiedFxSpotRateSource_, __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_.TypedExtension.BusinessCenter)
        {
            __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ = __eq_aej_vo_fxFeature_specifiedFxSpotRateSource_;
        }
        public override void Delete()
        {
            __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_ = null;

            base.Delete();
        }
        /// <summary>
        /// This uses the same seven codes as HourMinuteTime, each mapped to a fixed string; for
        /// example INR gives "INMU". Any other code throws with the offending value in the message.
        /// </summary>
        public override void InitializeValue()
        {
            switch (__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_.CurrencyCode)
            {
                case "HKD":
                    Value = "HKHK";
                    break;
                case "SGD":
                    Value = "SGxx";
                    break;
                case "KRW":
                    Value = "KRSE";
                    break;
                case "TWD":
                    Value = "TWTA";
                    break;

                case "INR":
                    Value = "INMU";
                    break;
                case "MYR":
                    Value = "MYKL";
                    break;
                case "THB":
                    Value = "THBA";
                    break;
                default:
                    throw new System.Exception("Unexpected ExchangeCode Value (" + __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource_.CurrencyCode + ").");
            }
        }
    }
}
