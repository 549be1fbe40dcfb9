
/*
 * Boolean property on the FxSpotRateSource_ parent that flags whether a specified FX spot rate
 * source applies. While XML is loading, it sets the sibling FxDetails item-list to SpecifiedSource
 * or AsPerMasterConfirmation, which is the reverse of FxDetails' GUI handler. ResetTypedVariables
 * removes the parent's existing _FxDetails_ instance, and SetTypedVariables creates a fresh
 * FxDetails_ on the same parent.
 */
namespace Norrizo.MwAccess.TradeVariability
{
   public class __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource__fxSpotRateSource : TypedPropertyInstance_Boolean
   {
      public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_;
      
      public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource__fxSpotRateSource(__EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_)
        : base(__eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_, __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_.TypedExtension.fxSpotRateSource)
      { __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_; }

      public override void Delete()
      {
         __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = null;
         base.Delete();
      }

      public override void ValueChanged_WhileLoadingFromXml()
      {
         // true maps to SpecifiedSource and false to AsPerMasterConfirmation, so a loaded file
         // always leaves FxDetails holding one of the two values its GUI handler accepts.
         if (ValueBoolean)  {  __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.FxDetails.Value = "SpecifiedSource";   }
         else  {  __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.FxDetails.Value = "AsPerMasterConfirmation";   }
      }

      public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
      {   // Defines how to discover the instance(s) possibly already existing and that should be deleted.
         // Calls Delete on the parent's _FxDetails_ field without a null check, so an instance
         // must already exist when the reset runs.
         __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_._FxDetails_.Delete();
      }

      public override void SetTypedVariables()
      {   // Defines how to build the instance(s) that should exist.
         new __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_(__EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_);
      }
   }
}
