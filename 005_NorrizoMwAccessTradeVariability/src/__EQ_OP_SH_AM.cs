/*
 * Defines the extension that joins OP, SH and AM under __EQ, together with its per-document
 * instance, which owns a DeltaCross flag. The type is identified from each of its three pairwise
 * parents plus the code that parent lacks, and it links itself into all three. Build creates the
 * whole chain from the root down to this instance, in an order where each constructor reads what
 * the earlier ones stored. Delete removes this instance first and then every pair, single and root
 * object that Build made.
 */
using DevExpress.Utils.VisualEffects;
using System.Windows.Forms;
using log4net;
using System.Data.SqlClient;
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_SH_AM : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_OP_SH __EQ_OP_SH;
        public __EQ_SH_AM __EQ_SH_AM;
        public __EQ_AM_OP __EQ_AM_OP;
        public Property_WithoutControl_Boolean DeltaCross;
        public __EQ_OP_SH_AM_DeltaCross _DeltaCross;
        public SharedInfoExtensionSubscribing __subscribing___EQ_OP_SH___OptionEntitlement;
        public __EQ_OP_SH_AM_2004 _2004;
        public __EQ_OP_SH_AM_2008 _2008;
        public __EQ_OP_SH_AM_2009 _2009;

        /// <summary>
        /// Each identification pairs one parent with its missing code, for example __EQ_OP_SH with
        /// "AM".
        /// </summary>
        public __EQ_OP_SH_AM(RuleSet dataStorage) : base(dataStorage, "EQ_OP_SH_AM",
            new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP_SH, "AM"),
            new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH_AM, "OP"),
            new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM_OP, "SH"))
        {
            __EQ_OP_SH = dataStorage.__EQ_OP_SH;
            __EQ_OP_SH._AM = this;
            __EQ_SH_AM = dataStorage.__EQ_SH_AM;
            __EQ_SH_AM._OP = this;
            __EQ_AM_OP = dataStorage.__EQ_AM_OP;
            __EQ_AM_OP._SH = this;
            DeltaCross = new Property_WithoutControl_Boolean(this, "DeltaCross", null, IsValuePropagatedToTradeSetLegs.False);
        }
    }

    public class __EQ_OP_SH_AM_ : TypedExtensionInstance
    {
        public __EQ_OP_SH_ __EQ_OP_SH_;
        public __EQ_SH_AM_ __EQ_SH_AM_;
        public __EQ_AM_OP_ __EQ_AM_OP_;
        public __EQ_OP_SH_AM TypedExtension;
        public __EQ_OP_SH_AM__DeltaCross DeltaCross;
        public __EQ_OP_SH_AM_DeltaCross_ _DeltaCross_;
        public __EQ_OP_SH_AM_2004_ _2004_;
        public __EQ_OP_SH_AM_2008_ _2008_;
        public __EQ_OP_SH_AM_2009_ _2009_;
        public __EQ_OP__NumberOfOptions NumberOfOptions;

        /// <summary>
        /// Each pair instance gets this object in its _AM_, _OP_ or _SH_ slot, and the variant
        /// Build methods later reach it through ._OP_._SH_._AM_.
        /// </summary>
        public __EQ_OP_SH_AM_(__EQ_OP_SH_ __eq_op_sh, __EQ_SH_AM_ __eq_sh_am, __EQ_AM_OP_ __eq_am_op) : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_SH_AM)
        {
            __EQ_OP_SH_ = __eq_op_sh;
            __EQ_OP_SH_._AM_ = this;
            __EQ_SH_AM_ = __eq_sh_am;
            __EQ_SH_AM_._OP_ = this;
            __EQ_AM_OP_ = __eq_am_op;
            __EQ_AM_OP_._SH_ = this;

            TypedExtension = RuleSet.__EQ_OP_SH_AM;
            DeltaCross = new __EQ_OP_SH_AM__DeltaCross(this);

            NumberOfOptions = __EQ_OP_SH_.__EQ_OP_.NumberOfOptions;
            // Keeps the __EQ_OP_ EconomicalQuantity equal to NumberOfOptions, but only on later
            // changes: nothing is copied at construction.
            NumberOfOptions.ValueChangedEvent += NumberOfOptions_ValueChangedEvent;

            // A flag that is already true gets its dependent extension created at once through
            // SetTypedVariables, unless one exists.
            if (DeltaCross.ValueBoolean && _DeltaCross_ == null)
            {
                DeltaCross.SetTypedVariables();
            }
        }
        void NumberOfOptions_ValueChangedEvent()
        {
            __EQ_OP_SH_.__EQ_OP_.EconomicalQuantity.Value = NumberOfOptions.Value;
        }
        public static void Build(_MasterAgreementSelectingTail_ _mast_)
        {
            // Order matters: each constructor reads the instance stored by the previous ones, so
            // _EQ_._OP_ must exist before __EQ_OP_SH_ is built.
            new ___(_mast_);
            new __EQ_(_mast_.___);
            new __EQ_OP_(_mast_.___._EQ_);
            new __EQ_SH_(_mast_.___._EQ_);
            new __EQ_AM_(_mast_.___._EQ_);

            new __EQ_OP_SH_(_mast_.___._EQ_._OP_, _mast_.___._EQ_._SH_);
            new __EQ_SH_AM_(_mast_.___._EQ_._SH_, _mast_.___._EQ_._AM_);
            new __EQ_AM_OP_(_mast_.___._EQ_._AM_, _mast_.___._EQ_._OP_);
            new __EQ_OP_SH_AM_(_mast_.___._EQ_._OP_._SH_, _mast_.___._EQ_._SH_._AM_, _mast_.___._EQ_._AM_._OP_);
        }

        public override void Delete()
        {
            // Read before the links below are cleared, because this path runs through __EQ_AM_OP_.
            _MasterAgreementSelectingTail_ _mast_ = __EQ_AM_OP_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

            // Removes the DeltaCross dependent extension only when the flag is set and the
            // extension still exists.
            if (DeltaCross.ValueBoolean && _DeltaCross_ != null)
            {
                DeltaCross.ResetTypedVariables(null);
            }
            DeltaCross.Delete();
            DeltaCross = null;
            __EQ_AM_OP_._SH_ = null;
            __EQ_AM_OP_ = null;
            __EQ_SH_AM_._OP_ = null;
            __EQ_SH_AM_ = null;
            __EQ_OP_SH_._AM_ = null;
            __EQ_OP_SH_ = null;
            TypedExtension = null;

            base.Delete();

            // Deletes in reverse Build order: the pairs AM_OP, SH_AM and OP_SH, then the singles
            // AM, SH and OP, then __EQ_ and finally ___.
            _mast_.___._EQ_._AM_._OP_.Delete();
            _mast_.___._EQ_._SH_._AM_.Delete();
            _mast_.___._EQ_._OP_._SH_.Delete();
            _mast_.___._EQ_._AM_.Delete();
            _mast_.___._EQ_._SH_.Delete();
            _mast_.___._EQ_._OP_.Delete();
            _mast_.___._EQ_.Delete();
            _mast_.___.Delete();
        }
    }
}
