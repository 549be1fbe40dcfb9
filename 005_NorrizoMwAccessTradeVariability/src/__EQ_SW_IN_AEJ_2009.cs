/*
 * Adds a "2009" typed extension to the EQ_SW_IN_AEJ document type in two layers.
 * __EQ_SW_IN_AEJ_2009 holds the rule-set-level definitions of two boolean properties that have no
 * control. __EQ_SW_IN_AEJ_2009_ is the per-document instance, and it creates property instances
 * bound to those definitions. The IsReturnTotal instance follows the swap's
 * returnLeg_return_ReturnType and keeps its boolean equal to whether that value is "Total".
 * Setting its typed variables creates a _ReturnTotal_ object, and resetting them deletes it. Build
 * runs the parent's Build before it constructs this instance from the parent found under the
 * master-agreement tail.
 */
using Norrizo.MwAccess;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_AEJ_2009 : MonoInheritingModeDocumentTypeExtension
	{
		#region Structure
		public __EQ_SW_IN_AEJ                    __EQ_SW_IN_AEJ;
		
		
		public Property_WithoutControl_Boolean  IsReturnTotal;

		public Property_WithoutControl_Boolean  initialized;
		
		
		public __EQ_SW_IN_AEJ_2009_ReturnTotal          _ReturnTotal;
		
		
		public __EQ_SW_IN_AEJ_2009(RuleSet ruleSet) : base(ruleSet,"EQ_SW_IN_AEJ_2009",ruleSet.__EQ_SW_IN_AEJ,"2009")
		{
      this.__EQ_SW_IN_AEJ             = ruleSet.__EQ_SW_IN_AEJ;
      // Registers this definition on its parent so the parent can reach it through _2009.
      this.__EQ_SW_IN_AEJ._2009       = this;
      IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", null, IsValuePropagatedToTradeSetLegs.False);
      initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
		#endregion
	}
 
	public class __EQ_SW_IN_AEJ_2009_ : TypedExtensionInstance
	{
		public          __EQ_SW_IN_AEJ_                  __EQ_SW_IN_AEJ_;
		public          __EQ_SW_IN_AEJ_2009              TypedExtension;
		public          __EQ_SW_IN_AEJ_2009__initialized             initialized;
		public          __EQ_SW_IN_AEJ_2009__IsReturnTotal           IsReturnTotal;
		
		
		
		public          __EQ_SW_IN_AEJ_2009_ReturnTotal_    _ReturnTotal_;

		
		public __EQ_SW_IN_AEJ_2009_(__EQ_SW_IN_AEJ_ _eq_sw_in_aej_) : base(_eq_sw_in_aej_,_eq_sw_in_aej_.RuleSet.__EQ_SW_IN_AEJ_2009)
		{
			__EQ_SW_IN_AEJ_  = _eq_sw_in_aej_;
			// The back-link on the parent instance lets the parent and other code reach this
			// instance through _2009_.
			__EQ_SW_IN_AEJ_._2009_ = this;
			TypedExtension        = RuleSet.__EQ_SW_IN_AEJ_2009;
			// Both property instances take their definitions from TypedExtension, so it must be
			// assigned first.
			initialized   = new __EQ_SW_IN_AEJ_2009__initialized(this);
			IsReturnTotal   = new __EQ_SW_IN_AEJ_2009__IsReturnTotal(this);
		}
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			__EQ_SW_IN_AEJ_.Build(_mast_);
			new __EQ_SW_IN_AEJ_2009_(_mast_.___._EQ_._SW_._IN_._AEJ_);
		}

		
		#region DataMethods
		/// <summary>
		/// Child properties are deleted first, then the links to the parent, then the base, and
		/// last the node reached through the tail.
		/// </summary>
		public override void Delete()
		{
			IsReturnTotal.Delete();
			IsReturnTotal = null;
			initialized.Delete();
			initialized = null;
			TypedExtension = null;
      // The tail is read here because it is reached through __EQ_SW_IN_AEJ_, which is nulled two
      // lines later.
      _MasterAgreementSelectingTail_  _mast_ = __EQ_SW_IN_AEJ_.__EQ_AEJ_SW_.__EQ_AEJ.__EQ.__._MasterAgreementSelectingTail_;
      __EQ_SW_IN_AEJ_._2009_ = null;
      __EQ_SW_IN_AEJ_ = null;
			base.Delete();
			_mast_.___._EQ_._AEJ_._SW_._IN_.Delete();
		}
		#endregion
		
		
		
	}
	public class __EQ_SW_IN_AEJ_2009__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_AEJ_2009_ __EQ_SW_IN_AEJ_2009_;
		
		public __EQ_SW_IN_AEJ_2009__initialized(__EQ_SW_IN_AEJ_2009_ _eq_sw_in_aej_2009_) : base(_eq_sw_in_aej_2009_,_eq_sw_in_aej_2009_.TypedExtension.initialized)
		{
		  __EQ_SW_IN_AEJ_2009_ = _eq_sw_in_aej_2009_;
		}

		public override void Delete()
		{
		  __EQ_SW_IN_AEJ_2009_ = null;
			base.Delete();
		}
		
		/// <summary>
		/// Left empty, so initializing gives this flag no computed value.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}
	public class __EQ_SW_IN_AEJ_2009__IsReturnTotal : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_AEJ_2009_ __EQ_SW_IN_AEJ_2009_;
    private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

    public __EQ_SW_IN_AEJ_2009__IsReturnTotal(__EQ_SW_IN_AEJ_2009_ _eq_sw_in_aej_2009_) : base(_eq_sw_in_aej_2009_,_eq_sw_in_aej_2009_.TypedExtension.IsReturnTotal)
    {
      __EQ_SW_IN_AEJ_2009_ = _eq_sw_in_aej_2009_;
      returnLeg_return_ReturnType = __EQ_SW_IN_AEJ_2009_.__EQ_SW_IN_AEJ_.__EQ_SW_IN_.__EQ_SW_.returnLeg_return_ReturnType;
      // Keeps the flag in step with the return type. Delete removes this handler.
      returnLeg_return_ReturnType.ValueChangedEvent += ReturnLeg_return_ReturnType_ValueChangedEvent;
    }

    public override void Delete()
    {
      // Without this, the shared return-type property would keep calling into the deleted
      // instance.
      returnLeg_return_ReturnType.ValueChangedEvent -= ReturnLeg_return_ReturnType_ValueChangedEvent;
      returnLeg_return_ReturnType = null;
      __EQ_SW_IN_AEJ_2009_ = null;
			base.Delete();
    }

    private bool getValue()
    {
      // The comparison is exact and case-sensitive: "Total" gives true, while "total", any other
      // value or null gives false.
      return returnLeg_return_ReturnType.Value == "Total";
    }

    private void ReturnLeg_return_ReturnType_ValueChangedEvent()
    {
      ValueBoolean = getValue();
    }

    public override void InitializeValue()
    {
      ValueBoolean =  getValue();
    }

    public override void InitializeValueWhileLoading()
    {
      // The value is derived from the current return type during loading as well.
      ValueBoolean =  getValue();
    }


    public override void SetTypedVariables()
		{
			// The constructor stores the new object in the extension instance's _ReturnTotal_
			// field, which ResetTypedVariables later deletes.
			new __EQ_SW_IN_AEJ_2009_ReturnTotal_(__EQ_SW_IN_AEJ_2009_);
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			__EQ_SW_IN_AEJ_2009_._ReturnTotal_.Delete();
		}
	}
}
