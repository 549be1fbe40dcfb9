/*
 * Per-trade instance joining one __EQ_AM_ and one __EQ_VS_. Unlike __EQ_AEJ_VS_, it carries no
 * properties of its own. Both constructors link it both ways to its parents; the second one takes
 * the parents from _mas_.___._EQ_, which must already hold _AM_ and _VS_. Delete removes those
 * links before calling base.Delete.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken: _VS
    //

    public class __EQ_AM_VS_ : TypedExtensionInstance
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_AM_                             __EQ_AM;
        public __EQ_VS_                             __EQ_VS;
        public __EQ_AM_VS                           TypedExtension;

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_AM_                       _SH_;  // can be null
        public __EQ_VS_IN_AM_                _IN_; // can be null

        /// <summary>
        /// The base call reads __eq_AM.RuleSet, so __eq_AM cannot be null. __eq_op is the __EQ_VS_
        /// parent.
        /// </summary>
        public __EQ_AM_VS_( __EQ_AM_ __eq_AM, __EQ_VS_ __eq_op )
                                : base(__eq_AM, __eq_AM.RuleSet.__EQ_AM_VS)
        {
            __EQ_AM                         = __eq_AM;
            __EQ_AM._VS_                    = this;

            __EQ_VS                         = __eq_op;
            // The parent's _AM_ slot now points here. Delete clears it again.
            __EQ_VS._AM_                    = this;

            TypedExtension                  = RuleSet.__EQ_AM_VS;
        }

        //
        // Legacy conform
        //

        public              __EQ_AM_VS_( _MasterAgreementSelecting_ _mas_ ) : this( _mas_.___._EQ_._AM_, _mas_.___._EQ_._VS_ )
        {
        }

        //
        // Delete is the same as in a standard instance type definition.
        //

        public override void Delete()
        {
            TypedExtension                                  = null;

            // Each parent's slot is cleared before the field holding that parent is nulled,
            // because the slot can only be reached through the field.
            __EQ_VS._AM_                                    = null;
            __EQ_VS                                         = null;
            __EQ_AM._VS_                                    = null;
            __EQ_AM                                         = null;

            base.Delete();
        }
    }
}
