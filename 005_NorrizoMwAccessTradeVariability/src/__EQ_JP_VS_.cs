/*
 * Per-trade instance joining one __EQ_JP_ and one __EQ_VS_, holding only the parent links and the
 * typed extension. Construction, either directly or from _mas_.___._EQ_'s _JP_ and _VS_, puts the
 * instance into both parents' slots. Delete takes it out of them before base.Delete.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken: _VS
    //

    public class __EQ_JP_VS_ : TypedExtensionInstance
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_JP_                             __EQ_JP;
        public __EQ_VS_                             __EQ_VS;
        public __EQ_JP_VS                           TypedExtension;

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_JP_                       _SH_;    // can be null
        public __EQ_VS_IN_JP_                _IN_; // can be null

        /// <summary>
        /// __eq_JP cannot be null, since the base call reads its RuleSet. __eq_op is the __EQ_VS_
        /// parent.
        /// </summary>
        public __EQ_JP_VS_( __EQ_JP_ __eq_JP, __EQ_VS_ __eq_op )
                                : base(__eq_JP, __eq_JP.RuleSet.__EQ_JP_VS)
        {
            __EQ_JP                         = __eq_JP;
            __EQ_JP._VS_                    = this;

            __EQ_VS                         = __eq_op;
            // From this point the __EQ_VS_ parent sees this instance in _JP_. Delete resets that
            // slot.
            __EQ_VS._JP_                    = this;

            TypedExtension                  = RuleSet.__EQ_JP_VS;
        }

        //
        // Legacy conform
        //

        public              __EQ_JP_VS_( _MasterAgreementSelecting_ _mas_ ) : this( _mas_.___._EQ_._JP_, _mas_.___._EQ_._VS_ )
        {
        }

        //
        // Delete is the same as in a standard instance type definition.
        //

        public override void Delete()
        {
            TypedExtension                                  = null;

            // The slot on the __EQ_VS_ side is cleared first, while the field still refers to that
            // parent; nulling the field first would leave the slot set.
            __EQ_VS._JP_                                    = null;
            __EQ_VS                                         = null;
            __EQ_JP._VS_                                    = null;
            __EQ_JP                                         = null;

            base.Delete();
        }
    }
}
