/*
 * Creates and tears down per-document instances of the dated variants (2008, 2009) and the
 * optional DeltaCross supplement that hang under an __EQ_OP_IN_AM_ instance, plus the rule-set
 * definitions for 2009 and DeltaCross. A definition class takes a RuleSet and registers itself on
 * dataStorage.__EQ_OP_IN_AM. An instance class takes the parent instance, writes itself into the
 * parent's matching slot (_2008_, _2009_ or _DeltaCross_) and gets its definition from RuleSet.
 * Build creates the parent first and then the variant. Delete clears these links in reverse; the
 * dated variants then also delete the instance reached through _mast_.___._EQ_._AM_._OP_._IN_.
 */
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using log4net.Layout;

using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.MwAccessCommon.SharedByUtsBrokerAndMwAccess;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;


namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_OP_IN_AM_2008_ : TypedExtensionInstance
    {
        public __EQ_OP_IN_AM_ __EQ_OP_IN_AM_;
        public __EQ_OP_IN_AM_2008 TypedExtension;

        /// <summary>
        /// Setting the parent's _2008_ slot here is what lets the parent reach this variant; Delete
        /// clears the same slot.
        /// </summary>
        public __EQ_OP_IN_AM_2008_(__EQ_OP_IN_AM_ __eq_op_sh_eu_)
            : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_AM_2008)
        { __EQ_OP_IN_AM_ = __eq_op_sh_eu_; __EQ_OP_IN_AM_._2008_ = this; TypedExtension = RuleSet.__EQ_OP_IN_AM_2008; }

        /// <summary>
        /// The order matters: __EQ_OP_IN_AM_.Build runs first so that
        /// _mast_.___._EQ_._OP_._IN_._AM_ exists when the constructor reads its RuleSet.
        /// </summary>
        public static void Build(_MasterAgreementSelectingTail_ _mast_) { __EQ_OP_IN_AM_.Build(_mast_); new __EQ_OP_IN_AM_2008_(_mast_.___._EQ_._OP_._IN_._AM_); }

        #region Delete
        public override void Delete()
        {
            TypedExtension = null;
            // _mast_ is read before the next line nulls __EQ_OP_IN_AM_, because this chain starts
            // from that field and could not be walked afterwards.
            _MasterAgreementSelectingTail_ _mast_ = __EQ_OP_IN_AM_.__EQ_AM_OP_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;
            __EQ_OP_IN_AM_._2008_ = null; __EQ_OP_IN_AM_ = null;
            // The variant's own base cleanup runs before the instance reached from _mast_ is
            // deleted.
            base.Delete(); _mast_.___._EQ_._AM_._OP_._IN_.Delete();
        }
        #endregion
    }

    public class __EQ_OP_IN_AM_2009 : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ_OP_IN_AM __EQ_OP_IN_AM;

        /// <summary>
        /// Flag property with no GUI control; IsValuePropagatedToTradeSetLegs.False keeps its value
        /// out of trade-set legs.
        /// </summary>
        public Property_WithoutControl_Boolean initialized;

        public SharedInfoExtensionSubscribing __subscribing___EQ_OP_AM_2009;

        public __EQ_OP_IN_AM_2009(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_IN_AM_2009", dataStorage.__EQ_OP_IN_AM, "2009")
        {
            __EQ_OP_IN_AM = dataStorage.__EQ_OP_IN_AM; __EQ_OP_IN_AM._2009 = this;

            initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);

            // Subscribes this extension to the shared info of RuleSet.__EQ_OP_AM_2009 under the
            // key "IN".
            __subscribing___EQ_OP_AM_2009 = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_OP_AM_2009, "IN");
        }
    }

    public class __EQ_OP_IN_AM_2009_ : TypedExtensionInstance
    {
        public __EQ_OP_IN_AM_ __EQ_OP_IN_AM_;
        public __EQ_OP_IN_AM_2009 TypedExtension;

        public __EQ_OP_IN_AM_2009__initialized initialized;

        public __EQ_OP_AM_2009_ _EQ_OP_AM_2009_;

        public __EQ_OP_IN_AM_2009_(__EQ_OP_IN_AM_ __eq_op_sh_eu_)
            : base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_AM_2009)
        {
            __EQ_OP_IN_AM_ = __eq_op_sh_eu_; __EQ_OP_IN_AM_._2009_ = this; TypedExtension = RuleSet.__EQ_OP_IN_AM_2009;

            initialized = new __EQ_OP_IN_AM_2009__initialized(this);

            // The __EQ_OP_AM_2009_ instance is created against the grandparent __EQ_OP_ reached
            // through __EQ_OP_IN_AM_.__EQ_OP_IN_. The 2009 variant's constructor does this, while
            // the 2008 variant's does not.
            _EQ_OP_AM_2009_ = new __EQ_OP_AM_2009_(__EQ_OP_IN_AM_.__EQ_OP_IN_.__EQ_OP_);
        }

        public static void Build(_MasterAgreementSelectingTail_ _mast_) { __EQ_OP_IN_AM_.Build(_mast_); new __EQ_OP_IN_AM_2009_(_mast_.___._EQ_._OP_._IN_._AM_); }

        #region Delete
        public override void Delete()
        {
            // The child property is deleted first, while this instance and its parent links are
            // still set.
            initialized.Delete(); initialized = null;
            TypedExtension = null;
            _MasterAgreementSelectingTail_ _mast_ = __EQ_OP_IN_AM_.__EQ_AM_OP_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;
            __EQ_OP_IN_AM_._2009_ = null; __EQ_OP_IN_AM_ = null;
            base.Delete(); _mast_.___._EQ_._AM_._OP_._IN_.Delete();
        }
        #endregion
    }

    public class __EQ_OP_IN_AM_2009__initialized : TypedPropertyInstance_Boolean
    {
        public __EQ_OP_IN_AM_2009_ __EQ_OP_IN_AM_2009_;

        public __EQ_OP_IN_AM_2009__initialized(__EQ_OP_IN_AM_2009_ __eq_op_sh_eu_2009_)
            : base(__eq_op_sh_eu_2009_, __eq_op_sh_eu_2009_.TypedExtension.initialized)
        { __EQ_OP_IN_AM_2009_ = __eq_op_sh_eu_2009_; }

        #region Delete
        public override void Delete() { __EQ_OP_IN_AM_2009_ = null; base.Delete(); }
        #endregion

        #region Initialization
        /// <summary>
        /// Empty override: initialization does not change the flag, so it keeps whatever value the
        /// base or XML loading gives it.
        /// </summary>
        public override void InitializeValue() { }
        #endregion
    }

    public class __EQ_OP_IN_AM_DeltaCross : BaseSupplementExtensionOptional
    {
        public __EQ_OP_IN_AM __EQ_OP_IN_AM;

        /// <summary>
        /// The last base argument is the parent definition's DeltaCross member, shared with the
        /// DeltaCross supplement of __EQ_OP_IN.
        /// </summary>
        public __EQ_OP_IN_AM_DeltaCross(RuleSet dataStorage)
            : base(dataStorage, "EQ_OP_IN_AM_DeltaCross", dataStorage.__EQ_OP_IN_AM, "DeltaCross", dataStorage.__EQ_OP_IN_AM.DeltaCross)
        { __EQ_OP_IN_AM = dataStorage.__EQ_OP_IN_AM; __EQ_OP_IN_AM._DeltaCross = this; }
    }

    public class __EQ_OP_IN_AM_DeltaCross_ : TypedExtensionInstance
    {
        public __EQ_OP_IN_AM_ __EQ_OP_IN_AM_;
        public __EQ_OP_IN_AM_DeltaCross TypedExtension;

        /// <summary>
        /// Registers in the parent's _DeltaCross_ slot. Because this class has no static Build, the
        /// caller must create it against an existing parent.
        /// </summary>
        public __EQ_OP_IN_AM_DeltaCross_(__EQ_OP_IN_AM_ __eq_op_sh_am_)
            : base(__eq_op_sh_am_, __eq_op_sh_am_.RuleSet.__EQ_OP_IN_AM_DeltaCross)
        { __EQ_OP_IN_AM_ = __eq_op_sh_am_; __EQ_OP_IN_AM_._DeltaCross_ = this; TypedExtension = RuleSet.__EQ_OP_IN_AM_DeltaCross; }

        #region Delete
        /// <summary>
        /// Unlike the dated variants, this clears the parent's link but does not delete the parent
        /// instance.
        /// </summary>
        public override void Delete()
        {
            TypedExtension = null;
            __EQ_OP_IN_AM_._DeltaCross_ = null; __EQ_OP_IN_AM_ = null;
            base.Delete();
        }
        #endregion
    }
}
