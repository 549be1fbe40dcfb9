/*
 * Boolean DeltaCross for the OP_SH_AM instance that tracks the DeltaCross of the OP_SH pair,
 * copying each change made there. Setting typed variables creates the owner's
 * __EQ_OP_SH_AM_DeltaCross_ extension, and resetting them deletes it.
 */
using DevExpress.Utils.VisualEffects;
using System.Windows.Forms;
using log4net;
using System.Data.SqlClient;
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SH_AM__DeltaCross : TypedPropertyInstance_Boolean
    {
        public __EQ_OP_SH_AM_ __EQ_OP_SH_AM_;
        private __EQ_OP_SH__DeltaCross __eq_op_sh_deltaCross;

        public __EQ_OP_SH_AM__DeltaCross(__EQ_OP_SH_AM_ __eq_op_sh_am_) : base(__eq_op_sh_am_, __eq_op_sh_am_.TypedExtension.DeltaCross)
        {
            __EQ_OP_SH_AM_ = __eq_op_sh_am_;

            __eq_op_sh_deltaCross = __EQ_OP_SH_AM_.__EQ_OP_SH_.DeltaCross;
            __eq_op_sh_deltaCross.ValueChangedEvent += __eq_op_sh_deltaCross_ValueChangedEvent;
        }

        public override void Delete()
        {
            // Unsubscribes first so that later changes to the OP_SH flag do not call into this
            // instance after its owner link is null.
            __eq_op_sh_deltaCross.ValueChangedEvent -= __eq_op_sh_deltaCross_ValueChangedEvent;
            __eq_op_sh_deltaCross = null;

            __EQ_OP_SH_AM_ = null;
            base.Delete();
        }

        void __eq_op_sh_deltaCross_ValueChangedEvent()
        {
            ValueBoolean = __eq_op_sh_deltaCross.ValueBoolean;
        }

        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            // Ignores its argument and deletes whatever extension the owner holds, so the owner
            // must still have one.
            __EQ_OP_SH_AM_._DeltaCross_.Delete();
        }

        public override void SetTypedVariables()
        {
            new __EQ_OP_SH_AM_DeltaCross_(__EQ_OP_SH_AM_);
        }
    }
}
