/*
 * Defines the AM, EMEA, EU and JP variants of the EQ_VO_SH combination in two parallel layers. The
 * first layer holds rule-set-level extension types (no trailing underscore), built once per
 * RuleSet and cross-linked with their parent extensions. The second holds per-document instance
 * types (trailing underscore), which mirror them and are cross-linked with their parent instances.
 * Each triple joins three pair extensions, and its static Build creates the whole chain of ___,
 * __EQ_, singles, pairs and triple on a _MasterAgreementSelectingTail_. The NONE types hang off a
 * triple and either carry an initialized flag or contribute to the shared AllDividends
 * information; deleting a triple or NONE instance unlinks both directions, then removes the chain
 * in reverse build order.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    #region TypedPropertyInstance classes
    

    #endregion

    #region Typed extension classes
    

    /// <summary>
    /// Boolean property instance owned by an __EQ_VO_SH_AEJ_NONE_ instance. The base constructor
    /// receives the owner and the owner's type-level initialized definition, so the owner's
    /// TypedExtension must already be assigned when this is created.
    /// </summary>
    public class __EQ_VO_SH_AEJ_NONE__initialized: TypedPropertyInstance_Boolean
    {
        #region Attributes
        public  __EQ_VO_SH_AEJ_NONE_ __EQ_VO_SH_AEJ_NONE_  ;
        #endregion
    
        #region Constructors
        public __EQ_VO_SH_AEJ_NONE__initialized(__EQ_VO_SH_AEJ_NONE_ __eq_op_sh_eu_none_ ) : base(__eq_op_sh_eu_none_ , __eq_op_sh_eu_none_.TypedExtension.initialized)
        {
            this.__EQ_VO_SH_AEJ_NONE_  = __eq_op_sh_eu_none_ ;
        }
        #endregion
    
        #region Public methods
        /// <summary>
        /// Drops the back-reference to the owner before the base removal, so a deleted property no
        /// longer keeps its owner reachable.
        /// </summary>
        public override void Delete()
        {
            __EQ_VO_SH_AEJ_NONE_  = null;
            base.Delete();
        }
        public override void InitializeValue()
        {
        }
        #endregion
    }
    /// <summary>
    /// Rule-set-level triple joining the VO_SH, SH_AM and AM_VO pair extensions. Each
    /// identification pairs a parent with the one label that parent lacks: VO_SH gets "AM", SH_AM
    /// gets "VO" and AM_VO gets "SH".
    /// </summary>
    public class __EQ_VO_SH_AM : MultiInheritingModeDocumentTypeExtension
    {
        #region Attributes
        public __EQ_VO_SH __EQ_VO_SH  ;
        public __EQ_SH_AM __EQ_SH_AM  ;
        public __EQ_AM_VO __EQ_AM_VO  ;
        /// <summary>
        /// Assigned by the __EQ_VO_SH_AM_NONE constructor, not here, so it stays null until that
        /// type is built on the same RuleSet.
        /// </summary>
        public __EQ_VO_SH_AM_NONE _NONE ;
        #endregion
        #region Constructors
        public __EQ_VO_SH_AM (RuleSet dataStorage) : base (dataStorage,"EQ_VO_SH_AM",new MultiInheritedDocumentTypeExtensionIdentification[] {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO_SH,"AM"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH_AM,"VO"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM_VO,"SH")
            })
        {
            // The three pair extensions must already be stored on the RuleSet. Each one is
            // dereferenced to write its back-link, so a null parent throws NullReferenceException
            // here. Each back-link field carries the same label that the identification array gave
            // that parent.
            __EQ_VO_SH=dataStorage.__EQ_VO_SH;
            __EQ_VO_SH._AM =this;
            __EQ_SH_AM=dataStorage.__EQ_SH_AM;
            __EQ_SH_AM._VO =this;
            __EQ_AM_VO=dataStorage.__EQ_AM_VO;
            __EQ_AM_VO._SH =this;

        }
        #endregion
    }
    /// <summary>
    /// Per-document triple instance that links the VO_SH, SH_AM and AM_VO pair instances, mirroring
    /// the rule-set-level __EQ_VO_SH_AM.
    /// </summary>
    public class __EQ_VO_SH_AM_ : TypedExtensionInstance
    {
        #region Attributes
    
        public __EQ_VO_SH_ __EQ_VO_SH_  ;
        public __EQ_SH_AM_ __EQ_SH_AM_  ;
        public __EQ_AM_VO_ __EQ_AM_VO_  ;
 
        public __EQ_VO_SH_AM TypedExtension;
         
        public __EQ_VO_SH_AM_NONE_ _NONE_;
        #endregion
    
        #region Constructors
        /// <summary>
        /// The base receives the VO_SH pair instance as parent and the rule-set triple as
        /// extension. __eq_op_sh must be non-null, because its RuleSet is read before the body
        /// runs.
        /// </summary>
        public __EQ_VO_SH_AM_ (__EQ_VO_SH_ __eq_op_sh,__EQ_SH_AM_ __eq_sh_am,__EQ_AM_VO_ __eq_am_op) : base ((TypedExtensionInstance)__eq_op_sh,(Extension) __eq_op_sh.RuleSet.__EQ_VO_SH_AM)
        {
            __EQ_VO_SH_ =__eq_op_sh;
            // Each pair instance gets a back-link named after the part it lacks. This is what lets
            // a path such as _mast_.___._EQ_._VO_._SH_._AM_ reach this triple later.
            __EQ_VO_SH_._AM_ =this;
            __EQ_SH_AM_ =__eq_sh_am;
            __EQ_SH_AM_._VO_ =this;
            __EQ_AM_VO_ =__eq_am_op;
            __EQ_AM_VO_._SH_ =this;
 
            TypedExtension = RuleSet.__EQ_VO_SH_AM;
         }
        /// <summary>
        /// Builds the instance chain on _mast_ from the bottom up. Each step reaches the objects
        /// made before it only through _mast_ fields, so it relies on those constructors attaching
        /// themselves there, and the order of the statements cannot change.
        /// </summary>
        public new static void Build (_MasterAgreementSelectingTail_ _mast_ )
        {     
            new ___(_mast_);
       
            new __EQ_(_mast_.___);
 
            new __EQ_VO_(_mast_.___._EQ_)  ;
            new __EQ_SH_(_mast_.___._EQ_)  ;
            new __EQ_AM_(_mast_.___._EQ_)  ;
 
            // Pairs take their singles in cyclic order: VO with SH, SH with AM, AM with VO. These
            // are exactly the links the triple constructor reads below as _VO_._SH_, _SH_._AM_ and
            // _AM_._VO_.
            new __EQ_VO_SH_(_mast_.___._EQ_._VO_,_mast_.___._EQ_._SH_)  ;
       
            new __EQ_SH_AM_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._AM_)  ;
       
            new __EQ_AM_VO_(_mast_.___._EQ_._AM_,_mast_.___._EQ_._VO_)  ;
     
            new __EQ_VO_SH_AM_(_mast_.___._EQ_._VO_._SH_,_mast_.___._EQ_._SH_._AM_,_mast_.___._EQ_._AM_._VO_)  ;
        }
        public override void Delete()
        {
    		// The tail is captured first by walking up from the AM_VO pair instance. That walk
    		// needs __EQ_AM_VO_, which the following lines set to null.
    		_MasterAgreementSelectingTail_ _mast_ = __EQ_AM_VO_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;
 
            // On each pair, the back-link is cleared before this object's own reference, since the
            // pair is reachable here only through the field being nulled.
            __EQ_AM_VO_._SH_ = null;
            __EQ_AM_VO_= null ;
            __EQ_SH_AM_._VO_= null;
            __EQ_SH_AM_= null;
            __EQ_VO_SH_._AM_ = null;
            __EQ_VO_SH_= null ;
            TypedExtension=null;
            // This triple is removed before the objects below it. Those are then deleted in exact
            // reverse of Build: the three pairs, the three singles, __EQ_, and finally ___.
            base.Delete();
            _mast_.___._EQ_._AM_._VO_.Delete();
            _mast_.___._EQ_._SH_._AM_.Delete();
            _mast_.___._EQ_._VO_._SH_.Delete();
            _mast_.___._EQ_._AM_.Delete();
            _mast_.___._EQ_._SH_.Delete();
            _mast_.___._EQ_._VO_.Delete();
            _mast_.___._EQ_.Delete();
            _mast_.___.Delete();
        }
        #endregion
    }
    /// <summary>
    /// Rule-set-level NONE variant whose single parent is the AM triple, registered under the label
    /// "NONE". It owns the type-level initialized flag definition.
    /// </summary>
    public class __EQ_VO_SH_AM_NONE : MonoInheritingModeDocumentTypeExtension
    {
        #region Attributes
        public  __EQ_VO_SH_AM __EQ_VO_SH_AM  ;
        public  Property_WithoutControl_Boolean initialized;
        #endregion
        #region Constructors
        public __EQ_VO_SH_AM_NONE (RuleSet dataStorage) : base (dataStorage,"EQ_VO_SH_AM_NONE",dataStorage.__EQ_VO_SH_AM,"NONE")
        {
            
            __EQ_VO_SH_AM=dataStorage.__EQ_VO_SH_AM;
            __EQ_VO_SH_AM._NONE =this;
  
            // The flag has no control and is created with IsValuePropagatedToTradeSetLegs.False.
            // Its per-document counterpart is created by __EQ_VO_SH_AM_NONE_.
            initialized= new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False); 
        #region ExtensionSubscribingContributorDeclaration
 
        #endregion
        }
        #endregion
    }
    public class __EQ_VO_SH_AM_NONE_ : TypedExtensionInstance
    {
        #region Attributes
 
         public __EQ_VO_SH_AM_ __EQ_VO_SH_AM_  ; 
        public __EQ_VO_SH_AM_NONE TypedExtension;
        public __EQ_VO_SH_AM_NONE__initialized initialized;
     
        
        #endregion
    
        #region Constructors
        /// <summary>
        /// The base receives the triple instance as parent, and the triple's RuleSet supplies the
        /// NONE extension.
        /// </summary>
        public __EQ_VO_SH_AM_NONE_ (__EQ_VO_SH_AM_ __eq_op_sh_eu_) : base ((TypedExtensionInstance)__eq_op_sh_eu_,(Extension) __eq_op_sh_eu_.RuleSet.__EQ_VO_SH_AM_NONE)
        {
            __EQ_VO_SH_AM_ =__eq_op_sh_eu_;
            __EQ_VO_SH_AM_._NONE_ =this;     
             TypedExtension = RuleSet.__EQ_VO_SH_AM_NONE;

          #region ExtensionSubscribingContributorDeclaration
			#endregion

            // Must follow the TypedExtension assignment, because the property constructor reads
            // TypedExtension.initialized from this object.
            initialized = new __EQ_VO_SH_AM_NONE__initialized(this);
        }
        /// <summary>
        /// Builds the full triple chain first, then attaches to the triple reached through the VO
        /// single, the VO_SH pair and that pair's _AM_ back-link.
        /// </summary>
        public new static void Build (_MasterAgreementSelectingTail_ _mast_ )
        {     
            __EQ_VO_SH_AM_.Build (_mast_);
            new __EQ_VO_SH_AM_NONE_ (_mast_.___._EQ_._VO_._SH_._AM_);
        }
        public override void Delete()
        {
            // The flag is removed first, while this instance is still fully linked.
            initialized.Delete() ;
            initialized = null ;
            TypedExtension=null;

   		 // The tail is reached through triple, AM_VO pair and AM single, so it must be captured
   		 // before __EQ_VO_SH_AM_ is nulled.
   		 _MasterAgreementSelectingTail_ _mast_ = __EQ_VO_SH_AM_.__EQ_AM_VO_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;
            __EQ_VO_SH_AM_._NONE_ = null;
            __EQ_VO_SH_AM_= null ;
            base.Delete();
            // Deletes the triple through the AM single, the AM_VO pair and its _SH_ back-link. The
            // triple's own Delete then cascades down to ___, so removing a NONE instance removes
            // the whole chain that Build created.
            _mast_.___._EQ_._AM_._VO_._SH_.Delete();
        }
        #endregion
    }
    /// <summary>
    /// Boolean property instance owned by __EQ_VO_SH_AM_NONE_. It is bound to that owner's
    /// type-level initialized definition.
    /// </summary>
    public class __EQ_VO_SH_AM_NONE__initialized: TypedPropertyInstance_Boolean
    {
        #region Attributes
        public  __EQ_VO_SH_AM_NONE_ __EQ_VO_SH_AM_NONE_  ;
        #endregion
    
        #region Constructors
        public __EQ_VO_SH_AM_NONE__initialized(__EQ_VO_SH_AM_NONE_ __eq_op_sh_eu_none_ ) : base(__eq_op_sh_eu_none_ , __eq_op_sh_eu_none_.TypedExtension.initialized)
        {
            this.__EQ_VO_SH_AM_NONE_  = __eq_op_sh_eu_none_ ;
        }
        #endregion
    
        #region Public methods
        public override void Delete()
        {
            // Clears the owner reference before the base removal. The owning NONE instance calls
            // this before it drops its own field.
            __EQ_VO_SH_AM_NONE_  = null;
            base.Delete();
        }
        /// <summary>
        /// Empty override, so no starting value is written by this class.
        /// </summary>
        public override void InitializeValue()
        {
        }
        #endregion
    }
    /// <summary>
    /// Rule-set-level triple for EMEA, wired like the AM triple: VO_SH is labelled "EMEA", SH_EMEA
    /// is labelled "VO", and EMEA_VO is labelled "SH".
    /// </summary>
    public class __EQ_VO_SH_EMEA : MultiInheritingModeDocumentTypeExtension
    {
        #region Attributes
        public __EQ_VO_SH __EQ_VO_SH  ;
        public __EQ_SH_EMEA __EQ_SH_EMEA  ;
        public __EQ_EMEA_VO __EQ_EMEA_VO  ;
        public __EQ_VO_SH_EMEA_NONE _NONE ;
        #endregion
        #region Constructors
        public __EQ_VO_SH_EMEA (RuleSet dataStorage) : base (dataStorage,"EQ_VO_SH_EMEA",new MultiInheritedDocumentTypeExtensionIdentification[] {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO_SH,"EMEA"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH_EMEA,"VO"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EMEA_VO,"SH")
            })
        {
            // All three pair extensions must be on the RuleSet before this runs, since each is
            // dereferenced to set its back-link.
            __EQ_VO_SH=dataStorage.__EQ_VO_SH;
            __EQ_VO_SH._EMEA =this;
            __EQ_SH_EMEA=dataStorage.__EQ_SH_EMEA;
            __EQ_SH_EMEA._VO =this;
            __EQ_EMEA_VO=dataStorage.__EQ_EMEA_VO;
            __EQ_EMEA_VO._SH =this;

        }
        #endregion
    }
    /// <summary>
    /// Per-document EMEA triple instance. It is linked to the VO_SH, SH_EMEA and EMEA_VO pair
    /// instances, each of which gets a back-link to it.
    /// </summary>
    public class __EQ_VO_SH_EMEA_ : TypedExtensionInstance
    {
        #region Attributes
    
        public __EQ_VO_SH_ __EQ_VO_SH_  ;
        public __EQ_SH_EMEA_ __EQ_SH_EMEA_  ;
        public __EQ_EMEA_VO_ __EQ_EMEA_VO_  ;
 
        public __EQ_VO_SH_EMEA TypedExtension;
         
        public __EQ_VO_SH_EMEA_NONE_ _NONE_;
        #endregion
    
        #region Constructors
        /// <summary>
        /// __eq_op_sh must be non-null: its RuleSet is read in the base call.
        /// </summary>
        public __EQ_VO_SH_EMEA_ (__EQ_VO_SH_ __eq_op_sh,__EQ_SH_EMEA_ __eq_sh_emea,__EQ_EMEA_VO_ __eq_emea_op) : base ((TypedExtensionInstance)__eq_op_sh,(Extension) __eq_op_sh.RuleSet.__EQ_VO_SH_EMEA)
        {
            __EQ_VO_SH_ =__eq_op_sh;
            __EQ_VO_SH_._EMEA_ =this;
            __EQ_SH_EMEA_ =__eq_sh_emea;
            __EQ_SH_EMEA_._VO_ =this;
            __EQ_EMEA_VO_ =__eq_emea_op;
            __EQ_EMEA_VO_._SH_ =this;
 
            TypedExtension = RuleSet.__EQ_VO_SH_EMEA;
         }
        /// <summary>
        /// Same build order as the AM triple, with EMEA as the third single. The pairs are VO with
        /// SH, SH with EMEA, and EMEA with VO.
        /// </summary>
        public new static void Build (_MasterAgreementSelectingTail_ _mast_ )
        {     
            new ___(_mast_);
       
            new __EQ_(_mast_.___);
 
            new __EQ_VO_(_mast_.___._EQ_)  ;
            new __EQ_SH_(_mast_.___._EQ_)  ;
            new __EQ_EMEA_(_mast_.___._EQ_)  ;
 
            new __EQ_VO_SH_(_mast_.___._EQ_._VO_,_mast_.___._EQ_._SH_)  ;
       
            new __EQ_SH_EMEA_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._EMEA_)  ;
       
            new __EQ_EMEA_VO_(_mast_.___._EQ_._EMEA_,_mast_.___._EQ_._VO_)  ;
     
            new __EQ_VO_SH_EMEA_(_mast_.___._EQ_._VO_._SH_,_mast_.___._EQ_._SH_._EMEA_,_mast_.___._EQ_._EMEA_._VO_)  ;
        }
        public override void Delete()
        {
    		// The tail is captured from the EMEA_VO pair instance before that reference is
    		// cleared.
    		_MasterAgreementSelectingTail_ _mast_ = __EQ_EMEA_VO_.__EQ_EMEA.__EQ.__._MasterAgreementSelectingTail_;
 
            TypedExtension=null;
            __EQ_EMEA_VO_._SH_ = null;
            __EQ_EMEA_VO_= null ;
            __EQ_SH_EMEA_._VO_= null;
            __EQ_SH_EMEA_= null;
            __EQ_VO_SH_._EMEA_ = null;
            __EQ_VO_SH_= null ;
            // Base removal comes first, then the chain is deleted in reverse of Build, ending with
            // ___.
            base.Delete();
            _mast_.___._EQ_._EMEA_._VO_.Delete();
            _mast_.___._EQ_._SH_._EMEA_.Delete();
            _mast_.___._EQ_._VO_._SH_.Delete();
            _mast_.___._EQ_._EMEA_.Delete();
            _mast_.___._EQ_._SH_.Delete();
            _mast_.___._EQ_._VO_.Delete();
            _mast_.___._EQ_.Delete();
            _mast_.___.Delete();
        }
        #endregion
    }
    /// <summary>
    /// Rule-set-level triple for EU. Each parent pair is labelled with the missing part: VO_SH gets
    /// "EU", SH_EU gets "VO", and EU_VO gets "SH".
    /// </summary>
    public class __EQ_VO_SH_EU : MultiInheritingModeDocumentTypeExtension
    {
        #region Attributes
        public __EQ_VO_SH __EQ_VO_SH  ;
        public __EQ_SH_EU __EQ_SH_EU  ;
        public __EQ_EU_VO __EQ_EU_VO  ;
        public __EQ_VO_SH_EU_NONE _NONE ;
        #endregion
        #region Constructors
        public __EQ_VO_SH_EU (RuleSet dataStorage) : base (dataStorage,"EQ_VO_SH_EU",new MultiInheritedDocumentTypeExtensionIdentification[] {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VO_SH,"EU"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH_EU,"VO"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU_VO,"SH")
            })
        {
            // Requires __EQ_VO_SH, __EQ_SH_EU and __EQ_EU_VO to exist on the RuleSet already,
            // because each receives a back-link here.
            __EQ_VO_SH=dataStorage.__EQ_VO_SH;
            __EQ_VO_SH._EU =this;
            __EQ_SH_EU=dataStorage.__EQ_SH_EU;
            __EQ_SH_EU._VO =this;
            __EQ_EU_VO=dataStorage.__EQ_EU_VO;
            __EQ_EU_VO._SH =this;

        }
        #endregion
    }
    /// <summary>
    /// Per-document EU triple instance, cross-linked with the VO_SH, SH_EU and EU_VO pair
    /// instances.
    /// </summary>
    public class __EQ_VO_SH_EU_ : TypedExtensionInstance
    {
        #region Attributes
    
        public __EQ_VO_SH_ __EQ_VO_SH_  ;
        public __EQ_SH_EU_ __EQ_SH_EU_  ;
        public __EQ_EU_VO_ __EQ_EU_VO_  ;
 
        public __EQ_VO_SH_EU TypedExtension;
         
        public __EQ_VO_SH_EU_NONE_ _NONE_;
        #endregion
    
        #region Constructors
        public __EQ_VO_SH_EU_ (__EQ_VO_SH_ __eq_op_sh,__EQ_SH_EU_ __eq_sh_eu,__EQ_EU_VO_ __eq_eu_op) : base ((TypedExtensionInstance)__eq_op_sh,(Extension) __eq_op_sh.RuleSet.__EQ_VO_SH_EU)
        {
            __EQ_VO_SH_ =__eq_op_sh;
            __EQ_VO_SH_._EU_ =this;
            __EQ_SH_EU_ =__eq_sh_eu;
            __EQ_SH_EU_._VO_ =this;
            __EQ_EU_VO_ =__eq_eu_op;
            __EQ_EU_VO_._SH_ =this;
 
            TypedExtension = RuleSet.__EQ_VO_SH_EU;
         }
        /// <summary>
        /// Same build order as the other triples, with EU as the third single. Every step reads
        /// earlier objects through _mast_.
        /// </summary>
        public new static void Build (_MasterAgreementSelectingTail_ _mast_ )
        {     
            new ___(_mast_);
       
            new __EQ_(_mast_.___);
 
            new __EQ_VO_(_mast_.___._EQ_)  ;
            new __EQ_SH_(_mast_.___._EQ_)  ;
            new __EQ_EU_(_mast_.___._EQ_)  ;
 
            new __EQ_VO_SH_(_mast_.___._EQ_._VO_,_mast_.___._EQ_._SH_)  ;
       
            new __EQ_SH_EU_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._EU_)  ;
       
            new __EQ_EU_VO_(_mast_.___._EQ_._EU_,_mast_.___._EQ_._VO_)  ;
     
            new __EQ_VO_SH_EU_(_mast_.___._EQ_._VO_._SH_,_mast_.___._EQ_._SH_._EU_,_mast_.___._EQ_._EU_._VO_)  ;
        }
        public override void Delete()
        {
    		// The tail is captured from the EU_VO pair instance before the unlinking below clears
    		// it.
    		_MasterAgreementSelectingTail_ _mast_ = __EQ_EU_VO_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;
 
            TypedExtension=null;
            __EQ_EU_VO_._SH_ = null;
            __EQ_EU_VO_= null ;
            __EQ_SH_EU_._VO_= null;
            __EQ_SH_EU_= null;
            __EQ_VO_SH_._EU_ = null;
            __EQ_VO_SH_= null ;
            // After the base removal, the lower objects are deleted in reverse of Build: pairs,
            // singles, __EQ_, ___.
            base.Delete();
            _mast_.___._EQ_._EU_._VO_.Delete();
            _mast_.___._EQ_._SH_._EU_.Delete();
            _mast_.___._EQ_._VO_._SH_.Delete();
            _mast_.___._EQ_._EU_.Delete();
            _mast_.___._EQ_._SH_.Delete();
            _mast_.___._EQ_._VO_.Delete();
            _mast_.___._EQ_.Delete();
            _mast_.___.Delete();
        }
        #endregion
    }
    /// <summary>
    /// Rule-set-level NONE variant of the EMEA triple. Instead of a flag, it subscribes to the
    /// RuleSet's __EQ_VO_SH_AllDividends shared information under the key "EMEA_NONE".
    /// </summary>
    public class __EQ_VO_SH_EMEA_NONE : MonoInheritingModeDocumentTypeExtension
    {
        #region Attributes
        public  __EQ_VO_SH_EMEA __EQ_VO_SH_EMEA  ;
        public SharedInfoExtensionSubscribing __subscribing__EQ_VO_SH_AllDividends;
        #endregion
        #region Constructors
        public __EQ_VO_SH_EMEA_NONE (RuleSet dataStorage) : base (dataStorage,"EQ_VO_SH_EMEA_NONE",dataStorage.__EQ_VO_SH_EMEA,"NONE")
        {
            
            __EQ_VO_SH_EMEA=dataStorage.__EQ_VO_SH_EMEA;
            __EQ_VO_SH_EMEA._NONE =this;
  
            // RuleSet.__EQ_VO_SH_AllDividends is read at construction, so it must already be set
            // on the RuleSet when this type is built.
            __subscribing__EQ_VO_SH_AllDividends= new SharedInfoExtensionSubscribing(this,RuleSet.__EQ_VO_SH_AllDividends, "EMEA_NONE", null); 
        #region ExtensionSubscribingContributorDeclaration
 
        #endregion
        }
        #endregion
    }
    /// <summary>
    /// Per-document EMEA NONE instance. It acts as an AllDividends contributor and creates its own
    /// __EQ_VO_SH_AllDividends_ object.
    /// </summary>
    public class __EQ_VO_SH_EMEA_NONE_ : TypedExtensionInstance  , I__Contributor__of__EQ_VO_SH_AllDividends_
    {
        #region Attributes
 
         public __EQ_VO_SH_EMEA_ __EQ_VO_SH_EMEA_  ; 
        public __EQ_VO_SH_EMEA_NONE TypedExtension;
		public __EQ_VO_SH_AllDividends_ _AllDividends_ { get; set; }
        
        #endregion
    
        #region Constructors
        public __EQ_VO_SH_EMEA_NONE_ (__EQ_VO_SH_EMEA_ __eq_op_sh_emea_) : base ((TypedExtensionInstance)__eq_op_sh_emea_,(Extension) __eq_op_sh_emea_.RuleSet.__EQ_VO_SH_EMEA_NONE)
        {
            __EQ_VO_SH_EMEA_ =__eq_op_sh_emea_;
            __EQ_VO_SH_EMEA_._NONE_ =this;     
             TypedExtension = RuleSet.__EQ_VO_SH_EMEA_NONE;

          #region ExtensionSubscribingContributorDeclaration
 
			// Uses the __EQ_VO_SH_ property below, which reads through __EQ_VO_SH_EMEA_. This line
			// must therefore stay after that field is assigned.
			this._AllDividends_ = new __EQ_VO_SH_AllDividends_(this.__EQ_VO_SH_);
			#endregion

        }
        /// <summary>
        /// Builds the EMEA triple chain, then attaches to the triple through the VO single, the
        /// VO_SH pair and its _EMEA_ back-link.
        /// </summary>
        public new static void Build (_MasterAgreementSelectingTail_ _mast_ )
        {     
            __EQ_VO_SH_EMEA_.Build (_mast_);
            new __EQ_VO_SH_EMEA_NONE_ (_mast_.___._EQ_._VO_._SH_._EMEA_);
        }
        public override void Delete()
        {
            // The contributor object is deleted first, while this instance still links to the
            // triple.
            _AllDividends_.Delete() ;
            _AllDividends_ = null ;
            TypedExtension=null;

   		 // The tail is reached through the triple, the EMEA_VO pair and the EMEA single, so it
   		 // must be read before __EQ_VO_SH_EMEA_ is nulled.
   		 _MasterAgreementSelectingTail_ _mast_ = __EQ_VO_SH_EMEA_.__EQ_EMEA_VO_.__EQ_EMEA.__EQ.__._MasterAgreementSelectingTail_;
            __EQ_VO_SH_EMEA_._NONE_ = null;
            __EQ_VO_SH_EMEA_= null ;
            base.Delete();
            // Deletes the triple through the EMEA single, the EMEA_VO pair and its _SH_ back-link.
            // The triple's Delete cascades down to ___.
            _mast_.___._EQ_._EMEA_._VO_._SH_.Delete();
        }

		/// <summary>
		/// Reads the VO_SH pair through the triple on every call rather than storing it. After
		/// Delete nulls __EQ_VO_SH_EMEA_, reading it throws NullReferenceException.
		/// </summary>
		public __EQ_VO_SH_ __EQ_VO_SH_ { 
			get{ 
				return this.__EQ_VO_SH_EMEA_.__EQ_VO_SH_; 
			} 
		}
        #endregion
    }
    /// <summary>
    /// Rule-set-level NONE variant of the EU triple. It subscribes to the same shared
    /// __EQ_VO_SH_AllDividends as the EMEA variant, but under the distinct key "EU_NONE".
    /// </summary>
    public class __EQ_VO_SH_EU_NONE : MonoInheritingModeDocumentTypeExtension
    {
        #region Attributes
        public  __EQ_VO_SH_EU __EQ_VO_SH_EU  ;
        public SharedInfoExtensionSubscribing __subscribing__EQ_VO_SH_AllDividends;
        #endregion
        #region Constructors
        public __EQ_VO_SH_EU_NONE (RuleSet dataStorage) : base (dataStorage,"EQ_VO_SH_EU_NONE",dataStorage.__EQ_VO_SH_EU,"NONE")
        {
            
            __EQ_VO_SH_EU=dataStorage.__EQ_VO_SH_EU;
            __EQ_VO_SH_EU._NONE =this;
  
            __subscribing__EQ_VO_SH_AllDividends= new SharedInfoExtensionSubscribing(this,RuleSet.__EQ_VO_SH_AllDividends, "EU_NONE", null); 
        #region ExtensionSubscribingContributorDeclaration
 
        #endregion
        }
        #endregion
    }
    /// <summary>
    /// Per-document EU NONE instance. As an AllDividends contributor, it creates its own
    /// __EQ_VO_SH_AllDividends_ object bound to the VO_SH pair instance.
    /// </summary>
    public class __EQ_VO_SH_EU_NONE_ : TypedExtensionInstance  , I__Contributor__of__EQ_VO_SH_AllDividends_
    {
        #region Attributes
 
         public __EQ_VO_SH_EU_ __EQ_VO_SH_EU_  ; 
        public __EQ_VO_SH_EU_NONE TypedExtension;
		public __EQ_VO_SH_AllDividends_ _AllDividends_ { get; set; }
        
        #endregion
    
        #region Constructors
        public __EQ_VO_SH_EU_NONE_ (__EQ_VO_SH_EU_ __eq_op_sh_eu_) : base ((TypedExtensionInstance)__eq_op_sh_eu_,(Extension) __eq_op_sh_eu_.RuleSet.__EQ_VO_SH_EU_NONE)
        {
            __EQ_VO_SH_EU_ =__eq_op_sh_eu_;
            __EQ_VO_SH_EU_._NONE_ =this;     
             TypedExtension = RuleSet.__EQ_VO_SH_EU_NONE;

          #region ExtensionSubscribingContributorDeclaration
 
			// Depends on __EQ_VO_SH_EU_ being assigned above, because the __EQ_VO_SH_ property
			// reads through it.
			this._AllDividends_ = new __EQ_VO_SH_AllDividends_(this.__EQ_VO_SH_);
			#endregion

        }
        /// <summary>
        /// Builds the EU triple chain, then attaches to the triple through the VO single, the VO_SH
        /// pair and its _EU_ back-link.
        /// </summary>
        public new static void Build (_MasterAgreementSelectingTail_ _mast_ )
        {     
            __EQ_VO_SH_EU_.Build (_mast_);
            new __EQ_VO_SH_EU_NONE_ (_mast_.___._EQ_._VO_._SH_._EU_);
        }
        public override void Delete()
        {
            _AllDividends_.Delete() ;
            _AllDividends_ = null ;
            TypedExtension=null;

   		 // The tail is captured through triple, EU_VO pair and EU single before the triple
   		 // reference is cleared.
   		 _MasterAgreementSelectingTail_ _mast_ = __EQ_VO_SH_EU_.__EQ_EU_VO_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;
            __EQ_VO_SH_EU_._NONE_ = null;
            __EQ_VO_SH_EU_= null ;
            base.Delete();
            // Deletes the triple through the EU single, the EU_VO pair and its _SH_ back-link,
            // which removes the rest of the chain.
            _mast_.___._EQ_._EU_._VO_._SH_.Delete();
        }

		/// <summary>
		/// Valid only while this instance is linked. Once Delete has nulled __EQ_VO_SH_EU_, reading
		/// it throws.
		/// </summary>
		public __EQ_VO_SH_ __EQ_VO_SH_ { 
			get{ 
				return this.__EQ_VO_SH_EU_.__EQ_VO_SH_; 
			} 
		}
        #endregion
    }
    /// <summary>
    /// Rule-set-level triple for JP, wired like the others: VO_SH is labelled "JP", SH_JP is
    /// labelled "VO", and JP_VO is labelled "SH".
    /// </summary>
    public class __EQ_VO_SH_JP : MultiInheritingModeDocumentTypeExtension
    {
        #region Attributes
        public __EQ_VO_SH __EQ_VO_SH  ;
        public __EQ_SH_JP __EQ_SH_JP  ;
        public __EQ_JP_VO __EQ_JP_VO  ;
        public __EQ_VO_SH_JP_NONE _NONE ;
        #endregion
        #region Constructors
        public __EQ_VO_SH_JP (RuleSet ruleSet) : base (ruleSet,"EQ_VO_SH_JP",new MultiInheritedDocumentTypeExtensionIdentification[] {
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_VO_SH,"JP"),
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_SH_JP,"VO"),
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP_VO,"SH")
            })
        {
            // Each pair extension must already exist on ruleSet, since it is dereferenced to store
            // the back-link.
            __EQ_VO_SH=ruleSet.__EQ_VO_SH;
            __EQ_VO_SH._JP =this;
            __EQ_SH_JP=ruleSet.__EQ_SH_JP;
            __EQ_SH_JP._VO =this;
            __EQ_JP_VO=ruleSet.__EQ_JP_VO;
            __EQ_JP_VO._SH =this;

        }
        #endregion
    }
    /// <summary>
    /// Per-document JP triple instance, cross-linked with the VO_SH, SH_JP and JP_VO pair
    /// instances.
    /// </summary>
    public class __EQ_VO_SH_JP_ : TypedExtensionInstance
    {
        #region Attributes
    
        public __EQ_VO_SH_ __EQ_VO_SH_  ;
        public __EQ_SH_JP_ __EQ_SH_JP_  ;
        public __EQ_JP_VO_ __EQ_JP_VO_  ;
 
        public __EQ_VO_SH_JP TypedExtension;
         
        public __EQ_VO_SH_JP_NONE_ _NONE_;
        #endregion
    
        #region Constructors
        public __EQ_VO_SH_JP_ (__EQ_VO_SH_ __eq_op_sh,__EQ_SH_JP_ __eq_sh_JP,__EQ_JP_VO_ __eq_JP_op) : base ((TypedExtensionInstance)__eq_op_sh,(Extension) __eq_op_sh.RuleSet.__EQ_VO_SH_JP)
        {
            __EQ_VO_SH_ =__eq_op_sh;
            __EQ_VO_SH_._JP_ =this;
            __EQ_SH_JP_ =__eq_sh_JP;
            __EQ_SH_JP_._VO_ =this;
            __EQ_JP_VO_ =__eq_JP_op;
            __EQ_JP_VO_._SH_ =this;
 
            TypedExtension = RuleSet.__EQ_VO_SH_JP;
         }
        /// <summary>
        /// Same bottom-up build as the other triples, with JP as the third single. The pairs are VO
        /// with SH, SH with JP, and JP with VO.
        /// </summary>
        public new static void Build (_MasterAgreementSelectingTail_ _mast_ )
        {     
            new ___(_mast_);
       
            new __EQ_(_mast_.___);
 
            new __EQ_VO_(_mast_.___._EQ_)  ;
            new __EQ_SH_(_mast_.___._EQ_)  ;
            new __EQ_JP_(_mast_.___._EQ_)  ;
 
            new __EQ_VO_SH_(_mast_.___._EQ_._VO_,_mast_.___._EQ_._SH_)  ;
       
            new __EQ_SH_JP_(_mast_.___._EQ_._SH_,_mast_.___._EQ_._JP_)  ;
       
            new __EQ_JP_VO_(_mast_.___._EQ_._JP_,_mast_.___._EQ_._VO_)  ;
     
            new __EQ_VO_SH_JP_(_mast_.___._EQ_._VO_._SH_,_mast_.___._EQ_._SH_._JP_,_mast_.___._EQ_._JP_._VO_)  ;
        }
        public override void Delete()
        {
    		// The tail is captured from the JP_VO pair instance before that reference is nulled.
    		_MasterAgreementSelectingTail_ _mast_ = __EQ_JP_VO_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;
 
            __EQ_JP_VO_._SH_ = null;
            __EQ_JP_VO_= null ;
            __EQ_SH_JP_._VO_= null;
            __EQ_SH_JP_= null;
            __EQ_VO_SH_._JP_ = null;
            __EQ_VO_SH_= null ;
            TypedExtension=null;
            // Base removal comes first, then the chain is deleted in reverse of Build, ending with
            // ___.
            base.Delete();
            _mast_.___._EQ_._JP_._VO_.Delete();
            _mast_.___._EQ_._SH_._JP_.Delete();
            _mast_.___._EQ_._VO_._SH_.Delete();
            _mast_.___._EQ_._JP_.Delete();
            _mast_.___._EQ_._SH_.Delete();
            _mast_.___._EQ_._VO_.Delete();
            _mast_.___._EQ_.Delete();
            _mast_.___.Delete();
        }
        #endregion
    }
    /// <summary>
    /// Rule-set-level NONE variant of the JP triple. Like the AM one, it holds a type-level
    /// initialized flag rather than an AllDividends subscription.
    /// </summary>
    public class __EQ_VO_SH_JP_NONE : MonoInheritingModeDocumentTypeExtension
    {
        #region Attributes
        public  __EQ_VO_SH_JP __EQ_VO_SH_JP  ;
        public  Property_WithoutControl_Boolean initialized;
        #endregion
        #region Constructors
        public __EQ_VO_SH_JP_NONE (RuleSet dataStorage) : base (dataStorage,"EQ_VO_SH_JP_NONE",dataStorage.__EQ_VO_SH_JP,"NONE")
        {
            
            __EQ_VO_SH_JP=dataStorage.__EQ_VO_SH_JP;
            __EQ_VO_SH_JP._NONE =this;
  
            // The flag has no control and does not propagate to trade-set legs. Its per-document
            // counterpart is __EQ_VO_SH_JP_NONE__initialized.
            initialized= new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False); 
        #region ExtensionSubscribingContributorDeclaration
 
        #endregion
        }
        #endregion
    }
    /// <summary>
    /// Per-document JP NONE instance, holding the initialized property instance for this document.
    /// </summary>
    public class __EQ_VO_SH_JP_NONE_ : TypedExtensionInstance
    {
        #region Attributes
 
         public __EQ_VO_SH_JP_ __EQ_VO_SH_JP_  ; 
        public __EQ_VO_SH_JP_NONE TypedExtension;
        public __EQ_VO_SH_JP_NONE__initialized initialized;
     
        
        #endregion
    
        #region Constructors
        public __EQ_VO_SH_JP_NONE_ (__EQ_VO_SH_JP_ __eq_op_sh_eu_) : base ((TypedExtensionInstance)__eq_op_sh_eu_,(Extension) __eq_op_sh_eu_.RuleSet.__EQ_VO_SH_JP_NONE)
        {
            __EQ_VO_SH_JP_ =__eq_op_sh_eu_;
            __EQ_VO_SH_JP_._NONE_ =this;     
             TypedExtension = RuleSet.__EQ_VO_SH_JP_NONE;

          #region ExtensionSubscribingContributorDeclaration
			#endregion

            // Must come after TypedExtension is assigned, because the property constructor reads
            // TypedExtension.initialized.
            initialized = new __EQ_VO_SH_JP_NONE__initialized(this);
        }
        /// <summary>
        /// Builds the JP triple chain, then attaches to the triple through the VO single, the VO_SH
        /// pair and its _JP_ back-link.
        /// </summary>
        public new static void Build (_MasterAgreementSelectingTail_ _mast_ )
        {     
            __EQ_VO_SH_JP_.Build (_mast_);
            new __EQ_VO_SH_JP_NONE_ (_mast_.___._EQ_._VO_._SH_._JP_);
        }
        public override void Delete()
        {
            initialized.Delete() ;
            initialized = null ;
            TypedExtension=null;

   		 // The tail is captured through triple, JP_VO pair and JP single before __EQ_VO_SH_JP_ is
   		 // cleared.
   		 _MasterAgreementSelectingTail_ _mast_ = __EQ_VO_SH_JP_.__EQ_JP_VO_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;
            __EQ_VO_SH_JP_._NONE_ = null;
            __EQ_VO_SH_JP_= null ;
            base.Delete();
            // Deletes the triple through the JP single, the JP_VO pair and its _SH_ back-link, so
            // the whole built chain is removed.
            _mast_.___._EQ_._JP_._VO_._SH_.Delete();
        }
        #endregion
    }
    /// <summary>
    /// Boolean property instance owned by __EQ_VO_SH_JP_NONE_, bound to that owner's type-level
    /// initialized definition.
    /// </summary>
    public class __EQ_VO_SH_JP_NONE__initialized: TypedPropertyInstance_Boolean
    {
        #region Attributes
        public  __EQ_VO_SH_JP_NONE_ __EQ_VO_SH_JP_NONE_  ;
        #endregion
    
        #region Constructors
        public __EQ_VO_SH_JP_NONE__initialized(__EQ_VO_SH_JP_NONE_ __eq_op_sh_eu_NONE_ ) : base(__eq_op_sh_eu_NONE_ , __eq_op_sh_eu_NONE_.TypedExtension.initialized)
        {
            this.__EQ_VO_SH_JP_NONE_  = __eq_op_sh_eu_NONE_ ;
        }
        #endregion
    
        #region Public methods
        public override void Delete()
        {
            // Clears the owner reference before the base removal.
            __EQ_VO_SH_JP_NONE_  = null;
            base.Delete();
        }
        public override void InitializeValue()
        {
        }
        #endregion
    }
    /// <summary>
    /// Rule-set-level optional supplement on __EQ_VO, registered under the label
    /// "SpecificVolatilityCap". It is given __EQ_VO.HasSpecificVolatilityCap in the base call.
    /// </summary>
    public class __EQ_VO_SpecificVolatilityCap : BaseSupplementExtensionOptional
    {
        #region Attributes
        public  __EQ_VO __EQ_VO  ;
    public  MonoInheritingModeSupplementExtensionOptional _true;
    public  MonoInheritingModeSupplementExtensionOptional _false;
    
        #endregion
        #region Constructors
        public __EQ_VO_SpecificVolatilityCap (RuleSet ruleSet) : base (ruleSet,"EQ_VO_SpecificVolatilityCap",ruleSet.__EQ_VO,"SpecificVolatilityCap",ruleSet.__EQ_VO.HasSpecificVolatilityCap)
        {
            // __EQ_VO must already exist on ruleSet, since it receives the back-link
            // _SpecificVolatilityCap.
            __EQ_VO=ruleSet.__EQ_VO;
            __EQ_VO._SpecificVolatilityCap =this;
 
        }
        #endregion
    }
    public class __EQ_VO_SpecificVolatilityCap_ : TypedExtensionInstance
    {
        #region Attributes
    
        public __EQ_VO_ __EQ_VO_  ; 
        public __EQ_VO_SpecificVolatilityCap TypedExtension;
        public __EQ_VO_SpecificVolatilityCaptrue_ _true_;
        public __EQ_VO_SpecificVolatilityCapfalse_ _false_;
        #endregion
    
        #region Constructors
        /// <summary>
        /// The base receives the EQ_VO instance as parent, and __eq_vo_ must be non-null because
        /// its RuleSet is read in the base call.
        /// </summary>
        public __EQ_VO_SpecificVolatilityCap_ (__EQ_VO_ __eq_vo_) : base ((TypedExtensionInstance)__eq_vo_,(Extension)__eq_vo_.RuleSet.__EQ_VO_SpecificVolatilityCap )
         {
            __EQ_VO_ =__eq_vo_;
            __EQ_VO_._SpecificVolatilityCap_ =this;
         
             TypedExtension = RuleSet.__EQ_VO_SpecificVolatilityCap;
        }
    
        #endregion
        /// <summary>
        /// Only unlinks from the EQ_VO instance. Unlike the triple and NONE instances, nothing else
        /// in the chain is deleted.
        /// </summary>
        public override void Delete()
        {
             
            TypedExtension=null;
            __EQ_VO_._SpecificVolatilityCap_ = null;
            __EQ_VO_= null ;
            base.Delete();
        }
    }
    #endregion
}
