/*
 * Defines the "2007" variant of __EQ_VS_SH_AM as a rule-set-level definition and a per-node
 * instance. The definition carries a Boolean "initialized" property and creates a
 * SharedInfoExtensionSubscribing on RuleSet.__EQ_VS_SH_AllDividends tagged "AM_2007". The instance
 * implements I__Contributor__of__EQ_VS_SH_AllDividends_ by owning an __EQ_VS_SH_AllDividends_
 * built on its parent's __EQ_VS_SH_. Build creates the parent instance and then this one. Delete
 * releases the owned objects, detaches from the parent, then deletes a node reached from the
 * _MasterAgreementSelectingTail_.
 */
using System;

using Norrizo.MwAccess;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
	//
	// TradeVariant by 2007
	//
	#region __EQ_VS_SH_AM_2007
	public class __EQ_VS_SH_AM_2007 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_VS_SH_AM __EQ_VS_SH_AM;
		public Property_WithoutControl_Boolean initialized;
		public SharedInfoExtensionSubscribing __subscribing__EQ_VS_SH_AllDividends;

		public __EQ_VS_SH_AM_2007(RuleSet        dataStorage)
			: base(dataStorage, "EQ_VS_SH_AM_2007", dataStorage.__EQ_VS_SH_AM, "2007")
		{
			__EQ_VS_SH_AM = dataStorage.__EQ_VS_SH_AM;
			__EQ_VS_SH_AM._2007              = this;

			//switches placeholders
			__subscribing__EQ_VS_SH_AllDividends = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_VS_SH_AllDividends, "AM_2007");
			initialized               = new Property_WithoutControl_Boolean(this, "initialized");
		}
	}
	#endregion

	#region __EQ_VS_SH_AM_2007_
	public class __EQ_VS_SH_AM_2007_ : TypedExtensionInstance, I__Contributor__of__EQ_VS_SH_AllDividends_
	{
		//
		//	Relationship to parent
		//
		public __EQ_VS_SH_AM_ __EQ_VS_SH_AM_; //JP,EU and AM		
		//
		// Access
		//
		public __EQ_VS_SH_AM_2007          TypedExtension;
		
		public __EQ_VS_SH_AllDividends_                _AllDividends_               { get; set; }
		
		public __EQ_VS_SH_AM_2007__initialized initialized;


		public __EQ_VS_SH_AM_2007_(__EQ_VS_SH_AM_ __eq_op_sh_eu_)
				   :base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_VS_SH_AM_2007)
		{
			// This is assigned before _AllDividends_ is built, because the __EQ_VS_SH_ getter
			// passed to it reads this field.
			__EQ_VS_SH_AM_ = __eq_op_sh_eu_;
			__EQ_VS_SH_AM_._2007_ = this;
			
			
			TypedExtension                 = RuleSet.__EQ_VS_SH_AM_2007;
			
			_AllDividends_ = new __EQ_VS_SH_AllDividends_(__EQ_VS_SH_);			
			// This needs TypedExtension already set, because its base call reads
			// TypedExtension.initialized.
			initialized      = new __EQ_VS_SH_AM_2007__initialized(this);
		}
		//
		// Object model
		//		

		static public void Build(_MasterAgreementSelectingTail_ _mast_)
		{
					__EQ_VS_SH_AM_.Build(_mast_);
					new __EQ_VS_SH_AM_2007_(_mast_.___._EQ_._VS_._SH_._AM_);
		}
		

		public override void Delete()
		{
			_AllDividends_.                         Delete(); _AllDividends_                 = null; 
			
			initialized.           Delete(); initialized           = null;
			
			TypedExtension = null;
			
			
			// The tail is captured before __EQ_VS_SH_AM_ is cleared below, because the path starts
			// from that field.
			_MasterAgreementSelectingTail_ tail_ = __EQ_VS_SH_AM_.__EQ_AM_VS_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

			__EQ_VS_SH_AM_._2007_ = null ;
			__EQ_VS_SH_AM_        = null ;

			base.Delete();

			// This runs last, once base.Delete has detached this instance.
			tail_.___._EQ_._AM_._VS_._SH_.Delete();
		}
		
		public __EQ_VS_SH_ __EQ_VS_SH_
		{
			get
			{
				// This reads through __EQ_VS_SH_AM_, so it throws a NullReferenceException after
				// Delete clears that field.
				return __EQ_VS_SH_AM_.__EQ_VS_SH_;
			}
		}
	}
	#endregion				

	#region __EQ_VS_SH_AM_2007__initialized
	public class __EQ_VS_SH_AM_2007__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_VS_SH_AM_2007_ __EQ_VS_SH_AM_2007_;

		public __EQ_VS_SH_AM_2007__initialized(__EQ_VS_SH_AM_2007_ __eq_op_sh_eu_2007_)
			:base(__eq_op_sh_eu_2007_, __eq_op_sh_eu_2007_.TypedExtension.initialized)
		{	
			__EQ_VS_SH_AM_2007_ = __eq_op_sh_eu_2007_;
		}
		
		public override void Delete()
		{
			__EQ_VS_SH_AM_2007_ = null;
			
			base.Delete();
		}
		
		/// <summary>
		/// Empty override, so initializing this property assigns no value.
		/// </summary>
		public override void InitializeValue()
		{
		}
		
		
		
		
	}
	#endregion
}
