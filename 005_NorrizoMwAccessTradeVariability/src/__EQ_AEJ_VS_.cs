/*
 * Per-trade instance of the __EQ_AEJ_VS pairing. It links itself both ways to its __EQ_AEJ_ and
 * __EQ_VS_ parents, owns the FxFeature and WithFxRateEntry property instances, and builds the
 * typed child for each flag that is already set at construction. Delete undoes these steps in
 * reverse order: first the typed children, then the property instances, and finally the parent
 * links.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken:   _VS
    //

    public class __EQ_AEJ_VS_ : TypedExtensionInstance
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_AEJ_                            __EQ_AEJ;
        public __EQ_VS_                             __EQ_VS;
        public __EQ_AEJ_VS                          TypedExtension;

        public __EQ_AEJ_VS__FxFeature               FxFeature;
        public __EQ_AEJ_VS__WithFxRateEntry         WithFxRateEntry;

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_AEJ_                      _SH_; // can be null
        public __EQ_VS_IN_AEJ_               _IN_; // can be null
        public __EQ_AEJ_VS_FxFeature_               _FxFeature_;// can be null
        public __EQ_AEJ_VS_WithFxRateEntry_         _WithFxRateEntry_;// can be null

        //
        // Other public attribute fields:
        //
        public string                               UnderlyingCurrencyCode;

        /// <summary>
        /// __eq_op is the __EQ_VS_ parent. Both parents are written back to point at this instance,
        /// and __EQ_VS_IN_AEJ_.Build relies on that when it reads _EQ_._AEJ_._VS_.
        /// </summary>
        public __EQ_AEJ_VS_( __EQ_AEJ_ __eq_AEJ, __EQ_VS_ __eq_op )
                                : base(__eq_AEJ, __eq_AEJ.RuleSet.__EQ_AEJ_VS)
        {
            __EQ_AEJ                        = __eq_AEJ;
            __EQ_AEJ._VS_                   = this;

            __EQ_VS                         = __eq_op;
            __EQ_VS._AEJ_                   = this;

            // TypedExtension must be set before the two property instances are created, because
            // their constructors read TypedExtension.FxFeature and TypedExtension.WithFxRateEntry.
            TypedExtension                  = RuleSet.__EQ_AEJ_VS;
            FxFeature                       = new __EQ_AEJ_VS__FxFeature( this );
            WithFxRateEntry                 = new __EQ_AEJ_VS__WithFxRateEntry( this );

            // This value is read from the document's _EQ_ instance, so that instance must already
            // exist when this constructor runs.
            UnderlyingCurrencyCode          = DocumentTypeInstance._MasterAgreementSelecting_._EQ_.CurrencyCode.Value;

            // A flag that is already set gets its typed child built now. The null check keeps a
            // second child from being created when one is already attached.
            if (FxFeature.ValueBoolean && _FxFeature_ == null)
            {
                FxFeature.SetTypedVariables();
            }

            if (WithFxRateEntry.ValueBoolean && _WithFxRateEntry_ == null)
            {
                WithFxRateEntry.SetTypedVariables();
            }
        }

        //
        // Delete is the same as in a standard typeDefinition instance.
        //

        public override void Delete()
        {
            // Typed children are removed first, while the property instances and their
            // __EQ_AEJ_VS_ link, which ResetTypedVariables uses, still exist. Neither override
            // reads the null argument.
            if (_WithFxRateEntry_ != null) WithFxRateEntry.ResetTypedVariables(null);
            if (_FxFeature_ != null) FxFeature.ResetTypedVariables(null);

            WithFxRateEntry.Delete();
            WithFxRateEntry                = null;

            FxFeature.Delete();
            FxFeature                      = null;

            TypedExtension                 = null;

            // Each parent-side slot is cleared while the field still holds that parent, and before
            // base.Delete runs.
            __EQ_VS._AEJ_                  = null;
            __EQ_VS                        = null;
            __EQ_AEJ._VS_                  = null;
            __EQ_AEJ                       = null;

            base.Delete();
        }
    }
}
