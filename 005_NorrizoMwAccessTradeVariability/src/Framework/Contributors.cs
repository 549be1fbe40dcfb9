/*
 * Declares interfaces only, with no state and no behaviour, so nothing here depends on a call
 * order. The ones with members give a holder read access to typed objects that the contributor
 * keeps. The ones without members can only be used to test or cast an object against the type.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	// Interfaces of the generated rule classes: an instance that contributes to (creates) the
	// typed instance of a shared extension implements the matching interface, so the shared
	// instance can reach back to its contributor. The members are the ones the implementers
	// expose explicitly.

	public interface I__EQ_OP_SettlementType___
	{
		/// <summary>
		/// Both members are get-only, so a holder of the interface can read the contributor's
		/// objects but never replace them.
		/// </summary>
		__EQ_OP_SettlementType_ __EQ_OP_SettlementType_ { get; }
		__EQ_OP_SettlementType___Settlement__ _Settlement__ { get; }
	}

	/// <summary>
	/// The three settlement interfaces return the same first member type and differ only in the
	/// type of the second member.
	/// </summary>
	public interface I__EQ_OP_SettlementType_Cash_
	{
		__EQ_OP_SettlementType_ __EQ_OP_SettlementType_ { get; }
		__EQ_OP_SettlementType_Cash_SettlementCash_ _SettlementCash_ { get; }
	}

	public interface I__EQ_OP_SettlementType_Physical_
	{
		__EQ_OP_SettlementType_ __EQ_OP_SettlementType_ { get; }
		__EQ_OP_SettlementType_Physical_SettlementPhysical_ _SettlementPhysical_ { get; }
	}

	/// <summary>
	/// The SH and IN FxFeature interfaces mirror each other member for member, each using its own
	/// prefix's types.
	/// </summary>
	public interface I__EQ_OP_SH_AEJ_FxFeature_OptionSubType__
	{
		__EQ_OP_SH_AEJ_FxFeature_OptionSubType_ __EQ_OP_SH_AEJ_FxFeature_OptionSubType_ { get; }
		__EQ_OP_SH_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ _FxSpotRateSource_ { get; }
	}

	public interface I__EQ_OP_IN_AEJ_FxFeature_OptionSubType__
	{
		__EQ_OP_IN_AEJ_FxFeature_OptionSubType_ __EQ_OP_IN_AEJ_FxFeature_OptionSubType_ { get; }
		__EQ_OP_IN_AEJ_FxFeature_OptionSubType__FxSpotRateSource_ _FxSpotRateSource_ { get; }
	}

	/// <summary>
	/// Unlike the settlement interfaces, the second member here is the framework's
	/// SharedInfoExtensionSubscribing, not a generated type.
	/// </summary>
	public interface IContributorOf__EQ_OP_SH_EquityOptionPercentInput_
	{
		__EQ_OP_SH_ __EQ_OP_SH_ { get; }
		/// <summary>The subscribing through which the contributor takes the percent input.</summary>
		SharedInfoExtensionSubscribing SharedInfoExtensionSubscribing { get; }
	}

	public interface IContributorOf__EQ_OP_IN_EquityOptionPercentInput_
	{
		__EQ_OP_IN_ __EQ_OP_IN_ { get; }
		/// <summary>The subscribing through which the contributor takes the percent input.</summary>
		SharedInfoExtensionSubscribing SharedInfoExtensionSubscribing { get; }
	}

	/// <summary>
	/// No members, so an implementer can only be recognised by its type.
	/// </summary>
	public interface IContributorOf__EQ_OP_EquityOptionPercentInput_
	{
	}

	public interface IContributorOf_ProductTypeSelecting_TradeState_HasError
	{
	}

	public interface IContributor__of__EQ_DS_OpenUnits_
	{
		/// <summary>
		/// Exposed under the short name _OpenUnits_ rather than the type name, as the variance cap
		/// members and _Tail_ below are.
		/// </summary>
		__EQ_DS_OpenUnits_ _OpenUnits_ { get; }
	}

	public interface IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_
	{
		__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui_ { get; }
	}

	public interface IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml_
	{
	}

	public interface IContributor__of__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_
	{
		__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui_ { get; }
	}

	public interface IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_
	{
		__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui_ { get; }
	}

	public interface IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml_
	{
	}

	public interface IContributor__of__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_
	{
		__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui_ { get; }
	}

	public interface IContributor__of__EQ_SW_Underlyer_
	{
	}

	public interface IContributor__of__EQ_VS_VarianceCap
	{
		__EQ_VS_VarianceCap_ _VarianceCap_ { get; }
	}

	public interface IContributor__of__EQ_VS_VarianceCapSelecting
	{
		__EQ_VS_VarianceCapSelecting_ _VarianceCapSelecting_ { get; }
	}

	public interface IContributor__of__Underlyer_
	{
	}

	public interface I_ContributorOfMasterAgreementSelectingTail_
	{
		_MasterAgreementSelectingTail_ _Tail_ { get; }
	}

	public interface I_ContributorOf__EQ_VS____LevelTypeClosingLevel_
	{
	}

	public interface I_ContributorOf__EQ_VS____LevelTypeInitialLevel_
	{
	}

	public interface I__Contributor__of__EQ_VO_SH_AllDividends_
	{
	}
}
