/*
 * Defines the extension that joins the OP, IN and AM branches of __EQ, together with its
 * per-document instance, a DeltaCross flag mirroring the one on __EQ_OP_IN_, and the 2004 and 2008
 * supplements below it. The definition registers under three parent definitions, each labelled
 * with the one code it lacks, and the instance likewise links itself to three pair instances.
 * Build creates the whole chain from `_mast_` downward, with each constructor reading the objects
 * made before it; Delete unlinks everything and then tears the chain down in reverse order. The
 * instance keeps the economical quantity equal to the number of options and, when DeltaCross is
 * set, creates or removes a DeltaCross sub-instance. The 2004 instance's Build and Delete wrap
 * those of this instance.
 */
#define EVENT_AT_EACH_PROPERTY

using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{
    #region EQ_OP_IN_AM

    public class __EQ_OP_IN_AM : MultiInheritingModeDocumentTypeExtension
    {
        #region Variables

        public __EQ_OP_IN __EQ_OP_IN;
        public __EQ_IN_AM __EQ_IN_AM;
        public __EQ_AM_OP __EQ_AM_OP;

        public Property_WithoutControl_Boolean DeltaCross;

        public __EQ_OP_IN_AM_DeltaCross _DeltaCross;

        public __EQ_OP_IN_AM_2004 _2004;
        public __EQ_OP_IN_AM_2008 _2008;
        public __EQ_OP_IN_AM_2009 _2009;
        #endregion

        /// <summary>
        /// Each identification pairs a two-code parent with the remaining code: "AM" under
        /// __EQ_OP_IN, "OP" under __EQ_IN_AM and "IN" under __EQ_AM_OP.
        /// </summary>
        public __EQ_OP_IN_AM(RuleSet dataStorage)
            :
            base(dataStorage, "EQ_OP_IN_AM", new[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_OP_IN, "AM"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN_AM, "OP"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM_OP, "IN"),
            })
        {
            #region Affectations

            __EQ_OP_IN = dataStorage.__EQ_OP_IN;
            __EQ_OP_IN._AM = this;

            __EQ_IN_AM = dataStorage.__EQ_IN_AM;
            __EQ_IN_AM._OP = this;

            __EQ_AM_OP = dataStorage.__EQ_AM_OP;
            __EQ_AM_OP._IN = this;

            #endregion

            #region Properties Instanciations

            #region Property_WithoutControl_Boolean

            DeltaCross = new Property_WithoutControl_Boolean(
                this,
                "DeltaCross",
                null,
                IsValuePropagatedToTradeSetLegs.False
            );

            #endregion

            #endregion
        }
    }

    public class __EQ_OP_IN_AM_ : TypedExtensionInstance
    {
        #region Variables

        public __EQ_OP_IN_ __EQ_OP_IN_;
        public __EQ_IN_AM_ __EQ_IN_AM_;
        public __EQ_AM_OP_ __EQ_AM_OP_;

        public __EQ_OP_IN_AM TypedExtension;

        public __EQ_OP_IN_AM__DeltaCross DeltaCross;

        public __EQ_OP_IN_AM_DeltaCross_ _DeltaCross_;

        public __EQ_OP_IN_AM_2004_ _2004_;
        public __EQ_OP_IN_AM_2008_ _2008_;
        public __EQ_OP_IN_AM_2009_ _2009_;
        public __EQ_OP__NumberOfOptions NumberOfOptions;
        #endregion

        /// <summary>
        /// Only the first parent's RuleSet is handed to the base class.
        /// </summary>
        public __EQ_OP_IN_AM_(
            __EQ_OP_IN_ __eq_op_sh, __EQ_IN_AM_ __eq_sh_am, __EQ_AM_OP_ __eq_am_op
        ) : base(
            __eq_op_sh, __eq_op_sh.RuleSet.__EQ_OP_IN_AM
        )
        {
            #region Affectations

            __EQ_OP_IN_ = __eq_op_sh;
            __EQ_OP_IN_._AM_ = this;

            __EQ_IN_AM_ = __eq_sh_am;
            __EQ_IN_AM_._OP_ = this;

            __EQ_AM_OP_ = __eq_am_op;
            __EQ_AM_OP_._IN_ = this;

            TypedExtension = RuleSet.__EQ_OP_IN_AM;

            #endregion

            #region Properties Instanciations

            #region __I_O_N_AM__DeltaCross

            DeltaCross = new __EQ_OP_IN_AM__DeltaCross(this);

            #endregion
            #endregion

            #region Events Enables

            // From here on, EconomicalQuantity follows NumberOfOptions; the handler copies the
            // value unchanged on every change.
            NumberOfOptions = __EQ_OP_IN_.__EQ_OP_.NumberOfOptions;
            NumberOfOptions.ValueChangedEvent += NumberOfOptions_ValueChangedEvent;

            #endregion

            #region Crossed Affectations

            // Must come after DeltaCross is created above. If DeltaCross is already true, the
            // sub-instance is created here unless one already exists.
            if (DeltaCross.ValueBoolean && _DeltaCross_ == null)
                DeltaCross.SetTypedVariables();

            #endregion
        }

        private void NumberOfOptions_ValueChangedEvent()
        {
            __EQ_OP_IN_.__EQ_OP_.EconomicalQuantity.Value = NumberOfOptions.Value;
        }

        #region Static

        /// <summary>
        /// Builds one object for each single code, then each pair, then the triple. Each
        /// constructor reads back, through `_mast_`, the objects made by the lines above it, so
        /// this order cannot change.
        /// </summary>
        public static void Build(

            _MasterAgreementSelectingTail_ _mast_
        )
        {
            new ___(_mast_);

            new __EQ_(_mast_.___);

            new __EQ_OP_(_mast_.___._EQ_);
            new __EQ_IN_(_mast_.___._EQ_);
            new __EQ_AM_(_mast_.___._EQ_);

            new __EQ_OP_IN_(_mast_.___._EQ_._OP_, _mast_.___._EQ_._IN_);
            new __EQ_IN_AM_(_mast_.___._EQ_._IN_, _mast_.___._EQ_._AM_);
            new __EQ_AM_OP_(_mast_.___._EQ_._AM_, _mast_.___._EQ_._OP_);

            new __EQ_OP_IN_AM_(
                _mast_.___._EQ_._OP_._IN_, _mast_.___._EQ_._IN_._AM_, _mast_.___._EQ_._AM_._OP_);

        }

        #endregion

        #region ExtensionInstance

        public override void Delete()
        {
            // Read before the links are cleared, because the path goes through __EQ_AM_OP_, which
            // is set to null below.
            var _mast_ = __EQ_AM_OP_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

            #region Crossed Saves

            // Removes the DeltaCross sub-instance while DeltaCross and the links are still in
            // place.
            if (DeltaCross.ValueBoolean && _DeltaCross_ != null)
                DeltaCross.ResetTypedVariables(null);
            #endregion

            #region CollectionInstances

            #region __I_O_N_AM__DeltaCross

            DeltaCross.Delete();
            DeltaCross = null;

            #endregion

            #endregion

            #region Affectations

            __EQ_AM_OP_._IN_ = null;
            __EQ_AM_OP_ = null;

            __EQ_IN_AM_._OP_ = null;
            __EQ_IN_AM_ = null;

            __EQ_OP_IN_._AM_ = null;
            __EQ_OP_IN_ = null;

            TypedExtension = null;

            #endregion

            // After the base class is done, the pair instances, then the single ones, then `_EQ_`
            // and `___` are deleted, in the reverse of Build's order.
            base.Delete();

            _mast_.___._EQ_._AM_._OP_.Delete();
            _mast_.___._EQ_._IN_._AM_.Delete();
            _mast_.___._EQ_._OP_._IN_.Delete();

            _mast_.___._EQ_._AM_.Delete();
            _mast_.___._EQ_._IN_.Delete();
            _mast_.___._EQ_._OP_.Delete();
            _mast_.___._EQ_.Delete();
            _mast_.___.Delete();
        }
        #endregion
    }

    /// <summary>
    /// Follows the DeltaCross property of __EQ_OP_IN_: each change there is copied into this value.
    /// </summary>
    public class __EQ_OP_IN_AM__DeltaCross : TypedPropertyInstance_Boolean
    {
        #region Variables

        public __EQ_OP_IN_AM_ __EQ_OP_IN_AM_;
        private __EQ_OP_IN__DeltaCross
            __eq_op_sh_deltaCross;

        #endregion

        public __EQ_OP_IN_AM__DeltaCross(
            __EQ_OP_IN_AM_ __eq_op_sh_am_
        ) : base(
            __eq_op_sh_am_, __eq_op_sh_am_.TypedExtension.DeltaCross
        )
        {
            #region Affectations

            __EQ_OP_IN_AM_ = __eq_op_sh_am_;

            __eq_op_sh_deltaCross =
                __EQ_OP_IN_AM_.__EQ_OP_IN_.DeltaCross;

            // The source property keeps a reference to this object through the event until Delete
            // removes the handler.
            __eq_op_sh_deltaCross.ValueChangedEvent +=
                __eq_op_sh_deltaCross_ValueChangedEvent;

            #endregion
        }


        #region ExtensionInstance

        public override void Delete()
        {
            __eq_op_sh_deltaCross.ValueChangedEvent
            -= __eq_op_sh_deltaCross_ValueChangedEvent;
            __eq_op_sh_deltaCross = null;

            __EQ_OP_IN_AM_ = null;

            base.Delete();
        }

        #endregion

        #region Events

        private void __eq_op_sh_deltaCross_ValueChangedEvent()
        {
            ValueBoolean = __eq_op_sh_deltaCross.ValueBoolean;
        }

        /// <summary>
        /// The argument is ignored; the sub-instance is reached through the parent's `_DeltaCross_`
        /// field and deleted.
        /// </summary>
        public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
        {
            __EQ_OP_IN_AM_._DeltaCross_.Delete();
        }

        public override void SetTypedVariables()
        {
            // The result is not stored here; the parent's checks and ResetTypedVariables find it
            // only through `__EQ_OP_IN_AM_._DeltaCross_`.
            new __EQ_OP_IN_AM_DeltaCross_(__EQ_OP_IN_AM_);
        }
        #endregion
    }
    #endregion

    #region EQ_OP_IN_AM_2004
    public class __EQ_OP_IN_AM_2004 : MonoInheritingModeDocumentTypeExtension
    {
        #region Variables

        public __EQ_OP_IN_AM __EQ_OP_IN_AM;
        public Property_WithoutControl_Boolean initialized;
        #endregion

        /// <summary>
        /// Attached to __EQ_OP_IN_AM under the code "2004", with a single `initialized` flag that
        /// has no control.
        /// </summary>
        public __EQ_OP_IN_AM_2004(RuleSet dataStorage)
            :
            base(dataStorage, "EQ_OP_IN_AM_2004",
                dataStorage.__EQ_OP_IN_AM, "2004")
        {
            #region Affectations

            __EQ_OP_IN_AM = dataStorage.__EQ_OP_IN_AM;
            __EQ_OP_IN_AM._2004 = this;
            #endregion

            #region Properties Instanciations

            #region Property_WithoutControl_Boolean
            initialized = new Property_WithoutControl_Boolean(
                this,
                "initialized",
                null,
                IsValuePropagatedToTradeSetLegs.False
            );

            #endregion
            #endregion
        }

    }

    public class __EQ_OP_IN_AM_2004_ : TypedExtensionInstance
    {
        #region Variables

        public __EQ_OP_IN_AM_ __EQ_OP_IN_AM_;
        public __EQ_OP_IN_AM_2004 TypedExtension;
        public __EQ_OP_IN_AM_2004__initialized initialized;
        #endregion

        public __EQ_OP_IN_AM_2004_(
            __EQ_OP_IN_AM_ __eq_op_sh_eu_
        ) : base(
            __eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_OP_IN_AM_2004
        )
        {
            #region Affectations

            __EQ_OP_IN_AM_ = __eq_op_sh_eu_;
            __EQ_OP_IN_AM_._2004_ = this;

            TypedExtension = RuleSet.__EQ_OP_IN_AM_2004;

            #endregion

            #region Properties Instanciations

            #region __EQ_OP_IN_AM_2004__initialized
            initialized = new __EQ_OP_IN_AM_2004__initialized(this);
            #endregion
            #endregion
        }

        #region Static

        /// <summary>
        /// Builds the full chain through __EQ_OP_IN_AM_.Build, then attaches this instance to the
        /// triple instance that call produced.
        /// </summary>
        public static void Build(

            _MasterAgreementSelectingTail_ _mast_
        )
        {
            __EQ_OP_IN_AM_.Build(_mast_);

            new __EQ_OP_IN_AM_2004_(_mast_.___._EQ_._OP_._IN_._AM_);
        }

        #endregion

        #region ExtensionInstance

        public override void Delete()
        {
            initialized.Delete();
            initialized = null;

            TypedExtension = null;

            // Read while `__EQ_OP_IN_AM_` is still set, since the path starts from it.
            var _mast_ = __EQ_OP_IN_AM_.__EQ_AM_OP_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

            __EQ_OP_IN_AM_._2004_ = null;
            __EQ_OP_IN_AM_ = null;

            base.Delete();

            // Deletes the object in the `_IN_` slot that the __EQ_OP_IN_AM_ constructor fills on
            // its __EQ_AM_OP_ parent; that Delete removes the rest of the chain, so deleting a
            // 2004 instance removes everything its Build created.
            _mast_.___._EQ_._AM_._OP_._IN_.Delete();
        }
        #endregion
    }

    public class __EQ_OP_IN_AM_2004__initialized : TypedPropertyInstance_Boolean
    {
        public __EQ_OP_IN_AM_2004_ __EQ_OP_IN_AM_2004_;
        public __EQ_OP_IN_AM_2004__initialized(
            __EQ_OP_IN_AM_2004_ __eq_op_sh_eu_2004_
        ) : base(
            __eq_op_sh_eu_2004_, __eq_op_sh_eu_2004_.TypedExtension.initialized
        )
        {
            #region Affectations

            __EQ_OP_IN_AM_2004_ = __eq_op_sh_eu_2004_;
            #endregion
        }


        #region ExtensionInstance

        public override void Delete()
        {
            __EQ_OP_IN_AM_2004_ = null;
            base.Delete();
        }

        #endregion

        #region Events

        /// <summary>
        /// Left empty, so this class assigns no starting value to `initialized`.
        /// </summary>
        public override void InitializeValue()
        {
        }
        #endregion
    }
    #endregion

    #region EQ_OP_IN_AM_2008
    /// <summary>
    /// Unlike 2004, this supplement adds no properties; it only registers under the code "2008" and
    /// links back to __EQ_OP_IN_AM.
    /// </summary>
    public class __EQ_OP_IN_AM_2008 : MonoInheritingModeDocumentTypeExtension
    {
        #region Variables

        public __EQ_OP_IN_AM __EQ_OP_IN_AM;
        #endregion

        public __EQ_OP_IN_AM_2008(RuleSet dataStorage)
            :
            base(dataStorage, "EQ_OP_IN_AM_2008",
                dataStorage.__EQ_OP_IN_AM, "2008")
        {
            #region Affectations

            __EQ_OP_IN_AM = dataStorage.__EQ_OP_IN_AM;
            __EQ_OP_IN_AM._2008 = this;
            #endregion
        }
    }
    #endregion
}
