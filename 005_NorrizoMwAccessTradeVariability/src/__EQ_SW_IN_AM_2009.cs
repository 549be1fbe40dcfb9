/*
 * Adds a "2009" typed extension to the EQ_SW_IN_AM document type in two layers. The rule-set-level
 * class defines IsReturnTotal and initialized as boolean properties without controls. The
 * per-document class __EQ_SW_IN_AM_2009_ attaches itself to its parent and creates one property
 * instance per definition. IsReturnTotal listens to the swap's return-leg return type and holds
 * true only while that value is exactly "Total". Through SetTypedVariables and ResetTypedVariables
 * it creates and deletes a _ReturnTotal_ object. Build must first build the parent chain, and then
 * it constructs this instance under the tail's EQ/SW/IN/AM node.
 */
using Norrizo.MwAccess;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_AM_2009 : MonoInheritingModeDocumentTypeExtension
	{
		#region Structure
		public __EQ_SW_IN_AM                    __EQ_SW_IN_AM;
		
		
		public Property_WithoutControl_Boolean  IsReturnTotal;

		public Property_WithoutControl_Boolean  initialized;
		
		
		public __EQ_SW_IN_AM_2009_ReturnTotal          _ReturnTotal;
		
		
		public __EQ_SW_IN_AM_2009(RuleSet dataStorage) : base(dataStorage,"EQ_SW_IN_AM_2009",dataStorage.__EQ_SW_IN_AM,"2009")
		{
      this.__EQ_SW_IN_AM             = dataStorage.__EQ_SW_IN_AM;
      // The back-reference lets the parent definition reach this extension through _2009.
      this.__EQ_SW_IN_AM._2009       = this;
      IsReturnTotal = new Property_WithoutControl_Boolean(this, "IsReturnTotal", null, IsValuePropagatedToTradeSetLegs.False);
      initialized = new Property_WithoutControl_Boolean(this, "initialized", null, IsValuePropagatedToTradeSetLegs.False);
		}
		#endregion
	}
 
	public class __EQ_SW_IN_AM_2009_ : TypedExtensionInstance
	{
		public          __EQ_SW_IN_AM_                  __EQ_SW_IN_AM_;
		public          __EQ_SW_IN_AM_2009              TypedExtension;
		public          __EQ_SW_IN_AM_2009__IsReturnTotal           IsReturnTotal;
		public          __EQ_SW_IN_AM_2009__initialized             initialized;
		
		
		
		public          __EQ_SW_IN_AM_2009_ReturnTotal_    _ReturnTotal_;

		
		public __EQ_SW_IN_AM_2009_(__EQ_SW_IN_AM_ _eq_sw_in_am_) : base(_eq_sw_in_am_,_eq_sw_in_am_.RuleSet.__EQ_SW_IN_AM_2009)
		{
			__EQ_SW_IN_AM_  = _eq_sw_in_am_;
			// Registers this instance on the parent, and Delete clears the link again.
			__EQ_SW_IN_AM_._2009_ = this;
			// Assigned before the properties are built, because their constructors read
			// TypedExtension.IsReturnTotal and TypedExtension.initialized.
			TypedExtension        = RuleSet.__EQ_SW_IN_AM_2009;
			IsReturnTotal   = new __EQ_SW_IN_AM_2009__IsReturnTotal(this);
			initialized   = new __EQ_SW_IN_AM_2009__initialized(this);
		}
		public static void Build(_MasterAgreementSelectingTail_ _mast_)
		{
			__EQ_SW_IN_AM_.Build(_mast_);
			new __EQ_SW_IN_AM_2009_(_mast_.___._EQ_._SW_._IN_._AM_);
		}

		
		#region DataMethods
		/// <summary>
		/// Tears down in order: property instances, then the parent link, then the base, then the
		/// node reached through the saved tail.
		/// </summary>
		public override void Delete()
		{
			IsReturnTotal.Delete();
			IsReturnTotal = null;
			initialized.Delete();
			initialized = null;
			TypedExtension = null;
      // The tail must be captured before __EQ_SW_IN_AM_ is set to null, because this path goes
      // through it.
      _MasterAgreementSelectingTail_  _mast_ = __EQ_SW_IN_AM_.__EQ_AM_SW_.__EQ_AM_.__EQ.__._MasterAgreementSelectingTail_;
      __EQ_SW_IN_AM_._2009_ = null;
      __EQ_SW_IN_AM_ = null;
			base.Delete();
			_mast_.___._EQ_._AM_._SW_._IN_.Delete();
		}
		#endregion
		
		
		
	}
	public class __EQ_SW_IN_AM_2009__IsReturnTotal : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_AM_2009_ __EQ_SW_IN_AM_2009_;
    private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

    public __EQ_SW_IN_AM_2009__IsReturnTotal(__EQ_SW_IN_AM_2009_ _here_) : base(_here_,_here_.TypedExtension.IsReturnTotal)
    {
      __EQ_SW_IN_AM_2009_ = _here_;
      returnLeg_return_ReturnType = __EQ_SW_IN_AM_2009_.__EQ_SW_IN_AM_.__EQ_SW_IN_.__EQ_SW_.returnLeg_return_ReturnType;
      // Subscribes so that each change of return type recomputes the flag.
      returnLeg_return_ReturnType.ValueChangedEvent += ReturnLeg_return_ReturnType_ValueChangedEvent;
    }

    public override void Delete()
    {
      // Unsubscribes before the reference is dropped, so that a deleted instance stops receiving
      // events.
      returnLeg_return_ReturnType.ValueChangedEvent -= ReturnLeg_return_ReturnType_ValueChangedEvent;
      returnLeg_return_ReturnType = null;
      __EQ_SW_IN_AM_2009_ = null;
			base.Delete();
    }

    private bool getValue()
    {
      // An example: a return type of "Total" sets true, while "Price", "TOTAL" or null sets false.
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
      // Uses the same derivation while loading, so the flag follows the return type rather than
      // being kept as a separate input.
      ValueBoolean =  getValue();
    }


    public override void SetTypedVariables()
		{
			new __EQ_SW_IN_AM_2009_ReturnTotal_(__EQ_SW_IN_AM_2009_);
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			// Deletes the object created by SetTypedVariables, which its constructor stored in
			// _ReturnTotal_.
			__EQ_SW_IN_AM_2009_._ReturnTotal_.Delete();
		}
	}
	public class __EQ_SW_IN_AM_2009__initialized : TypedPropertyInstance_Boolean
	{
		public __EQ_SW_IN_AM_2009_ __EQ_SW_IN_AM_2009_;
		
		public __EQ_SW_IN_AM_2009__initialized(__EQ_SW_IN_AM_2009_ _eq_sw_in_am_2009_) : base(_eq_sw_in_am_2009_,_eq_sw_in_am_2009_.TypedExtension.initialized)
		{
		  __EQ_SW_IN_AM_2009_ = _eq_sw_in_am_2009_;
		}

		public override void Delete()
		{
		  __EQ_SW_IN_AM_2009_ = null;
			base.Delete();
		}
		
		/// <summary>
		/// No initial value is computed for this flag.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}
}
