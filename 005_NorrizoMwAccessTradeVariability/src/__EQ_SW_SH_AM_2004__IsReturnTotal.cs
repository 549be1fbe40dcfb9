/*
 * Computes two boolean properties for one __EQ_SW_SH_AM_2004_ instance. IsReturnTotal follows a
 * return type field on a related instance. It subscribes to that field's change event when built,
 * and recomputes on every change, on initialization and while loading, so it is true while the
 * field equals "Total". Its SetTypedVariables creates a ReturnTotal instance, and
 * ResetTypedVariables deletes the one the owner holds. The initialized property only links to its
 * owner and computes nothing.
 */
using Norrizo.MwAccess;
using Norrizo.MwAccess.DataSetFactory;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_SH_AM_2004__initialized:TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_AM_2004_ __EQ_SW_SH_AM_2004_;

		public __EQ_SW_SH_AM_2004__initialized(__EQ_SW_SH_AM_2004_ __eq_op_sh_eu_2004_):base(__eq_op_sh_eu_2004_,__eq_op_sh_eu_2004_.TypedExtension.initialized)
		{
			__EQ_SW_SH_AM_2004_=__eq_op_sh_eu_2004_;
		}
		
		public override void Delete()
		{	
			__EQ_SW_SH_AM_2004_=null;
			base.Delete();
		}
				
		/// <summary>
		/// Empty override, so no starting value is computed for this flag.
		/// </summary>
		public override void InitializeValue()
		{
		}
	}

	public class __EQ_SW_SH_AM_2004__IsReturnTotal:TypedPropertyInstance_Boolean
	{
		public __EQ_SW_SH_AM_2004_ __EQ_SW_SH_AM_2004_;
		private __EQ_SW__returnLeg_return_ReturnType returnLeg_return_ReturnType;

		public __EQ_SW_SH_AM_2004__IsReturnTotal(__EQ_SW_SH_AM_2004_ _here_):base(_here_,_here_.TypedExtension.IsReturnTotal)
		{
			__EQ_SW_SH_AM_2004_=_here_;

			returnLeg_return_ReturnType=__EQ_SW_SH_AM_2004_.__EQ_SW_SH_AM_.__EQ_SW_SH_.__EQ_SW_.returnLeg_return_ReturnType;
			// The handler is detached in Delete, so the return type field drops its reference
			// to this instance on deletion.
			returnLeg_return_ReturnType.ValueChangedEvent+=new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
		}

		public override void Delete()
		{
			// A fresh delegate removes the earlier one because delegates compare equal by target
			// and method.
			returnLeg_return_ReturnType.ValueChangedEvent-=new EventDelegate(ReturnLeg_return_ReturnType_ValueChangedEvent);
			returnLeg_return_ReturnType=null;
			__EQ_SW_SH_AM_2004_=null;
			base.Delete();
		}

		//Legs
		private bool getValue()
		{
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
			new __EQ_SW_SH_AM_2004_ReturnTotal_(__EQ_SW_SH_AM_2004_);
		}

		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			__EQ_SW_SH_AM_2004_._ReturnTotal_.Delete();
		}

	}
}
