/*
 * Two boolean properties of the JP 2009 extension instance. IsReturnTotal follows a return type
 * field taken from the __EQ_SW_ instance behind the JP_SW link. It listens for changes to that
 * field and recomputes on each change, on initialization and while loading. Its typed variable
 * hooks create and delete the owner's ReturnTotal instance in pairs. The initialized property
 * computes nothing and only holds the owner link.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_JP_2009__IsReturnTotal:TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_JP_2009_ __EQ_SW_SH_JP_2009_;
		private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

		public __EQ_SW_SH_JP_2009__IsReturnTotal(__EQ_SW_SH_JP_2009_ __eq_sw_sh_eu_2007_):base(__eq_sw_sh_eu_2007_,__eq_sw_sh_eu_2007_.TypedExtension.IsReturnTotal)
		{
			__EQ_SW_SH_JP_2009_=__eq_sw_sh_eu_2007_;

			returnLeg_return_ReturnType=__EQ_SW_SH_JP_2009_.__EQ_SW_SH_JP_.__EQ_JP_SW_.__EQ_SW_.returnLeg_return_ReturnType;
			// Unsubscribed in Delete before the field is cleared.
			returnLeg_return_ReturnType.ValueChangedEvent+=new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
		}

		public override void Delete()
		{
			// Removal matches the handler added in the constructor because delegates compare by
			// target and method.
			returnLeg_return_ReturnType.ValueChangedEvent-=new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
			returnLeg_return_ReturnType=null;
			__EQ_SW_SH_JP_2009_=null;
			base.Delete();
		}

		//Legs
		private bool getValue()
		{
			// For example, a field value of "Total" yields true and "Price" yields false.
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
			new __EQ_SW_SH_JP_2009_ReturnTotal_(__EQ_SW_SH_JP_2009_);
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			// Expects SetTypedVariables to have run first, so the owner holds an instance to
			// delete.
			__EQ_SW_SH_JP_2009_._ReturnTotal_.Delete();
		}

	}

	public class __EQ_SW_SH_JP_2009__initialized:TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_JP_2009_ __EQ_SW_SH_JP_2009_;

		public __EQ_SW_SH_JP_2009__initialized(__EQ_SW_SH_JP_2009_ __eq_op_sh_eu_2009_):base(__eq_op_sh_eu_2009_,__eq_op_sh_eu_2009_.TypedExtension.initialized)
		{
			__EQ_SW_SH_JP_2009_=__eq_op_sh_eu_2009_;
		}
		
		public override void Delete()
		{	
			__EQ_SW_SH_JP_2009_=null;
			base.Delete();
		}
				
		public override void InitializeValue()
		{
		}
	}
}
