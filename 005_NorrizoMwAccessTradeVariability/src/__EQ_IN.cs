/*
 * Wires the IN branch of the EQ document-type extensions into two parallel graphs. Definition
 * objects are built per RuleSet, and instance objects are built per trade document. __EQ_IN is a
 * single-parent extension of __EQ. Each regional class (AEJ, AM, EMEA, EU, JP) has two parents:
 * __EQ_IN and the matching regional __EQ extension. Every constructor writes itself into a slot on
 * each parent, so parents must be built first, and the children fill the parent's fields. The
 * instance classes mirror this with back-links, and their Delete methods clear those back-links
 * before calling the base.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace Norrizo.MwAccess.TradeVariability
{
    // EQ%IN  :   %IN
    public class __EQ_IN : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ __EQ;

        /// <summary>
        /// These child slots stay null until the child definitions are constructed. Each child
        /// writes itself here, as __EQ_IN_AEJ does for _AEJ and __EQ_OP_IN does for _OP.
        /// </summary>
        public __EQ_IN_AEJ 		_AEJ;
		public __EQ_IN_AM 		_AM;
		public __EQ_IN_EU 		_EU;
		public __EQ_IN_JP 		_JP;
		public __EQ_IN_EMEA 		_EMEA;
		public __EQ_OP_IN 		_OP;
		public __EQ_VS_IN 		_VS;
		public __EQ_DS_IN 		_DS;
		public __EQ_SW_IN 		_SW;
		public __EQ_VO_IN 		_VO;

        /// <summary>
        /// Passes the parent __EQ and the code IN to the single-parent base, so RuleSet.__EQ must
        /// already be set when this runs. Otherwise both the base and the body receive null.
        /// </summary>
        public __EQ_IN(RuleSet dataStorage) : base(dataStorage, "EQ_IN", dataStorage.__EQ, "IN")
        {
            __EQ = dataStorage.__EQ ;
            // Registering on the parent lets navigation from __EQ reach this branch. Building a
            // second __EQ_IN against the same RuleSet would overwrite this slot.
            __EQ._IN = this ;
        }
    } // end of "public class __EQ_IN : MonoInheritingModeDocumentTypeExtension": EQ%IN  :   %IN
    
    
    
    // EQ%IN  :   %IN
    public class __EQ_IN_ : TypedExtensionInstance
    {
        public __EQ_ __EQ;
        public __EQ_IN TypedExtension;

        public __EQ_OP_IN_ 		_OP;
		public __EQ_VS_IN_ 		_VS;
		public __EQ_DS_IN_ 		_DS;
		public __EQ_SW_IN_ 		_SW;
		public __EQ_VO_IN_ 		_VO;
		public __EQ_IN_AEJ_ 		_AEJ_;
		public __EQ_IN_AM_ 		_AM_;
		public __EQ_IN_EU_ 		_EU_;
		public __EQ_IN_JP_ 		_JP_;
		public __EQ_IN_EMEA_ 		_EMEA_;

        /// <summary>
        /// Makes a repeated Delete do nothing. It is set only after the base Delete has returned.
        /// </summary>
        private bool isAlreadyDeleted = false;

        
        /// <summary>
        /// Binds to the parent instance and to the RuleSet's __EQ_IN definition, so that definition
        /// must exist before any instance is built.
        /// </summary>
        public __EQ_IN_(__EQ_ __eq) : base(__eq, __eq.RuleSet.__EQ_IN)
        {
            this.__EQ = __eq;
            this.__EQ._IN_ = this;
            TypedExtension = RuleSet.__EQ_IN;
        }
        /// <summary>
        /// Resolves the parent instance through _mas_.___._EQ_, so that chain must be populated
        /// before this runs.
        /// </summary>
        public __EQ_IN_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_)
        {
        }



        public override void Delete()
        {
            // A second call stops here. Without this check, the next lines would dereference __EQ,
            // which the first call set to null.
            if (isAlreadyDeleted) { return; }
            TypedExtension = null;
            // The parent's slot is cleared before the link is dropped, so the parent no longer
            // reaches a deleted instance.
            __EQ._IN_ = null;
            __EQ = null;
            base.Delete();
            isAlreadyDeleted =true;
        }

    } // end of "public class __EQ_IN_ : TypedExtensionInstance": EQ%IN  :   %IN




    // EQ%IN_AEJ  :   %IN%AEJ
    public class __EQ_IN_AEJ : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_IN __EQ_IN;
        public __EQ_AEJ __EQ_AEJ;

        public __EQ_OP_IN_AEJ 		_OP;
		public __EQ_VS_IN_AEJ 		_VS;
		public __EQ_SW_IN_AEJ 		_SW;
		public __EQ_VO_IN_AEJ 		_VO;

        /// <summary>
        /// Each identification pairs one parent with the other parent's code. This node is
        /// therefore reachable both as the AEJ child of __EQ_IN and as the IN child of __EQ_AEJ.
        /// Both parents must already exist on the RuleSet.
        /// </summary>
        public __EQ_IN_AEJ(RuleSet dataStorage) : 
            base(dataStorage, "EQ_IN_AEJ", 
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN, "AEJ"), 
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AEJ, "IN"))
        {
            __EQ_IN = dataStorage.__EQ_IN ; 
            // Fills the slots declared on both parents. The AM, EMEA, EU and JP classes below do
            // the same with their own slot names.
            __EQ_IN._AEJ = this ;
            __EQ_AEJ = dataStorage.__EQ_AEJ ; 
            __EQ_AEJ._IN = this ;
        }
    } // end of "public class __EQ_IN_AEJ : MultiInheritingModeDocumentTypeExtension": EQ%IN_AEJ  :   %IN%AEJ
    
    
    
    // EQ%IN_AEJ  :   %IN%AEJ
    public class __EQ_IN_AEJ_ : TypedExtensionInstance
    {
        public __EQ_IN_ __EQ_IN;
        public __EQ_AEJ_ __EQ_AEJ;
        public __EQ_IN_AEJ TypedExtension;

        /// <summary>
        /// The IN-AEJ combination declares no DS slot, unlike the EU and JP combinations.
        /// </summary>
        public __EQ_OP_IN_AEJ_ 		_OP_;
		public __EQ_VS_IN_AEJ_ 		_VS_;
		public __EQ_SW_IN_AEJ_ 		_SW_;
		public __EQ_VO_IN_AEJ_ 		_VO_;

        /// <summary>
        /// Takes both parent instances. The base receives only the IN parent; the regional parent
        /// is linked by hand in the body.
        /// </summary>
        public __EQ_IN_AEJ_(__EQ_IN_ __eq_sh, __EQ_AEJ_ __eq_AEJ) : base(__eq_sh, __eq_sh.RuleSet.__EQ_IN_AEJ)
        {
            this.__EQ_IN = __eq_sh ;
            this.__EQ_IN._AEJ_ = this ;
            this.__EQ_AEJ = __eq_AEJ ;
            this.__EQ_AEJ._IN = this ;
            TypedExtension = RuleSet.__EQ_IN_AEJ;
        }
        /// <summary>
        /// Resolves both parents from _mas_.___._EQ_, so both its _IN_ and _AEJ_ instances must be
        /// built first.
        /// </summary>
        public __EQ_IN_AEJ_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._IN_, _mas_.___._EQ_._AEJ_)
        {
        }



        /// <summary>
        /// Unlinks from the regional parent and then from the IN parent before the base cleanup.
        /// The parent fields are null afterwards, so this is meant to run once.
        /// </summary>
        public override void Delete()
        {
            TypedExtension = null;
            __EQ_AEJ._IN = null;
            __EQ_AEJ = null;
            __EQ_IN._AEJ_ = null;
            __EQ_IN = null;
            base.Delete();
        }

    } // end of "public class __EQ_IN_AEJ_ : TypedExtensionInstance": EQ%IN_AEJ  :   %IN%AEJ




    // EQ%IN_AM  :   %IN%AM
    public class __EQ_IN_AM : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_IN __EQ_IN;
        public __EQ_AM __EQ_AM;

        public __EQ_OP_IN_AM 		_OP;
		public __EQ_VS_IN_AM 		_VS;
		public __EQ_SW_IN_AM 		_SW;
		public __EQ_VO_IN_AM 		_VO;

        /// <summary>
        /// Same two-parent identification as the AEJ case: AM is the code under __EQ_IN, and IN is
        /// the code under __EQ_AM.
        /// </summary>
        public __EQ_IN_AM(RuleSet dataStorage) : 
            base(dataStorage, "EQ_IN_AM", 
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN, "AM"), 
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM, "IN"))
        {
            __EQ_IN = dataStorage.__EQ_IN ; 
            __EQ_IN._AM = this ;
            __EQ_AM = dataStorage.__EQ_AM ; 
            __EQ_AM._IN = this ;
        }
    } // end of "public class __EQ_IN_AM : MultiInheritingModeDocumentTypeExtension": EQ%IN_AM  :   %IN%AM
    
    
    
    // EQ%IN_AM  :   %IN%AM
    public class __EQ_IN_AM_ : TypedExtensionInstance
    {
        public __EQ_IN_ __EQ_IN;
        public __EQ_AM_ __EQ_AM;
        public __EQ_IN_AM TypedExtension;

        public __EQ_OP_IN_AM_ 		_OP_;
		public __EQ_VS_IN_AM_ 		_VS_;
		public __EQ_SW_IN_AM_ 		_SW_;
		public __EQ_VO_IN_AM_ 		_VO_;

        /// <summary>
        /// Mirrors __EQ_IN_AEJ_: the base gets the IN parent, and the AM parent is linked in the
        /// body.
        /// </summary>
        public __EQ_IN_AM_(__EQ_IN_ __eq_sh, __EQ_AM_ __eq_AM) : base(__eq_sh, __eq_sh.RuleSet.__EQ_IN_AM)
        {
            this.__EQ_IN = __eq_sh ;
            this.__EQ_IN._AM_ = this ;
            this.__EQ_AM = __eq_AM ;
            this.__EQ_AM._IN = this ;
            TypedExtension = RuleSet.__EQ_IN_AM;
        }
        public __EQ_IN_AM_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._IN_, _mas_.___._EQ_._AM_)
        {
        }



        public override void Delete()
        {
            TypedExtension = null;
            __EQ_AM._IN = null;
            __EQ_AM = null;
            __EQ_IN._AM_ = null;
            __EQ_IN = null;
            base.Delete();
        }

    } // end of "public class __EQ_IN_AM_ : TypedExtensionInstance": EQ%IN_AM  :   %IN%AM




    // EQ%IN_EMEA  :   %IN%EMEA
    public class __EQ_IN_EMEA : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_IN __EQ_IN;
        public __EQ_EMEA __EQ_EMEA;

        /// <summary>
        /// The EMEA combination has only two product slots, OP and VO.
        /// </summary>
        public __EQ_OP_IN_EMEA 		_OP;
		public __EQ_VO_IN_EMEA 		_VO;

        public __EQ_IN_EMEA(RuleSet dataStorage) : 
            base(dataStorage, "EQ_IN_EMEA", 
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN, "EMEA"), 
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EMEA, "IN"))
        {
            __EQ_IN = dataStorage.__EQ_IN ; 
            __EQ_IN._EMEA = this ;
            __EQ_EMEA = dataStorage.__EQ_EMEA ; 
            __EQ_EMEA._IN = this ;
        }
    } // end of "public class __EQ_IN_EMEA : MultiInheritingModeDocumentTypeExtension": EQ%IN_EMEA  :   %IN%EMEA
    
    
    
    // EQ%IN_EMEA  :   %IN%EMEA
    public class __EQ_IN_EMEA_ : TypedExtensionInstance
    {
        public __EQ_IN_ __EQ_IN;
        public __EQ_EMEA_ __EQ_EMEA;
        public __EQ_IN_EMEA TypedExtension;

        public __EQ_OP_IN_EMEA_ 		_OP_;
		public __EQ_VO_IN_EMEA_ 		_VO_;

        /// <summary>
        /// Same linking pattern as the other regional instances, with the EMEA parent linked in the
        /// body.
        /// </summary>
        public __EQ_IN_EMEA_(__EQ_IN_ __eq_sh, __EQ_EMEA_ __eq_EMEA) : base(__eq_sh, __eq_sh.RuleSet.__EQ_IN_EMEA)
        {
            this.__EQ_IN = __eq_sh ;
            this.__EQ_IN._EMEA_ = this ;
            this.__EQ_EMEA = __eq_EMEA ;
            this.__EQ_EMEA._IN = this ;
            TypedExtension = RuleSet.__EQ_IN_EMEA;
        }
        public __EQ_IN_EMEA_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._IN_, _mas_.___._EQ_._EMEA_)
        {
        }



        public override void Delete()
        {
            TypedExtension = null;
            __EQ_EMEA._IN = null;
            __EQ_EMEA = null;
            __EQ_IN._EMEA_ = null;
            __EQ_IN = null;
            base.Delete();
        }

    } // end of "public class __EQ_IN_EMEA_ : TypedExtensionInstance": EQ%IN_EMEA  :   %IN%EMEA




    // EQ%IN_EU  :   %IN%EU
    public class __EQ_IN_EU : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_IN __EQ_IN;
        public __EQ_EU __EQ_EU;

        /// <summary>
        /// EU carries all five product slots, including DS.
        /// </summary>
        public __EQ_OP_IN_EU 		_OP;
		public __EQ_VS_IN_EU 		_VS;
		public __EQ_DS_IN_EU 		_DS;
		public __EQ_SW_IN_EU 		_SW;
		public __EQ_VO_IN_EU 		_VO;

        public __EQ_IN_EU(RuleSet dataStorage) : 
            base(dataStorage, "EQ_IN_EU", 
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN, "EU"), 
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU, "IN"))
        {
            __EQ_IN = dataStorage.__EQ_IN ; 
            __EQ_IN._EU = this ;
            __EQ_EU = dataStorage.__EQ_EU ; 
            __EQ_EU._IN = this ;
        }
    } // end of "public class __EQ_IN_EU : MultiInheritingModeDocumentTypeExtension": EQ%IN_EU  :   %IN%EU
    
    
    
    // EQ%IN_EU  :   %IN%EU
    public class __EQ_IN_EU_ : TypedExtensionInstance
    {
        public __EQ_IN_ __EQ_IN;
        public __EQ_EU_ __EQ_EU;
        public __EQ_IN_EU TypedExtension;

        public __EQ_OP_IN_EU_ 		_OP_;
		public __EQ_VS_IN_EU_ 		_VS_;
		public __EQ_DS_IN_EU_ 		_DS_;
		public __EQ_SW_IN_EU_ 		_SW_;
		public __EQ_VO_IN_EU_ 		_VO_;

        public __EQ_IN_EU_(__EQ_IN_ __eq_sh, __EQ_EU_ __eq_eu) : base(__eq_sh, __eq_sh.RuleSet.__EQ_IN_EU)
        {
            this.__EQ_IN = __eq_sh ;
            this.__EQ_IN._EU_ = this ;
            this.__EQ_EU = __eq_eu ;
            this.__EQ_EU._IN = this ;
            TypedExtension = RuleSet.__EQ_IN_EU;
        }
        public __EQ_IN_EU_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._IN_, _mas_.___._EQ_._EU_)
        {
        }



        public override void Delete()
        {
            TypedExtension = null;
            __EQ_EU._IN = null;
            __EQ_EU = null;
            __EQ_IN._EU_ = null;
            __EQ_IN = null;
            base.Delete();
        }

    } // end of "public class __EQ_IN_EU_ : TypedExtensionInstance": EQ%IN_EU  :   %IN%EU




    // EQ%IN_JP  :   %IN%JP
    public class __EQ_IN_JP : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_IN __EQ_IN;
        public __EQ_JP __EQ_JP;

        /// <summary>
        /// JP, like EU, has a DS slot.
        /// </summary>
        public __EQ_OP_IN_JP 		_OP;
		public __EQ_VS_IN_JP 		_VS;
		public __EQ_DS_IN_JP 		_DS;
		public __EQ_SW_IN_JP 		_SW;
		public __EQ_VO_IN_JP 		_VO;

        public __EQ_IN_JP(RuleSet ruleSet) : 
            base(ruleSet, "EQ_IN_JP", 
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN, "JP"), 
                new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP, "IN"))
        {
            __EQ_IN = ruleSet.__EQ_IN ; 
            __EQ_IN._JP = this ;
            __EQ_JP = ruleSet.__EQ_JP ; 
            __EQ_JP._IN = this ;
        }
    } // end of "public class __EQ_IN_JP : MultiInheritingModeDocumentTypeExtension": EQ%IN_JP  :   %IN%JP
    
    
    
    // EQ%IN_JP  :   %IN%JP
    public class __EQ_IN_JP_ : TypedExtensionInstance
    {
        public __EQ_IN_ __EQ_IN;
        public __EQ_JP_ __EQ_JP;
        public __EQ_IN_JP TypedExtension;

        public __EQ_OP_IN_JP_ 		_OP_;
		public __EQ_VS_IN_JP_ 		_VS_;
		public __EQ_DS_IN_JP_ 		_DS_;
		public __EQ_SW_IN_JP_ 		_SW_;
		public __EQ_VO_IN_JP_ 		_VO_;

        public __EQ_IN_JP_(__EQ_IN_ __eq_sh, __EQ_JP_ __eq_JP) : base(__eq_sh, __eq_sh.RuleSet.__EQ_IN_JP)
        {
            this.__EQ_IN = __eq_sh ;
            this.__EQ_IN._JP_ = this ;
            this.__EQ_JP = __eq_JP ;
            this.__EQ_JP._IN = this ;
            TypedExtension = RuleSet.__EQ_IN_JP;
        }
        public __EQ_IN_JP_(_MasterAgreementSelecting_ _mas_) : this(_mas_.___._EQ_._IN_, _mas_.___._EQ_._JP_)
        {
        }



        /// <summary>
        /// Same unlink order as the other regional instances: the regional parent's slot, then the
        /// IN parent's slot, then the base cleanup.
        /// </summary>
        public override void Delete()
        {
            TypedExtension = null;
            __EQ_JP._IN = null;
            __EQ_JP = null;
            __EQ_IN._JP_ = null;
            __EQ_IN = null;
            base.Delete();
        }

    } // end of "public class __EQ_IN_JP_ : TypedExtensionInstance": EQ%IN_JP  :   %IN%JP
}
