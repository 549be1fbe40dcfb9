/*
 * Defines the "2007" variant of __EQ_VS_SH_EU as a rule-set-level definition and a per-node
 * instance, with no "initialized" property. The definition creates two
 * SharedInfoExtensionSubscribing objects: one on RuleSet.__EQ_VS_PaymentCurrency tagged
 * "SH_EU_2007", and one on RuleSet.__EQ_VS_SH_AllDividends tagged "EU_2007". The instance
 * implements both contributor interfaces through one owned object each. Build creates the parent
 * instance before this one. Delete releases both owned objects, detaches from the parent, then
 * deletes a node reached from the _MasterAgreementSelectingTail_.
 */
using System;

using Norrizo.MwAccess;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
	//
	// TradeVariant by 2007
	//
	#region __EQ_VS_SH_EU_2007
	public class __EQ_VS_SH_EU_2007 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_VS_SH_EU __EQ_VS_SH_EU;
		public SharedInfoExtensionSubscribing __subscribing__EQ_VS_PaymentCurrency;
		public SharedInfoExtensionSubscribing __subscribing__EQ_VS_SH_AllDividends;

		public __EQ_VS_SH_EU_2007(RuleSet        dataStorage)
			: base(dataStorage, "EQ_VS_SH_EU_2007", dataStorage.__EQ_VS_SH_EU, "2007")
		{
			__EQ_VS_SH_EU = dataStorage.__EQ_VS_SH_EU;
			__EQ_VS_SH_EU._2007              = this;

			//switches placeholders
			__subscribing__EQ_VS_PaymentCurrency = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_VS_PaymentCurrency, "SH_EU_2007");
			__subscribing__EQ_VS_SH_AllDividends = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_VS_SH_AllDividends, "EU_2007");
		}
	}
	#endregion

	#region __EQ_VS_SH_EU_2007_
	public class __EQ_VS_SH_EU_2007_ : TypedExtensionInstance, I__Contributor__of__EQ_VS_PaymentCurrency_, I__Contributor__of__EQ_VS_SH_AllDividends_
	{
		//
		//	Relationship to parent
		//
		public __EQ_VS_SH_EU_ __EQ_VS_SH_EU_; //JP,EU and AM		
		//
		// Access
		//
		public __EQ_VS_SH_EU_2007          TypedExtension;
		
		public __EQ_VS_PaymentCurrency_                __EQ_VS_PaymentCurrency_     { get; set; }
		public __EQ_VS_SH_AllDividends_                _AllDividends_               { get; set; }
		
		
		
		public __EQ_VS_SH_EU_2007_(__EQ_VS_SH_EU_ __eq_op_sh_eu_)
				   :base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_VS_SH_EU_2007)
		{
			// This must precede the two constructions below, since the __EQ_VS_ and __EQ_VS_SH_
			// getters both read this field.
			__EQ_VS_SH_EU_ = __eq_op_sh_eu_;
			__EQ_VS_SH_EU_._2007_ = this;
			
			
			TypedExtension                 = RuleSet.__EQ_VS_SH_EU_2007;
			
			__EQ_VS_PaymentCurrency_ = new __EQ_VS_PaymentCurrency_(__EQ_VS_);
			_AllDividends_ = new __EQ_VS_SH_AllDividends_(__EQ_VS_SH_);
			
		}
		//
		// Object model
		//		

		static public void Build(_MasterAgreementSelectingTail_ _mast_)
		{
					__EQ_VS_SH_EU_.Build(_mast_);
					new __EQ_VS_SH_EU_2007_(_mast_.___._EQ_._VS_._SH_._EU_);
		}
		

		public override void Delete()
		{
			__EQ_VS_PaymentCurrency_.Delete(); __EQ_VS_PaymentCurrency_ = null;
			_AllDividends_.                         Delete(); _AllDividends_                 = null; 
			
			
			TypedExtension = null;
			
			
			// The tail is read before the parent link is cleared, because afterwards the path
			// would start from null.
			_MasterAgreementSelectingTail_ tail_ = __EQ_VS_SH_EU_.__EQ_EU_VS_.__EQ_EU.__EQ.__._MasterAgreementSelectingTail_;

			__EQ_VS_SH_EU_._2007_ = null ;
			__EQ_VS_SH_EU_        = null ;

			base.Delete();

			// This is the final step, taken after base.Delete has detached this instance.
			tail_.___._EQ_._EU_._VS_._SH_.Delete();
		}
		
		public __EQ_VS_ __EQ_VS_
		{
			get
			{
				// Two hops: the parent's __EQ_VS_SH_, then that object's __EQ_VS_.
				return __EQ_VS_SH_EU_.__EQ_VS_SH_.__EQ_VS_;
			}
		}
		public __EQ_VS_SH_ __EQ_VS_SH_
		{
			get
			{
				// This reads through __EQ_VS_SH_EU_, so it throws a NullReferenceException once
				// Delete has cleared that field.
				return __EQ_VS_SH_EU_.__EQ_VS_SH_;
			}
		}
	}
	#endregion	
	
	
	
}
