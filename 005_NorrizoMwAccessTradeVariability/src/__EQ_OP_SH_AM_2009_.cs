/*
 * Per-document instance of the "2009" variant under OP_SH_AM. Its constructor links it into the
 * OP_SH_AM instance, creates an initialized flag, and also creates an __EQ_OP_AM_2009_ on the
 * __EQ_OP_ reached through the OP_SH pair. Build first creates the whole OP_SH_AM chain. Delete
 * removes the flag, detaches, and then deletes the OP_SH_AM instance, which takes the chain with
 * it.
 */
using DevExpress.Utils.VisualEffects;
using System.Windows.Forms;
using log4net;
using System.Data.SqlClient;
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SH_AM_2009_ : TypedExtensionInstance
    {
        public __EQ_OP_SH_AM_ __EQ_OP_SH_AM_;
        public __EQ_OP_SH_AM_2009 TypedExtension;
        public __EQ_OP_SH_AM_2009__initialized initialized;
        public __EQ_OP_AM_2009_ _EQ_OP_AM_2009_;

        public __EQ_OP_SH_AM_2009_(__EQ_OP_SH_AM_ __eq_op_sh_eu_) : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_SH_AM_2009)
        {
            __EQ_OP_SH_AM_ = __eq_op_sh_eu_;
            __EQ_OP_SH_AM_._2009_ = this;
            TypedExtension = RuleSet.__EQ_OP_SH_AM_2009;

            initialized = new __EQ_OP_SH_AM_2009__initialized(this);

            // Needs the OP_SH pair to hold __EQ_OP_ already; Build guarantees this by constructing
            // the chain first.
            _EQ_OP_AM_2009_ = new __EQ_OP_AM_2009_(__EQ_OP_SH_AM_.__EQ_OP_SH_.__EQ_OP_);
        }

        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            __EQ_OP_SH_AM_.Build(_mast_);
            new __EQ_OP_SH_AM_2009_(_mast_.___._EQ_._OP_._SH_._AM_);
        }

        public override void Delete()
        {
            initialized.Delete();
            initialized = null;
            TypedExtension = null;

            // Captured before the link is cleared, since that link is the only path back to the
            // chain.
            _MasterAgreementSelectingTail_ _mast_ = __EQ_OP_SH_AM_.__EQ_AM_OP_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

            __EQ_OP_SH_AM_._2009_ = null;
            __EQ_OP_SH_AM_ = null;

            base.Delete();

            _mast_.___._EQ_._AM_._OP_._SH_.Delete();
        }
    }

    public class __EQ_OP_SH_AM_2009__initialized : TypedPropertyInstance_Boolean
    {
        public __EQ_OP_SH_AM_2009_ __EQ_OP_SH_AM_2009_;

        public __EQ_OP_SH_AM_2009__initialized(__EQ_OP_SH_AM_2009_ __eq_op_sh_eu_2009_) : base(__eq_op_sh_eu_2009_, __eq_op_sh_eu_2009_.TypedExtension.initialized)
        {
            __EQ_OP_SH_AM_2009_ = __eq_op_sh_eu_2009_;
        }

        public override void Delete()
        {
            __EQ_OP_SH_AM_2009_ = null;
            base.Delete();
        }

        /// <summary>
        /// Left empty, so this instance assigns no starting value to the flag.
        /// </summary>
        public override void InitializeValue()
        {
        }
    }
}
