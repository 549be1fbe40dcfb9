/*
 * Two boolean properties of the 2007 extension instance. IsReturnTotal mirrors a return type field
 * reached through the three-way parent. It subscribes to that field's change event and sets its
 * value from the field on each change, on initialization and while loading. SetTypedVariables and
 * ResetTypedVariables create and delete the ReturnTotal instance held by the owner. The
 * initialized property just keeps its owner link.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_EU_2007__IsReturnTotal:TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_EU_2007_ __EQ_SW_SH_EU_2007_;
		private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

		public __EQ_SW_SH_EU_2007__IsReturnTotal(__EQ_SW_SH_EU_2007_ __eq_sw_sh_eu_2007_):base(__eq_sw_sh_eu_2007_,__eq_sw_sh_eu_2007_.TypedExtension.IsReturnTotal)
		{
			__EQ_SW_SH_EU_2007_=__eq_sw_sh_eu_2007_;

			// Every link on this path must already be set when the owner is constructed.
			returnLeg_return_ReturnType=__EQ_SW_SH_EU_2007_.__EQ_SW_SH_EU_.__EQ_EU_SW_.__EQ_SW_.returnLeg_return_ReturnType;
			// The subscription is removed in Delete, before the field is cleared.
			returnLeg_return_ReturnType.ValueChangedEvent+=new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
		}

		public override void Delete()
		{
			returnLeg_return_ReturnType.ValueChangedEvent-=new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
			returnLeg_return_ReturnType=null;
			__EQ_SW_SH_EU_2007_=null;
			base.Delete();
		}

		//Legs
		private bool getValue()
		{
			// True only for the exact value "Total"; any other value, null included, gives false.
			return returnLeg_return_ReturnType.Value=="Total";
		}

		private void ReturnLeg_return_ReturnType_ValueChangedEvent()
		{
			ValueBoolean=getValue();
		}

		//override



		public override void InitializeValue()
		{
			ValueBoolean=getValue();
		}

		public override void InitializeValueWhileLoading()
		{
			ValueBoolean=getValue();
		}

		public override void SetTypedVariables()
		{
			new __EQ_SW_SH_EU_2007_ReturnTotal_(__EQ_SW_SH_EU_2007_);
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			// The extension code passed in is not used; the owner's current ReturnTotal instance
			// is deleted.
			__EQ_SW_SH_EU_2007_._ReturnTotal_.Delete();
		}

	}

	public class __EQ_SW_SH_EU_2007__initialized:TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_EU_2007_ __EQ_SW_SH_EU_2007_;

		public __EQ_SW_SH_EU_2007__initialized(__EQ_SW_SH_EU_2007_ __eq_op_sh_eu_2007_):base(__eq_op_sh_eu_2007_,__eq_op_sh_eu_2007_.TypedExtension.initialized)
		{
			__EQ_SW_SH_EU_2007_=__eq_op_sh_eu_2007_;
		}
		
		public override void Delete()
		{	
			__EQ_SW_SH_EU_2007_=null;
			base.Delete();
		}
				
		public override void InitializeValue()
		{
		}
	}
}
