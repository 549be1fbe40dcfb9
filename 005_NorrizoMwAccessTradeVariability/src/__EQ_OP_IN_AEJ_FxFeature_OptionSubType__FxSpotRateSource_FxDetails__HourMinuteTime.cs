
/*
 * Holds the HourMinuteTime string property of an FxDetails_ parent, with a public field pointing
 * back at that parent. The base class receives the parent together with the parent's
 * TypedExtension.HourMinuteTime definition, and the parent is stored afterwards.
 */
namespace Norrizo.MwAccess.TradeVariability
{
   public class __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__HourMinuteTime : TypedPropertyInstance_String
   {
      public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_;
      
      public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails__HourMinuteTime(
      __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ __eQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_)
        : base(__eQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_, __eQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_.TypedExtension.HourMinuteTime)
      { __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = __eQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_; }

      /// <summary>
      /// Nulls the parent reference first, then lets the base class carry out the deletion.
      /// </summary>
      public override void Delete()
      {
         __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_ = null;
         base.Delete();
      }
   }
}
