/*
 * Defines the "2006" variant of __EQ_VS_SH_JP as a rule-set-level definition and a per-node
 * instance. The definition carries a Boolean "initialized" property and creates a
 * SharedInfoExtensionSubscribing on RuleSet.__EQ_VS_PaymentCurrency tagged "SH_JP_2006". The
 * instance implements I__Contributor__of__EQ_VS_PaymentCurrency_ by owning an
 * __EQ_VS_PaymentCurrency_ built on the __EQ_VS_ reached through its parent's __EQ_VS_SH_. Build
 * creates the parent instance first. Delete releases the owned objects, detaches from the parent,
 * then deletes a node reached from the _MasterAgreementSelectingTail_.
 */
using System;

using Norrizo.MwAccess;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
	//
	// TradeVariant by 2006
	//
	#region __EQ_VS_SH_JP_2006
	public class __EQ_VS_SH_JP_2006 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_VS_SH_JP __EQ_VS_SH_JP;
		public Property_WithoutControl_Boolean initialized;
		public SharedInfoExtensionSubscribing __subscribing__EQ_VS_PaymentCurrency;

		public __EQ_VS_SH_JP_2006(RuleSet        dataStorage)
			: base(dataStorage, "EQ_VS_SH_JP_2006", dataStorage.__EQ_VS_SH_JP, "2006")
		{
			__EQ_VS_SH_JP = dataStorage.__EQ_VS_SH_JP;
			__EQ_VS_SH_JP._2006              = this;

			//switches placeholders
			__subscribing__EQ_VS_PaymentCurrency = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_VS_PaymentCurrency, "SH_JP_2006");
			initialized               = new Property_WithoutControl_Boolean(this, "initialized");
		}
	}
	#endregion

	#region __EQ_VS_SH_JP_2006_
	public class __EQ_VS_SH_JP_2006_ : TypedExtensionInstance, I__Contributor__of__EQ_VS_PaymentCurrency_
	{
		//
		//	Relationship to parent
		//
		public __EQ_VS_SH_JP_ __EQ_VS_SH_JP_; //JP,EU and AM		
		//
		// Access
		//
		public __EQ_VS_SH_JP_2006          TypedExtension;
		
		public __EQ_VS_PaymentCurrency_                __EQ_VS_PaymentCurrency_     { get; set; }
		
		public __EQ_VS_SH_JP_2006__initialized initialized;


		public __EQ_VS_SH_JP_2006_(__EQ_VS_SH_JP_ __eq_op_sh_eu_)
				   :base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_VS_SH_JP_2006)
		{
			// The parent link is set first, because the __EQ_VS_ getter used for the
			// payment-currency object reads it.
			__EQ_VS_SH_JP_ = __eq_op_sh_eu_;
			__EQ_VS_SH_JP_._2006_ = this;
			
			
			TypedExtension                 = RuleSet.__EQ_VS_SH_JP_2006;
			
			__EQ_VS_PaymentCurrency_ = new __EQ_VS_PaymentCurrency_(__EQ_VS_);
			// This is created after TypedExtension is assigned, because its base call reads
			// TypedExtension.initialized.
			initialized      = new __EQ_VS_SH_JP_2006__initialized(this);
		}
		//
		// Object model
		//		

		static public void Build(_MasterAgreementSelectingTail_ _mast_)
		{
					__EQ_VS_SH_JP_.Build(_mast_);
					new __EQ_VS_SH_JP_2006_(_mast_.___._EQ_._VS_._SH_._JP_);
		}
		

		public override void Delete()
		{
			__EQ_VS_PaymentCurrency_.Delete(); __EQ_VS_PaymentCurrency_ = null;
			
			initialized.           Delete(); initialized           = null;
			
			TypedExtension = null;
			
			
			// The tail is captured before __EQ_VS_SH_JP_ is cleared below, because the path starts
			// from that field.
			_MasterAgreementSelectingTail_ tail_ = __EQ_VS_SH_JP_.__EQ_JP_VS_.__EQ_JP.__EQ.__._MasterAgreementSelectingTail_;

			__EQ_VS_SH_JP_._2006_ = null ;
			__EQ_VS_SH_JP_        = null ;

			base.Delete();

			// This runs last, after base.Delete has detached this instance.
			tail_.___._EQ_._JP_._VS_._SH_.Delete();
		}
		
		public __EQ_VS_ __EQ_VS_
		{
			get
			{
				// This reads through __EQ_VS_SH_JP_, so it throws a NullReferenceException once
				// Delete has cleared that field.
				return __EQ_VS_SH_JP_.__EQ_VS_SH_.__EQ_VS_;
			}
		}
	}
	#endregion				

	#region __EQ_VS_SH_JP_2006__initialized
	public class __EQ_VS_SH_JP_2006__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_VS_SH_JP_2006_ __EQ_VS_SH_JP_2006_;

		public __EQ_VS_SH_JP_2006__initialized(__EQ_VS_SH_JP_2006_ __eq_op_sh_eu_2006_)
			:base(__eq_op_sh_eu_2006_, __eq_op_sh_eu_2006_.TypedExtension.initialized)
		{	
			__EQ_VS_SH_JP_2006_ = __eq_op_sh_eu_2006_;
		}
		
		public override void Delete()
		{
			__EQ_VS_SH_JP_2006_ = null;
			
			base.Delete();
		}
		
		/// <summary>
		/// Empty override, so no value is assigned on initialization.
		/// </summary>
		public override void InitializeValue()
		{
		}
		
		
		
		
	}
	#endregion
}
