/*
 * Three boolean properties of the __EQ_OP_SH_AEJ_ extension instance, each of which creates or
 * deletes a dependent extension instance through its ResetTypedVariables/SetTypedVariables
 * overrides. IsCashSettlement and DeltaCross subscribe in their constructors to a property further
 * up the trade (__EQ_OP_.IsCashSettlement, __EQ_OP_SH_.DeltaCross) and copy its value whenever it
 * changes. Each Delete removes its handler before clearing the links and then calls base.Delete.
 * HasFxFeature only reacts during XML loading, where it may force the option subtype value.
 */
using System;
using System.Windows.Forms;


using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{
    #region == AEJ ==

    /// <summary>
    /// Follows __EQ_OP_.IsCashSettlement and toggles the _OptionSubType_ extension of the parent.
    /// </summary>
    public class __EQ_OP_SH_AEJ__IsCashSettlement:TypedPropertyInstance_Boolean
    {
        #region _ Links _

        public __EQ_OP_SH_AEJ_ __EQ_OP_SH_AEJ_;

        private __EQ_OP__IsCashSettlement isCashSettlement;

        #endregion

        public __EQ_OP_SH_AEJ__IsCashSettlement(__EQ_OP_SH_AEJ_ __eq_op_sh_aej_) : base(__eq_op_sh_aej_, __eq_op_sh_aej_.TypedExtension.IsCashSettlement)
        {
            this.__EQ_OP_SH_AEJ_ = __eq_op_sh_aej_;

            isCashSettlement = __EQ_OP_SH_AEJ_.__EQ_OP_SH_.__EQ_OP_.IsCashSettlement;
            // Re-runs InitializeValue on each change of the option-level flag, so this property
            // keeps holding a copy of it.
            isCashSettlement.ValueChangedEvent += new EventDelegate(InitializeValue);
        }

        public override void Delete()
        {
            // The handler is removed while the field still points at the source; nulling the field
            // first would make this line throw a NullReferenceException.
            isCashSettlement.ValueChangedEvent -= new EventDelegate(InitializeValue);
            isCashSettlement = null;

            this.__EQ_OP_SH_AEJ_ = null;

            base.Delete();
        }

        public override void InitializeValue()
        {
            this.Value = isCashSettlement.Value;
        }

        #region == RESET ==

        public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
        {
            // Paired with SetTypedVariables: one deletes the parent's _OptionSubType_ extension,
            // the other constructs a new __EQ_OP_SH_AEJ_OptionSubType_ for the same parent.
            __EQ_OP_SH_AEJ_._OptionSubType_.Delete();
        }

        #endregion

        public override void SetTypedVariables()
        {
            new __EQ_OP_SH_AEJ_OptionSubType_(__EQ_OP_SH_AEJ_);
        }

        public override void ValueChanged_OccuringInTheGui()
        {
            // Only a change to true copies the master agreement's equity currency into
            // StrikeCurrency; setting it to false leaves the strike currency as it was.
            if (ValueBoolean == true)
            {
                __EQ_OP_SH_AEJ_.__EQ_OP_SH_.StrikeCurrency.Value = __EQ_OP_SH_AEJ_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode.Value;
            }
        }
    }
    #endregion

    public class __EQ_OP_SH_AEJ__HasFxFeature : TypedPropertyInstance_Boolean
    {
        #region _ Links _

        public __EQ_OP_SH_AEJ_ __EQ_OP_SH_AEJ_;

        #endregion

        public __EQ_OP_SH_AEJ__HasFxFeature(__EQ_OP_SH_AEJ_ __eq_op_sh_aej_) : base(__eq_op_sh_aej_, __eq_op_sh_aej_.TypedExtension.HasFxFeature)
        {
            this.__EQ_OP_SH_AEJ_ = __eq_op_sh_aej_;
        }

        public override void Delete()
        {
            this.__EQ_OP_SH_AEJ_ = null;

            base.Delete();
        }

        #region == PROCESSING ==

        public override void ValueChanged_WhileLoadingFromXml()
        {
            // While XML is loading, a false FX feature combined with an already loaded true
            // IsCashSettlement forces the option subtype to "vanilla". If IsCashSettlement has not
            // been read yet when this runs, the subtype is left unchanged.
            if (ValueBoolean == false)
            {
                if (__EQ_OP_SH_AEJ_.IsCashSettlement.ValueBoolean == true)
                {
                    __EQ_OP_SH_AEJ_._OptionSubType_.OptionSubType.Value = "vanilla"; // REF OSO-1
                }
            }
        }

        #endregion

        #region == RESET ==

        public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
        {
            __EQ_OP_SH_AEJ_._FxFeature_.Delete();
        }

        #endregion

        public override void SetTypedVariables()
        {
            new __EQ_OP_SH_AEJ_FxFeature_(__EQ_OP_SH_AEJ_);
        }
    }

    public class __EQ_OP_SH_AEJ__DeltaCross:TypedPropertyInstance_Boolean
    {
        #region _ Links _

        public __EQ_OP_SH_AEJ_ __EQ_OP_SH_AEJ_;

        /// <summary>
        /// Source property watched by this instance; cleared in Delete after its handler is
        /// removed.
        /// </summary>
        private __EQ_OP_SH__DeltaCross __eq_op_sh_deltaCross;
      #endregion

        public __EQ_OP_SH_AEJ__DeltaCross(__EQ_OP_SH_AEJ_ __eq_op_sh_aej_) : base(__eq_op_sh_aej_, __eq_op_sh_aej_.TypedExtension.DeltaCross)
        {
            this.__EQ_OP_SH_AEJ_ = __eq_op_sh_aej_;

            __eq_op_sh_deltaCross = __EQ_OP_SH_AEJ_.__EQ_OP_SH_.DeltaCross;

            __eq_op_sh_deltaCross.ValueChangedEvent += new EventDelegate(__eq_op_sh_deltaCross_ValueChangedEvent);
        }

        public override void Delete()
        {

            __eq_op_sh_deltaCross.ValueChangedEvent -= new EventDelegate(__eq_op_sh_deltaCross_ValueChangedEvent);
            __eq_op_sh_deltaCross = null;

            this.__EQ_OP_SH_AEJ_ = null;

            base.Delete();
        }

        private void __eq_op_sh_deltaCross_ValueChangedEvent()
        {
            // Copies the DeltaCross flag of __EQ_OP_SH_ each time it changes; the copy in turn
            // drives the _DeltaCross_ extension through ResetTypedVariables/SetTypedVariables.
            ValueBoolean = __eq_op_sh_deltaCross.ValueBoolean;
        }

        #region == RESET ==

        public override void ResetTypedVariables(String managedModePropertySelectedExtensionCode)
        {
            __EQ_OP_SH_AEJ_._DeltaCross_.Delete();
        }

        #endregion

        public override void SetTypedVariables()
        {
            new __EQ_OP_SH_AEJ_DeltaCross_(__EQ_OP_SH_AEJ_);
        }
    }
}
