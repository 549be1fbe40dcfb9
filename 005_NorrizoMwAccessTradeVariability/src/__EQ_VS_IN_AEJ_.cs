/*
 * Per-trade instance at the bottom of the __EQ_VS, __EQ_IN and __EQ_AEJ combination. Build creates
 * the whole chain for one _MasterAgreementSelectingTail_: ___ and _EQ_, then the three parents,
 * then the three pairwise instances, and finally this instance. Delete tears down the same chain
 * in reverse, starting with this instance.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken: _AEJ
    //

    public class __EQ_VS_IN_AEJ_ : TypedExtensionInstance
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_VS_IN_                          __EQ_VS_IN_;
        public __EQ_IN_AEJ_                         __EQ_IN_AEJ_;
        public __EQ_AEJ_VS_                         __EQ_AEJ_VS_;
        public __EQ_VS_IN_AEJ                       TypedExtension;

        public __EQ_VS_IN_AEJ_2007_                 _2007_;  // can be null

        public __EQ_VS_IN_AEJ_( __EQ_VS_IN_ __eq_op_sh, __EQ_IN_AEJ_ __eq_sh_AEJ, __EQ_AEJ_VS_ __eq_AEJ_op )
                                : base(__eq_op_sh, __eq_op_sh.RuleSet.__EQ_VS_IN_AEJ)
        {
            __EQ_VS_IN_             = __eq_op_sh;
            __EQ_VS_IN_._AEJ_       = this;

            __EQ_IN_AEJ_            = __eq_sh_AEJ;
            __EQ_IN_AEJ_._VS_       = this;

            __EQ_AEJ_VS_            = __eq_AEJ_op;
            __EQ_AEJ_VS_._IN_       = this;

            TypedExtension = RuleSet.__EQ_VS_IN_AEJ;
        }

        /// <summary>
        /// Each result of new is discarded; later steps find earlier objects only through the slots
        /// the constructors set on their parents, as __EQ_AEJ_VS_ does with __EQ_AEJ._VS_. The
        /// creation order therefore cannot change.
        /// </summary>
        public static        void          Build( _MasterAgreementSelectingTail_ _mast_ )
        {
            new ___( _mast_ );
            new __EQ_( _mast_.___ );
            new __EQ_VS_( _mast_.___._EQ_ );
            new __EQ_IN_( _mast_.___._EQ_ );
            new __EQ_AEJ_( _mast_.___._EQ_ );

            //
            // create the doublyInheriting extension instance 
            //

            new __EQ_VS_IN_( _mast_.___._EQ_._VS_, _mast_.___._EQ_._IN_ );
            new __EQ_IN_AEJ_( _mast_.___._EQ_._IN_, _mast_.___._EQ_._AEJ_ );
            new __EQ_AEJ_VS_( _mast_.___._EQ_._AEJ_, _mast_.___._EQ_._VS_ );

            // Each argument is one of the pairwise instances created just above, reached through
            // the parent slot it filled.
            new __EQ_VS_IN_AEJ_( _mast_.___._EQ_._VS_._IN_, _mast_.___._EQ_._IN_._AEJ_, _mast_.___._EQ_._AEJ_._VS_ );  
        }

        //
        // Delete is the same as in a standard instance type definition.
        //

        public override void Delete()
        {
            // The tail is captured while __EQ_AEJ_VS_ is still set; once the links below are
            // cleared, there is no path back to it.
            _MasterAgreementSelectingTail_ _mast_ = __EQ_AEJ_VS_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;

            __EQ_AEJ_VS_._IN_ = null;
            __EQ_AEJ_VS_ = null;
            __EQ_IN_AEJ_._VS_ = null;
            __EQ_IN_AEJ_ = null;
            __EQ_VS_IN_._AEJ_ = null;
            __EQ_VS_IN_ = null;

            TypedExtension                                          = null;

            base.Delete();

            // delete in the order of things not defined generally

            _mast_.___._EQ_._AEJ_._VS_.Delete();

            // Together with the __EQ_AEJ_VS_ delete above, these pairwise instances go before the
            // parents. Their Delete writes into the parents; for example, __EQ_AEJ_VS_.Delete
            // clears __EQ_AEJ._VS_ and __EQ_VS._AEJ_.
            _mast_.___._EQ_._IN_._AEJ_.Delete();     
            _mast_.___._EQ_._VS_._IN_.Delete();

            // The parents are deleted in the reverse of their creation order in Build, followed by
            // _EQ_ and finally ___.
            _mast_.___._EQ_._AEJ_.Delete();                 // parent of multiinheriting
            _mast_.___._EQ_._IN_.Delete();                  // parent of multiinheriting
            _mast_.___._EQ_._VS_.Delete();                  // parent of multiinheriting

            _mast_.___._EQ_.Delete();
            _mast_.___.Delete();
        }
    }
}
