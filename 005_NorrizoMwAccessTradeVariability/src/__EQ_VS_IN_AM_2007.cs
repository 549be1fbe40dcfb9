/*
 * Defines the "2007" variant of __EQ_VS_IN_AM at two levels. __EQ_VS_IN_AM_2007 is the
 * rule-set-level definition holding the "initialized" property definition. __EQ_VS_IN_AM_2007_ is
 * the instance attached to a node, and it owns an __EQ_VS_IN_AM_2007__initialized value tied to
 * that definition. Build creates the parent instance and then this one. Delete removes the owned
 * property, detaches from the parent, then deletes a node reached from the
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
	#region __EQ_VS_IN_AM_2007
	public class __EQ_VS_IN_AM_2007 : MonoInheritingModeDocumentTypeExtension
	{
		public __EQ_VS_IN_AM __EQ_VS_IN_AM;
		public Property_WithoutControl_Boolean initialized;

		public __EQ_VS_IN_AM_2007(RuleSet        dataStorage)
			: base(dataStorage, "EQ_VS_IN_AM_2007", dataStorage.__EQ_VS_IN_AM, "2007")
		{
			__EQ_VS_IN_AM = dataStorage.__EQ_VS_IN_AM;
			__EQ_VS_IN_AM._2007              = this;

			//switches placeholders
			initialized               = new Property_WithoutControl_Boolean(this, "initialized");
		}
	}
	#endregion

	#region __EQ_VS_IN_AM_2007_
	public class __EQ_VS_IN_AM_2007_ : TypedExtensionInstance
	{
		//
		//	Relationship to parent
		//
		public __EQ_VS_IN_AM_ __EQ_VS_IN_AM_; //JP,EU and AM		
		//
		// Access
		//
		public __EQ_VS_IN_AM_2007          TypedExtension;
		
		
		public __EQ_VS_IN_AM_2007__initialized initialized;


		public __EQ_VS_IN_AM_2007_(__EQ_VS_IN_AM_ __eq_op_sh_eu_)
				   :base(__eq_op_sh_eu_, __eq_op_sh_eu_.RuleSet.__EQ_VS_IN_AM_2007)
		{
			__EQ_VS_IN_AM_ = __eq_op_sh_eu_;
			__EQ_VS_IN_AM_._2007_ = this;
			
			
			// TypedExtension must be set before initialized is created, because the property's
			// base call reads TypedExtension.initialized.
			TypedExtension                 = RuleSet.__EQ_VS_IN_AM_2007;
			
			initialized      = new __EQ_VS_IN_AM_2007__initialized(this);
		}
		//
		// Object model
		//		

		static public void Build(_MasterAgreementSelectingTail_ _mast_)
		{
					__EQ_VS_IN_AM_.Build(_mast_);
					new __EQ_VS_IN_AM_2007_(_mast_.___._EQ_._VS_._IN_._AM_);
		}
		

		public override void Delete()
		{
			
			initialized.           Delete(); initialized           = null;
			
			TypedExtension = null;
			
			
			// The tail is read here because its path starts at __EQ_VS_IN_AM_, which is cleared
			// two steps later.
			_MasterAgreementSelectingTail_ tail_ = __EQ_VS_IN_AM_.__EQ_AM_VS_.__EQ_AM.__EQ.__._MasterAgreementSelectingTail_;

			__EQ_VS_IN_AM_._2007_ = null ;
			__EQ_VS_IN_AM_        = null ;

			base.Delete();

			// This runs after base.Delete, so this instance is already detached when the node
			// reached from the tail is deleted.
			tail_.___._EQ_._AM_._VS_._IN_.Delete();
		}
		
	}
	#endregion				

	#region __EQ_VS_IN_AM_2007__initialized
	public class __EQ_VS_IN_AM_2007__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_VS_IN_AM_2007_ __EQ_VS_IN_AM_2007_;

		public __EQ_VS_IN_AM_2007__initialized(__EQ_VS_IN_AM_2007_ __eq_op_sh_eu_2007_)
			:base(__eq_op_sh_eu_2007_, __eq_op_sh_eu_2007_.TypedExtension.initialized)
		{	
			__EQ_VS_IN_AM_2007_ = __eq_op_sh_eu_2007_;
		}
		
		public override void Delete()
		{
			__EQ_VS_IN_AM_2007_ = null;
			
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
