/*
 * Per-trade instance joining __EQ_VS_ and __EQ_SH_. It owns the level type selector and an
 * _Underlyer_ instance exposed through IContributor__of__Underlyer_. It builds the typed
 * level-type branch for the selected value at construction and removes that branch in Delete. It
 * also decides which regional child, if any, supplies the all-dividends contributor.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken:   _SH
    //

    public class __EQ_VS_SH_ : TypedExtensionInstance, IContributor__of__Underlyer_
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_VS_                             __EQ_VS_;
        public __EQ_SH_                             __EQ_SH;
        public __EQ_VS_SH                           TypedExtension;

        public __EQ_VS_SH__LevelType_GuiOnly        LevelType_GuiOnly;

        private _Underlyer_                                     _underlyer_;

        /// <summary>
        /// Plain storage for the IContributor__of__Underlyer_ member. It is set in the constructor
        /// and deleted and nulled in Delete.
        /// </summary>
        public _Underlyer_                                      _Underlyer_
        {
            get
            {
                return _underlyer_;
            }
            set
            {
                _underlyer_ = value;
            }
        }

        /// <summary>
        /// The first non-null regional child, checked in the order _AEJ_, _AM_, _EU_, _JP_, decides
        /// the result even when it has nothing to give. Example: with _AEJ_ set and its _2007_
        /// null, the result is null and _AM_ is never checked; with _AEJ_ and _AM_ null and _EU_
        /// holding only _2007_, the result is _EU_._2007_.
        /// </summary>
        public I__Contributor__of__EQ_VS_SH_AllDividends_ __Contributor__of__EQ_VS_SH_AllDividends_
        {
            get
            {
                if (_AEJ_ != null)
                {
                    if (_AEJ_._2007_ != null)
                        return _AEJ_._2007_;
                    else
                        return null;
                }

                if (_AM_ != null)
                {
                    if (_AM_._2007_ != null)
                        return _AM_._2007_;
                    else
                        return null;
                }

                // For _EU_, _2005_ takes precedence over _2007_ when both are set.
                if (_EU_ != null)
                {
                    if (_EU_._2005_ != null)
                        return _EU_._2005_;
                    else if (_EU_._2007_ != null)
                        return _EU_._2007_;
                    else
                        return null;
                }

                // A _JP_ child never supplies a contributor, and with no regional child the result
                // is also null.
                if (_JP_ != null)
                {
                    return null;
                }

                return null;
            }
        }

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_AEJ_                      _AEJ_;          // can be null
        public __EQ_VS_SH_AM_                       _AM_;           // can be null
        public __EQ_VS_SH_EU_                       _EU_;           // can be null
        public __EQ_VS_SH_JP_                _JP_;// can be null
        public __EQ_VS_SH_LevelType_                _LevelType_;    // can be null
        public __EQ_VS_SH_AllDividends_          _AllDividends_;


        public __EQ_VS_SH_( __EQ_VS_ __eq_op, __EQ_SH_ __eq_sh)
                                : base(__eq_op, __eq_op.RuleSet.__EQ_VS_SH)
        {
            __EQ_VS_                        = __eq_op;
            __EQ_VS_._SH_                   = this;

            __EQ_SH                         = __eq_sh;
            // The __EQ_SH_ parent keeps this instance in its _VS field, and Delete clears that
            // same field.
            __EQ_SH._VS                     = this;

            // TypedExtension must be set before the selector is created, because the selector's
            // constructor reads TypedExtension.LevelType_GuiOnly.
            TypedExtension                  = RuleSet.__EQ_VS_SH;
            LevelType_GuiOnly               = new __EQ_VS_SH__LevelType_GuiOnly( this );
            _Underlyer_                     = new _Underlyer_( this );

            // Builds the ClosingLevel or InitialLevel branch for the current value. The
            // _LevelType_ check prevents building the branch twice.
            if (LevelType_GuiOnly.Value != null && _LevelType_ == null)
            {
                LevelType_GuiOnly.SetTypedVariables();
            }
        }

        //
        // Delete is the same as in a standard instance.
        //

        public override void Delete()
        {
            // The branch is reset with the current value while the selector and its link back to
            // this instance still exist. The selector's Delete clears that link.
            if (LevelType_GuiOnly.Value != null && _LevelType_ != null)
            {
                LevelType_GuiOnly.ResetTypedVariables( LevelType_GuiOnly.Value );
            }

            _Underlyer_.Delete();
            _Underlyer_                                     = null;

            LevelType_GuiOnly.Delete();
            LevelType_GuiOnly                               = null;

            TypedExtension                                  = null;

            // Each parent-side slot is cleared while the field still refers to that parent, before
            // the field itself is nulled.
            __EQ_SH._VS                                     = null;
            __EQ_SH                                         = null;
            __EQ_VS_._SH_                                   = null;
            __EQ_VS_                                        = null;

            base.Delete();
        }
    }
}
