/*
 * Boolean switches on a 2009 return-total typed extension instance, each of which adds or removes
 * a matching child extension instance when its value is applied. Every class binds to its
 * definition property through the parent's TypedExtension and keeps a back-reference to the parent
 * for its hook methods. Each starts at false, builds its child in SetTypedVariables and deletes it
 * in ResetTypedVariables through a field on the parent.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_SW_IN_AM_2009_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation: TypedPropertyInstance_Boolean
	{
		/// <summary>
		/// Parent instance; the hook methods reach the child extension through it, so it must stay
		/// set until Delete.
		/// </summary>
		public	__EQ_SW_IN_AM_2009_ReturnTotal_		__EQ_SW_IN_AM_2009_ReturnTotal_;

		public __EQ_SW_IN_AM_2009_ReturnTotal__IsNOTAsSpecifiedInMasterConfirmation(__EQ_SW_IN_AM_2009_ReturnTotal_ thisTypedExtention) : base (
			thisTypedExtention,
			thisTypedExtention.TypedExtension.IsNOTAsSpecifiedInMasterConfirmation
			)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = thisTypedExtention;

		}

		/// <summary>
		/// Drops the back-reference before base cleanup; after this, ResetTypedVariables can no
		/// longer reach the child.
		/// </summary>
		public override void Delete()
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = null;
			base.Delete();
		}
		public override void InitializeValue()
		{
			ValueBoolean = false;
		}
		public override void SetTypedVariables()
		{
			// The new object is not kept here; ResetTypedVariables later finds it through the
			// parent's _NOTAsSpecifiedInMasterConfirmation_ field.
			new __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_(this.__EQ_SW_IN_AM_2009_ReturnTotal_);
		}
		/// <summary>
		/// The selected-extension code is not used; the child is deleted whatever the code holds.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_._NOTAsSpecifiedInMasterConfirmation_.Delete();
		}

	}


	public class __EQ_SW_IN_AM_2009_ReturnTotal__HasDeclaredCashDividendPercentage: TypedPropertyInstance_Boolean
	{
		public	__EQ_SW_IN_AM_2009_ReturnTotal_		__EQ_SW_IN_AM_2009_ReturnTotal_;

		public __EQ_SW_IN_AM_2009_ReturnTotal__HasDeclaredCashDividendPercentage(__EQ_SW_IN_AM_2009_ReturnTotal_ thisTypedExtention) : base (
			thisTypedExtention,
			thisTypedExtention.TypedExtension.HasDeclaredCashDividendPercentage
			)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = thisTypedExtention;

		}

		public override void Delete()
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = null;
			base.Delete();
		}
		public override void InitializeValue()
		{
			ValueBoolean = false;
		}
		public override void SetTypedVariables()
		{
			// Same pattern: the child is later reached through the parent's
			// _DeclaredCashDividendPercentage_ field.
			new __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage_(
				this.__EQ_SW_IN_AM_2009_ReturnTotal_);

		}
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_._DeclaredCashDividendPercentage_.Delete();

		}

	}


	public class __EQ_SW_IN_AM_2009_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage: TypedPropertyInstance_Boolean
	{
		public	__EQ_SW_IN_AM_2009_ReturnTotal_		__EQ_SW_IN_AM_2009_ReturnTotal_;

		public __EQ_SW_IN_AM_2009_ReturnTotal__HasDeclaredCashEquivalentDividendPercentage(__EQ_SW_IN_AM_2009_ReturnTotal_ thisTypedExtention) : base (
			thisTypedExtention,
			thisTypedExtention.TypedExtension.HasDeclaredCashEquivalentDividendPercentage
			)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = thisTypedExtention;

		}

		public override void Delete()
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_ = null;
			base.Delete();
		}
		public override void InitializeValue()
		{
			ValueBoolean = false;
		}
		public override void SetTypedVariables()
		{
			new __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage_(
				this.__EQ_SW_IN_AM_2009_ReturnTotal_);

		}
		/// <summary>
		/// Deletes the cash-equivalent child through the parent's field, ignoring the code
		/// argument.
		/// </summary>
		public override void ResetTypedVariables(string managedModePropertySelectedExtensionCode)
		{
			this.__EQ_SW_IN_AM_2009_ReturnTotal_._DeclaredCashEquivalentDividendPercentage_.Delete();

		}

	}

}
