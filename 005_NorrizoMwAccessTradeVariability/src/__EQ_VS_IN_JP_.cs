/*
 * Per-trade instance at the bottom of the __EQ_VS, __EQ_IN and __EQ_JP combination. Build
 * assembles every level for one _MasterAgreementSelectingTail_, from ___ and _EQ_ through the
 * three parents and the three pairwise instances down to this one. Delete detaches this instance
 * first and then removes the rest of the chain in reverse order.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken: _JP
    //

    public class __EQ_VS_IN_JP_ : TypedExtensionInstance
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_VS_IN_                          __EQ_VS_IN_;
        public __EQ_IN_JP_                          __EQ_IN_JP_;
        public __EQ_JP_VS_                          __EQ_JP_VS_;
        public __EQ_VS_IN_JP                        TypedExtension;

        public __EQ_VS_IN_JP_2006_                  _2006_;  // can be null

        public __EQ_VS_IN_JP_( __EQ_VS_IN_ __eq_op_sh, __EQ_IN_JP_ __eq_sh_JP, __EQ_JP_VS_ __eq_JP_op )
                                : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_VS_IN_JP)
        {
            __EQ_VS_IN_             = __eq_op_sh;
            __EQ_VS_IN_._JP_        = this;

            __EQ_IN_JP_             = __eq_sh_JP;
            __EQ_IN_JP_._VS_        = this;

            __EQ_JP_VS_             = __eq_JP_op;
            __EQ_JP_VS_._IN_        = this;

            TypedExtension = RuleSet.__EQ_VS_IN_JP;
        }

        /// <summary>
        /// The new objects are not stored here; each later line reaches earlier ones through slots
        /// that the constructors filled on their parents, as __EQ_JP_VS_ fills __EQ_JP._VS_. The
        /// order here is therefore required.
        /// </summary>
        public static        void          Build( _MasterAgreementSelectingTail_ _mast_ )
        {
            new ___( _mast_ );
            new __EQ_( _mast_.___ );
            new __EQ_VS_( _mast_.___._EQ_ );
            new __EQ_IN_( _mast_.___._EQ_ );
            new __EQ_JP_( _mast_.___._EQ_ );

            //
            // create the doublyInheriting extension instance 
            //

            new __EQ_VS_IN_( _mast_.___._EQ_._VS_, _mast_.___._EQ_._IN_ );
            new __EQ_IN_JP_( _mast_.___._EQ_._IN_, _mast_.___._EQ_._JP_ );
            new __EQ_JP_VS_( _mast_.___._EQ_._JP_, _mast_.___._EQ_._VS_ );

            // The three arguments are the pairwise instances built just above, each read back from
            // the parent slot it set.
            new __EQ_VS_IN_JP_( _mast_.___._EQ_._VS_._IN_, _mast_.___._EQ_._IN_._JP_, _mast_.___._EQ_._JP_._VS_ );  
        }

        //
        // Delete is the same as in a standard instance type definition.
        //

        public override void Delete()
        {
            // The tail must be read before __EQ_JP_VS_ is nulled below, because that link is the
            // only route to it.
            _MasterAgreementSelectingTail_ _mast_ = __EQ_JP_VS_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;

            __EQ_JP_VS_._IN_ = null;
            __EQ_JP_VS_ = null;
            __EQ_IN_JP_._VS_ = null;
            __EQ_IN_JP_ = null;
            __EQ_VS_IN_._JP_ = null;
            __EQ_VS_IN_ = null;

            TypedExtension                                          = null;

            base.Delete();

            // delete in the order of things not defined generally

            _mast_.___._EQ_._JP_._VS_.Delete();

            // These pairwise deletes, like the __EQ_JP_VS_ delete above, run before the parents
            // are deleted, because they clear slots inside those parents; __EQ_JP_VS_.Delete, for
            // example, resets __EQ_JP._VS_ and __EQ_VS._JP_.
            _mast_.___._EQ_._IN_._JP_.Delete();     
            _mast_.___._EQ_._VS_._IN_.Delete();

            // The parents go in the reverse of the order Build created them, followed by _EQ_ and
            // then ___.
            _mast_.___._EQ_._JP_.Delete();                  // parent of multiinheriting
            _mast_.___._EQ_._IN_.Delete();                  // parent of multiinheriting
            _mast_.___._EQ_._VS_.Delete();                  // parent of multiinheriting

            _mast_.___._EQ_.Delete();
            _mast_.___.Delete();
        }
    }
}
