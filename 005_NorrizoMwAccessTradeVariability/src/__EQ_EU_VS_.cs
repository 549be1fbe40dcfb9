/*
 * Per-trade instance joining one __EQ_EU_ and one __EQ_VS_, with no properties of its own. Each
 * constructor writes the instance into its parents' _VS_ and _EU_ slots; the second constructor
 * finds both parents under _mas_.___._EQ_, which must already contain them. Delete clears those
 * slots and then hands over to base.Delete.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken: _VS
    //

    public class __EQ_EU_VS_ : TypedExtensionInstance
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_EU_                             __EQ_EU;
        public __EQ_VS_                             __EQ_VS;
        public __EQ_EU_VS                           TypedExtension;

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_EU_                       _SH_;    // can be null
        public __EQ_VS_IN_EU_                _IN_; // can be null

        /// <summary>
        /// Because the base call dereferences __eq_eu.RuleSet, __eq_eu must be non-null. __eq_op is
        /// the __EQ_VS_ parent.
        /// </summary>
        public __EQ_EU_VS_( __EQ_EU_ __eq_eu, __EQ_VS_ __eq_op )
                                : base(__eq_eu, __eq_eu.RuleSet.__EQ_EU_VS)
        {
            __EQ_EU                         = __eq_eu;
            __EQ_EU._VS_                    = this;

            __EQ_VS                         = __eq_op;
            // After this line, the __EQ_VS_ parent reaches this instance through _EU_.
            __EQ_VS._EU_                    = this;

            TypedExtension                  = RuleSet.__EQ_EU_VS;
        }

        //
        // Legacy conform
        //

        public              __EQ_EU_VS_( _MasterAgreementSelecting_ _mas_ ) : this( _mas_.___._EQ_._EU_, _mas_.___._EQ_._VS_ )
        {
        }

        //
        // Delete is the same as in a standard instance type definition.
        //

        public override void Delete()
        {
            TypedExtension                                  = null;

            // The order matters: the parent's slot must be cleared while __EQ_VS still holds the
            // parent, otherwise that slot becomes unreachable.
            __EQ_VS._EU_                                    = null;
            __EQ_VS                                         = null;
            __EQ_EU._VS_                                    = null;
            __EQ_EU                                         = null;

            base.Delete();
        }
    }
}
