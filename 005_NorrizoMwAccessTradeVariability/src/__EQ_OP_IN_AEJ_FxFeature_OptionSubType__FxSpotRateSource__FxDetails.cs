/*
 * Constant item-list property on the FxSpotRateSource_ parent that chooses between the master
 * confirmation and a specified source. When the choice is changed in the GUI, it is mirrored into
 * the parent's boolean fxSpotRateSource flag. fxSpotRateSource's XML-load handler writes this
 * value back in the opposite direction, so the two stay consistent. SetTypedVariables builds the
 * FxDetails_ child on the same parent.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{
   public class __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource__FxDetails : TypedPropertyInstance_ItemList_Constant
   {
      public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_;
      
      public __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource__FxDetails(__EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_)
        : base(__eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_, __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_.TypedExtension.FxDetails)
      { __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = __eq_op_sh_aej_fxDetails_optionSubType__fxSpotRateSource_; }

      public override void Delete()
      {
         __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ = null;
         base.Delete();
      }

      /// <summary>
      /// Maps the selected item to the boolean: SpecifiedSource gives true, while
      /// AsPerMasterConfirmation or a null value gives false. Any other string throws, so the list
      /// may only offer these two items.
      /// </summary>
      public override void ValueChanged_OccuringInTheGui()
      {
         switch (Value)
         {
            case "AsPerMasterConfirmation" : __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.fxSpotRateSource.ValueBoolean = false ; break;
            case "SpecifiedSource"         : __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.fxSpotRateSource.ValueBoolean = true  ; break;
            case null                      : __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_.fxSpotRateSource.ValueBoolean = false ; break;   // during the conversion from V9 to V10
            default   : throw new Exception("Unexpected 'FxDetails' Property Value (" + Value + ").");
         }
      }
      public override void SetTypedVariables()
      {   // Defines how to build the instance(s) that should exist.
         // The new instance is not assigned to anything here; only its construction against the
         // parent takes effect.
         new __EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_FxDetails_(__EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_);
      }
   }
}
