/*
 * Boolean property under the same FxDetails_ parent whose InitializeValue fills in the sibling
 * rate-source fields from the reference currency. It reads ReferenceCurrency by walking up the
 * parent chain FxDetails_, FxSpotRateSource_, OptionSubType_ and FxFeature_. It then writes
 * RateSource, RateSourcePage, HourMinuteTime and BusinessCenter on the FxDetails_ parent, so that
 * parent and its whole chain must already be linked when initialization runs.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
   public class __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__initialized : TypedPropertyInstance_Boolean
   {
      public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
      
      public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__initialized(
      __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __eQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite_FxSpotRateSource_FxDetails_)
        : base(__eQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite_FxSpotRateSource_FxDetails_, __eQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite_FxSpotRateSource_FxDetails_.TypedExtension.initialized)
      { __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = __eQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite_FxSpotRateSource_FxDetails_; }

      /// <summary>
      /// Once the parent link is nulled here, a later InitializeValue call would fail on the first
      /// dereference, so initialization has to happen before Delete.
      /// </summary>
      public override void Delete()
      {
         __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = null;
         base.Delete();
      }

      public override void InitializeValue()
      {  /* The Fx Feature XML is pre-populated as follows:
         * Source -> Reuters
         * Page -> ReferenceCurrency +"="
         * Hour:Minute time and Business Centre -> depending on the ReferenceCurrency
         */
         
         string Ex = __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.
         __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_.__EQ_OP_IN_AEJ_FxFeature_.ReferenceCurrency.Value;

         // Ex holds the reference currency code. RateSource and RateSourcePage are written before
         // the switch, so they are set even when an unknown currency makes it throw. For example,
         // KRW gives page "KRW=", time 14:45:00 and business center KRSE.
         __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.RateSource.Value = "Reuters";
         __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.RateSourcePage.Value = Ex + "=";
         // Only HKD, SGD, KRW and TWD are accepted. Any other code, including a null value,
         // reaches the default branch and throws, after the page has already been set to Ex + "=".
         switch (Ex)
         {
            case "HKD": __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.HourMinuteTime.Value = "16:30:00";
                        __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.BusinessCenter.Value = "HKHK"; break;

            case "SGD": __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.HourMinuteTime.Value = "hh:mm:ss";
                        __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.BusinessCenter.Value = "SGxx"; break;

            case "KRW": __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.HourMinuteTime.Value = "14:45:00";
                        __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.BusinessCenter.Value = "KRSE"; break;

            case "TWD": __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.HourMinuteTime.Value = "14:30:00";
                        __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.BusinessCenter.Value = "TWTA"; break;
            default   : throw new Exception("Unexpected ExchangeCode Value (" + Ex + ").");
         }
      }
   }
}
