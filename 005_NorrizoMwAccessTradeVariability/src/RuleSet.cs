/*
 * Assembles one complete rule set. It stores the column names passed in, builds one instance of
 * every extension class with this RuleSet as the constructor argument, and then links properties
 * of different extensions together. Links are made in three ways: by casting a property's
 * PropertyControlLayout to a concrete layout class and passing it the properties it is placed
 * against or follows in tab order, by assigning a new layout object outright, and by giving a
 * property's PropertyXmlAdapter the Swbml sibling nodes it comes after. The linking code reads
 * fields of many extensions at once, so it must run after every extension field has been assigned.
 * The static TryToAddToSeveralDicoList files a referencing property under a referenced one in a
 * SeveralDico and returns false on a repeat.
 */
using System;
using System.Collections.Generic;
using PropertyIdentification = Norrizo.MwAccess.TradeVariability.PropertyIdentification;
using ExtensionIdentification = Norrizo.MwAccess.TradeVariability.ExtensionIdentification;
using PropertyIdentifications = System.Collections.Generic.List<Norrizo.MwAccess.TradeVariability.PropertyIdentification>;
using SeveralDico = System.Collections.Generic.Dictionary<Norrizo.MwAccess.TradeVariability.PropertyIdentification, System.Collections.Generic.List<Norrizo.MwAccess.TradeVariability.PropertyIdentification>>;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Every extension is a public, non-readonly field, so outside code reaches each one directly
	/// by name; inside this class only the constructor assigns them. The class has no instance
	/// methods besides its constructor and two read-only properties, so all setup happens in that
	/// one constructor call and there is no later initialisation step to remember.
	/// </summary>
	public class RuleSet
	{
	
		#region ColumnNames
		/// <summary>
		/// Fourteen column names, one for each constructor argument of the same name, copied as
		/// given with no check for null or empty. The constructor assigns them before it creates
		/// any list or extension, so an extension constructor that reads one of them through the
		/// RuleSet it receives sees the caller's value rather than null.
		/// </summary>
		public string ColumnName_BrokerSpecificIntradayTradeId;
		public string ColumnName_BrokerSpecificIntradayTradeSetId;
		public string ColumnName_TradeDate;
		public string ColumnName_TradeState;
		public string ColumnName_BrokerTradeId;
		public string ColumnName_BrokerTradeLegId;
		public string ColumnName_MwAccessTradeId;
		public string ColumnName_MarkitwireTradeId;
		public string ColumnName_DocumentTypeCode;
		public string ColumnName_UnderlyingDescription;
		public string ColumnName_DealDescription;
		public string ColumnName_PartyALegalEntityBIC;
		public string ColumnName_PartyBLegalEntityBIC;
		public string ColumnName_TradeDirectionDiagram;
		#endregion

		#region Extensions
		/// <summary>
		/// One field per extension class, each built once in the constructor with this RuleSet as
		/// argument. The order of these declarations has no effect on creation. These fields have
		/// no initializers, so each stays null until its own assignment line in the constructor
		/// runs, and that line order is what matters for any extension constructor that reads a
		/// sibling field.
		/// </summary>
		public _Underlyer _Underlyer;
		public _UnadjustedDate _UnadjustedDate;
		public _AdjustableDate_XmlOnly_ComboAndLocation _AdjustableDate_XmlOnly_ComboAndLocation;
		public _AdjustableDate_XmlOnly_NotApplicable _AdjustableDate_XmlOnly_NotApplicable;
		/// <summary>
		/// The wiring reaches _Party.FeeCurrency through party A's __subscribing__Party wrapped in
		/// ExtensionIdentificationSharedInfo, so the identification names FeeCurrency in the
		/// context of party A's product-type extension and not _Party on its own.
		/// </summary>
		public _Party _Party;
		/// <summary>
		/// These three are created together, right after __EQ_OP_SettlementType. In the
		/// constructor's lists, a _SettlementCash property is paired with the
		/// __subscribing__SettlementCash member of __EQ_OP_SettlementTypeCash or of
		/// __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash, and _SettlementPhysical
		/// likewise with the physical pair. One shared property therefore yields two distinct
		/// identifications, one per subscriber.
		/// </summary>
		public _Settlement_ _Settlement_;
		public _SettlementCash _SettlementCash;
		public _SettlementPhysical _SettlementPhysical;
		/// <summary>
		/// Root of the product-type selection extensions. Its TradeState, TradeDate,
		/// ProductTypeName and BelongsToTradeSet properties anchor the first wiring region, which
		/// is why the constructor copies it to a local there before dereferencing it repeatedly.
		/// </summary>
		public _ProductTypeSelecting _ProductTypeSelecting;
		/// <summary>
		/// One extension per trade state, all built in the constructor's Init TradesStates region
		/// after _ProductTypeSelecting_TradeState. Of these, the wiring reads
		/// _RegisteredInMarkitwire for MarkitwireTradeId and AcceptedByPartyA, and
		/// _RegisteredInMwAccess for MwAccessTradeModificationId, as tab-order entries.
		/// </summary>
		public _ProductTypeSelecting_TradeState _ProductTypeSelecting_TradeState;
		public _ProductTypeSelecting_TradeStateCreating _ProductTypeSelecting_TradeStateCreating;
		public _ProductTypeSelecting_TradeState_RegisteredInMwAccess _ProductTypeSelecting_TradeState_RegisteredInMwAccess;
		public _ProductTypeSelecting_TradeState_HasError _ProductTypeSelecting_TradeState_HasError;
		public _ProductTypeSelecting_TradeStateSaved_NeverSentYet _ProductTypeSelecting_TradeStateSaved_NeverSentYet;
		public _ProductTypeSelecting_TradeStateModified _ProductTypeSelecting_TradeStateModified;
		public _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering;
		public _ProductTypeSelecting_TradeState_RegisteredInMarkitwire _ProductTypeSelecting_TradeState_RegisteredInMarkitwire;
		public _ProductTypeSelecting_TradeStateSentToMarkitwire _ProductTypeSelecting_TradeStateSentToMarkitwire;
		public _ProductTypeSelecting_TradeStateRejected _ProductTypeSelecting_TradeStateRejected;
		public _ProductTypeSelecting_TradeStateWithdrawn _ProductTypeSelecting_TradeStateWithdrawn;
		public _ProductTypeSelecting_TradeStateCorrected _ProductTypeSelecting_TradeStateCorrected;
		public _ProductTypeSelecting_TradeStateSaved_NotSentAgain _ProductTypeSelecting_TradeStateSaved_NotSentAgain;
		public _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering;
		public _ProductTypeSelecting_TradeStatePartiallyAccepted _ProductTypeSelecting_TradeStatePartiallyAccepted;
		public _ProductTypeSelecting_TradeStateAcceptedByBothParties _ProductTypeSelecting_TradeStateAcceptedByBothParties;
		public _ProductTypeSelecting_TradeStateTerminated _ProductTypeSelecting_TradeStateTerminated;
		public _ProductTypeSelecting_TradeStateCanceled _ProductTypeSelecting_TradeStatecanceled;
		/// <summary>
		/// Trade-set variants. Their BrokerTradeId, BrokerLegId and StrategyComment properties are
		/// the alternatives against which TradeState and TradeDate of _ProductTypeSelecting are
		/// positioned. The Editable and ReadOnly NoBrokerTradeId variants each supply their own
		/// BrokerTradeId, so both appear in the TradeDate list next to the Yes variant's.
		/// </summary>
		public _ProductTypeSelecting_TradeSetAndTradeState _ProductTypeSelecting_TradeSetAndTradeState;
		public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable;
		public _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly;
		public _ProductTypeSelecting_TradeSetAndTradeStateYes _ProductTypeSelecting_TradeSetAndTradeStateYes;
		public _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg;
		/// <summary>
		/// Master-agreement selection extensions, built after the trade-set group.
		/// _MasterAgreementSelectingTail's MasterAgreement__Displayed_Version__Value_Code receives
		/// tab-order entries in the constructor: null first, then
		/// _MasterAgreementSelectingEQ.AreaCode.
		/// </summary>
		public _MasterAgreementSelecting _MasterAgreementSelecting;
		public _MasterAgreementSelectingTail _MasterAgreementSelectingTail;
		public _MasterAgreementSelectingEQ _MasterAgreementSelectingEQ;
		public _MasterAgreementSelectingEQ_OP _MasterAgreementSelectingEQ_OP;
		public _MasterAgreementSelectingEQ_OP_SH _MasterAgreementSelectingEQ_OP_SH;
		public _MasterAgreementSelectingEQ_OP_IN _MasterAgreementSelectingEQ_OP_IN;
		public _MasterAgreementSelectingEQ_VS _MasterAgreementSelectingEQ_VS;
		public _MasterAgreementSelectingEQ_VS_SH _MasterAgreementSelectingEQ_VS_SH;
		public _MasterAgreementSelectingEQ_VS_IN _MasterAgreementSelectingEQ_VS_IN;
		public _MasterAgreementSelectingEQ_DS _MasterAgreementSelectingEQ_DS;
		public _MasterAgreementSelectingEQ_DS_SH _MasterAgreementSelectingEQ_DS_SH;
		public _MasterAgreementSelectingEQ_DS_IN _MasterAgreementSelectingEQ_DS_IN;
		public _MasterAgreementSelectingEQ_SW _MasterAgreementSelectingEQ_SW;
		public _MasterAgreementSelectingEQ_SW_SH _MasterAgreementSelectingEQ_SW_SH;
		public _MasterAgreementSelectingEQ_SW_IN _MasterAgreementSelectingEQ_SW_IN;
		public _MasterAgreementSelectingEQ_VO _MasterAgreementSelectingEQ_VO;
		public _MasterAgreementSelectingEQ_VO_SH _MasterAgreementSelectingEQ_VO_SH;
		public _MasterAgreementSelectingEQ_VO_IN _MasterAgreementSelectingEQ_VO_IN;
		public __MasterAgreementSelectingCFTC __MasterAgreementSelectingCFTC;
		public __MasterAgreementSelectingMIFID __MasterAgreementSelectingMIFID;
		public __MasterAgreementSelectingReportableProduct __MasterAgreementSelectingReportableProduct;
		public __ __;
		/// <summary>
		/// From here on, field names are built from underscore-separated segments. The constructor
		/// shows some extensions exposing related extensions as members: __EQ_OP has paths such as
		/// _SH._EU.MethodOfAdjustment and
		/// _SettlementType._Election._DefaultSettlementMethod._Physical, and __EQ_OP_ExerciceType
		/// has __EQ_OP._IN. A property can therefore be reached either through its own field here
		/// or through such a member path, and the wiring uses both forms.
		/// </summary>
		public __EQ __EQ;
		public __EQ_OP __EQ_OP;
		public __EQ_VS __EQ_VS;
		public __EQ_VO __EQ_VO;
		public __EQ_SH __EQ_SH;
		public __EQ_IN __EQ_IN;
		public __EQ_AEJ __EQ_AEJ;
		public __EQ_AM __EQ_AM;
		public __EQ_EU __EQ_EU;
		public __EQ_JP __EQ_JP;
		public __EQ_EMEA __EQ_EMEA;
		/// <summary>
		/// Of the ExerciceType group, the wiring positions ExpiryDate_GuiOnly and
		/// EquityExpirationTimeType_GuiOnly of __EQ_OP_ExerciceType. It also uses
		/// EquityExpirationTimeType_XmlOnlyAfter of both the American and the European ExpiryDate
		/// extensions as the Swbml siblings of the specific-time equityExpirationTime node.
		/// </summary>
		public __EQ_OP_ExerciceType __EQ_OP_ExerciceType;
		/// <summary>
		/// __EQ_OP_AM_2009_SpecificTime is reached through ExtensionIdentificationSupplement, which
		/// pairs the extension with the __subscribing___EQ_OP_AM_2009 member of __EQ_OP_SH_AM_2009
		/// or of __EQ_OP_IN_AM_2009. Its Minute property is therefore listed once per subscriber
		/// when SettlementType is positioned.
		/// </summary>
		public __EQ_OP_AM_2009 __EQ_OP_AM_2009;
		public __EQ_OP_AM_2009_SpecificTime __EQ_OP_AM_2009_SpecificTime;
		public __EQ_OP_ExerciceTypeAmerican __EQ_OP_ExerciceTypeAmerican;
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate __EQ_OP_ExerciceTypeAmerican_CommencementDate;
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate;
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable;
		public __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation;
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate __EQ_OP_ExerciceTypeAmerican_ExpiryDate;
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate;
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable;
		public __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation;
		public __EQ_OP_ExerciceTypeEuropean __EQ_OP_ExerciceTypeEuropean;
		public __EQ_OP_ExerciceTypeEuropean_ExpiryDate __EQ_OP_ExerciceTypeEuropean_ExpiryDate;
		public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate;
		public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable;
		public __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation;
		public __EQ_OP_ListedExpiryDateEntry __EQ_OP_ListedExpiryDateEntry;
		/// <summary>
		/// __EQ_OP_SettlementTypeCash, __EQ_OP_SettlementTypePhysical and the two
		/// DefaultSettlementMethod variants each carry a __subscribing__ member. The constructor
		/// wraps that member in ExtensionIdentificationSharedInfo wherever it needs a
		/// _SettlementCash or _SettlementPhysical property in the context of that settlement
		/// choice.
		/// </summary>
		public __EQ_OP_SettlementType __EQ_OP_SettlementType;
		public __EQ_OP_SettlementTypePhysical __EQ_OP_SettlementTypePhysical;
		public __EQ_OP_SettlementTypeCash __EQ_OP_SettlementTypeCash;
		public __EQ_OP_SettlementTypeElection __EQ_OP_SettlementTypeElection;
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethod __EQ_OP_SettlementTypeElection_DefaultSettlementMethod;
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical;
		public __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash;
		public __EQ_OP_PaymentDate __EQ_OP_PaymentDate;
		public __EQ_OP_SH __EQ_OP_SH;
		/// <summary>
		/// When other properties list HedgeLevel, StrikePercentage or PricePerOptionPercentage of
		/// this percent-input extension as anchors or tab entries, these appear paired with
		/// __subscribing__EQ_OP_SH_EquityOptionPercentInput from __EQ_OP_SH_AEJ or from
		/// __EQ_OP_SH_JP_EquityOptionPercentInput. The IN counterpart below follows the same
		/// pattern, with ImpliedLevel in place of HedgeLevel.
		/// </summary>
		public __EQ_OP_SH_EquityOptionPercentInput __EQ_OP_SH_EquityOptionPercentInput;
		public __EQ_OP_IN __EQ_OP_IN;
		public __EQ_OP_IN_EquityOptionPercentInput __EQ_OP_IN_EquityOptionPercentInput;
		public __EQ_OP_IN_ExchangeTradedContractNearest __EQ_OP_IN_ExchangeTradedContractNearest;
		public __EQ_OP_IN_MultipleExchangeIndexAnnexFallback __EQ_OP_IN_MultipleExchangeIndexAnnexFallback;
		public __EQ_OP_IN_ComponentSecurityIndexAnnexFallback __EQ_OP_IN_ComponentSecurityIndexAnnexFallback;
		public __EQ_OP_SH_DeltaCross __EQ_OP_SH_DeltaCross;
		public __EQ_OP_IN_DeltaCross __EQ_OP_IN_DeltaCross;
		public __EQ_SH_AEJ __EQ_SH_AEJ;
		public __EQ_SH_AM __EQ_SH_AM;
		public __EQ_SH_EU __EQ_SH_EU;
		public __EQ_SH_JP __EQ_SH_JP;
		public __EQ_SH_EMEA __EQ_SH_EMEA;
		public __EQ_IN_AEJ __EQ_IN_AEJ;
		public __EQ_IN_AM __EQ_IN_AM;
		public __EQ_IN_EU __EQ_IN_EU;
		public __EQ_IN_JP __EQ_IN_JP;
		public __EQ_IN_EMEA __EQ_IN_EMEA;
		public __EQ_AEJ_OP __EQ_AEJ_OP;
		public __EQ_AM_OP __EQ_AM_OP;
		public __EQ_EU_OP __EQ_EU_OP;
		public __EQ_JP_OP __EQ_JP_OP;
		public __EQ_EMEA_OP __EQ_EMEA_OP;
		public __EQ_OP_SH_AEJ __EQ_OP_SH_AEJ;
		public __EQ_OP_SH_AEJ_DeltaCross __EQ_OP_SH_AEJ_DeltaCross;
		public __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross;
		public __EQ_OP_SH_AEJ_2005 __EQ_OP_SH_AEJ_2005;
		public __EQ_OP_SH_AEJ_2008 __EQ_OP_SH_AEJ_2008;
		public __EQ_OP_SH_JP __EQ_OP_SH_JP;
		public __EQ_OP_SH_JP_EquityOptionPercentInput __EQ_OP_SH_JP_EquityOptionPercentInput;
		public __EQ_OP_SH_JP_2005 __EQ_OP_SH_JP_2005;
		public __EQ_OP_SH_JP_2008 __EQ_OP_SH_JP_2008;
		public __EQ_OP_SH_EMEA __EQ_OP_SH_EMEA;
		public __EQ_OP_SH_EMEA_2010 __EQ_OP_SH_EMEA_2010;
		public __EQ_OP_SH_AM __EQ_OP_SH_AM;
		public __EQ_OP_SH_AM_DeltaCross __EQ_OP_SH_AM_DeltaCross;
		public __EQ_OP_SH_AM_DeltaCross_CrossExchange __EQ_OP_SH_AM_DeltaCross_CrossExchange;
		public __EQ_OP_SH_AM_2004 __EQ_OP_SH_AM_2004;
		public __EQ_OP_SH_AM_2008 __EQ_OP_SH_AM_2008;
		public __EQ_OP_SH_AM_2009 __EQ_OP_SH_AM_2009;
		public __EQ_OP_SH_EU __EQ_OP_SH_EU;
		public __EQ_OP_SH_EU_2004 __EQ_OP_SH_EU_2004;
		public __EQ_OP_SH_EU_2007 __EQ_OP_SH_EU_2007;
		/// <summary>
		/// _OptionSubTypecrossCurrency and _OptionSubTypecomposite each carry
		/// __subscribing__FxSpotRateSource. The cash PeriodMultiplier lists
		/// FxSpotRateSource.FxDetails once under each of them, and FxDetails.BusinessCenter once
		/// under each through ExtensionIdentificationSupplement. NotionalAmount and
		/// NotionalCurrency of the FxFeature extension are tied together as an amount and its
		/// currency.
		/// </summary>
		public __EQ_OP_SH_AEJ_FxFeature __EQ_OP_SH_AEJ_FxFeature;
		public __EQ_OP_SH_AEJ_OptionSubType __EQ_OP_SH_AEJ_OptionSubType;
		public __EQ_OP_SH_AEJ_FxFeature_OptionSubType __EQ_OP_SH_AEJ_FxFeature_OptionSubType;
		public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto;
		public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency;
		public __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite;
		public __EQ_OP_IN_AEJ __EQ_OP_IN_AEJ;
		public __EQ_OP_IN_AEJ_2005 __EQ_OP_IN_AEJ_2005;
		public __EQ_OP_IN_AEJ_2008 __EQ_OP_IN_AEJ_2008;
		public __EQ_OP_IN_JP __EQ_OP_IN_JP;
		public __EQ_OP_IN_JP_EquityOptionPercentInput __EQ_OP_IN_JP_EquityOptionPercentInput;
		public __EQ_OP_IN_JP_2005 __EQ_OP_IN_JP_2005;
		public __EQ_OP_IN_JP_2008 __EQ_OP_IN_JP_2008;
		public __EQ_OP_IN_EMEA __EQ_OP_IN_EMEA;
		public __EQ_OP_IN_EMEA_2010 __EQ_OP_IN_EMEA_2010;
		public __EQ_OP_IN_AM __EQ_OP_IN_AM;
		public __EQ_OP_IN_AM_DeltaCross __EQ_OP_IN_AM_DeltaCross;
		public __EQ_OP_IN_AM_2004 __EQ_OP_IN_AM_2004;
		public __EQ_OP_IN_AM_2008 __EQ_OP_IN_AM_2008;
		public __EQ_OP_IN_AM_2009 __EQ_OP_IN_AM_2009;
		public __EQ_OP_IN_EU __EQ_OP_IN_EU;
		public __EQ_OP_IN_EU_2004 __EQ_OP_IN_EU_2004;
		public __EQ_OP_IN_EU_2007 __EQ_OP_IN_EU_2007;
		/// <summary>
		/// The IN branch of this chain mirrors the SH one member for member. In the cash
		/// PeriodMultiplier list, the IN set follows directly after the SH set, in the same order.
		/// </summary>
		public __EQ_OP_IN_AEJ_FxFeature __EQ_OP_IN_AEJ_FxFeature;
		public __EQ_OP_IN_AEJ_OptionSubType __EQ_OP_IN_AEJ_OptionSubType;
		public __EQ_OP_IN_AEJ_FxFeature_OptionSubType __EQ_OP_IN_AEJ_FxFeature_OptionSubType;
		public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto __EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto;
		public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency;
		public __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite;
		public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource;
		public __EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource __EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource;
		public __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails;
		public __EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails __EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails;
		/// <summary>
		/// __EQ_OP also exposes RelatedExchange_GuiOnly through _SH._EMEA and _IN._EMEA, and both
		/// are listed as tab-order entries of NumberOfOptions.
		/// </summary>
		public __EQ_OP_IN_EMEA_RelatedExchange __EQ_OP_IN_EMEA_RelatedExchange;
		public __EQ_OP_SH_EMEA_RelatedExchange __EQ_OP_SH_EMEA_RelatedExchange;
		public __EQ_VS_PaymentCurrency __EQ_VS_PaymentCurrency;
		/// <summary>
		/// These two VS level-type classes carry four underscores in their names and are separate
		/// from the _SH_ and _IN_ LevelType classes. InitialLevel of the initial-level one is
		/// reached through __subscribing__EQ_VS____LevelTypeInitialLevel on
		/// __EQ_VS_SH_LevelTypeInitialLevel and __EQ_VS_IN_LevelTypeInitialLevel, and the wiring
		/// lists it once per subscriber.
		/// </summary>
		public __EQ_VS____LevelTypeClosingLevel __EQ_VS____LevelTypeClosingLevel;
		public __EQ_VS____LevelTypeInitialLevel __EQ_VS____LevelTypeInitialLevel;
		public __EQ_VS_ListedExpiryDateEntry __EQ_VS_ListedExpiryDateEntry;
		public __EQ_VS_ValuationDate_GuiOnly __EQ_VS_ValuationDate_GuiOnly;
		public __EQ_VS_ObservationStartDate_GuiOnly __EQ_VS_ObservationStartDate_GuiOnly;
		/// <summary>
		/// __EQ_VS_VarianceCapSelecting.HasVarianceCap is reached through subscribers on
		/// __EQ_VS_IN, __EQ_VS_SH_AEJ, __EQ_VS_SH_AM and __EQ_VS_SH_JP. __EQ_VS_SH_EU supplies its
		/// own HasVarianceCap directly, and that one appears in the Swbml sibling list of
		/// VolatilityStrikeCapMultiplier.
		/// </summary>
		public __EQ_VS_VarianceCap __EQ_VS_VarianceCap;
		public __EQ_VS_VarianceCapSelecting __EQ_VS_VarianceCapSelecting;
		public __EQ_VS_VarianceCapSelected __EQ_VS_VarianceCapSelected;
		public __EQ_VS_SH __EQ_VS_SH;
		/// <summary>
		/// __EQ_VS_SH_AllDividends.BooleanValue is listed under four subscribers,
		/// __EQ_VS_SH_AEJ_2007, _AM_2007, _EU_2005 and _EU_2007, as alternatives to NonStandardN
		/// when __EQ_VS.PeriodMultiplier is positioned.
		/// </summary>
		public __EQ_VS_SH_AllDividends __EQ_VS_SH_AllDividends;
		public __EQ_VS_SH_LevelType __EQ_VS_SH_LevelType;
		public __EQ_VS_SH_LevelTypeClosingLevel __EQ_VS_SH_LevelTypeClosingLevel;
		public __EQ_VS_SH_LevelTypeInitialLevel __EQ_VS_SH_LevelTypeInitialLevel;
		public __EQ_VS_IN __EQ_VS_IN;
		public __EQ_VS_IN_LevelType __EQ_VS_IN_LevelType;
		public __EQ_VS_IN_LevelTypeClosingLevel __EQ_VS_IN_LevelTypeClosingLevel;
		public __EQ_VS_IN_LevelTypeExpiringLevel __EQ_VS_IN_LevelTypeExpiringLevel;
		public __EQ_VS_IN_LevelTypeInitialLevel __EQ_VS_IN_LevelTypeInitialLevel;
		public __EQ_EU_VS __EQ_EU_VS;
		public __EQ_AEJ_VS __EQ_AEJ_VS;
		public __EQ_JP_VS __EQ_JP_VS;
		public __EQ_AM_VS __EQ_AM_VS;
		public __EQ_VS_SH_EU __EQ_VS_SH_EU;
		public __EQ_VS_SH_AEJ __EQ_VS_SH_AEJ;
		public __EQ_VS_SH_JP __EQ_VS_SH_JP;
		public __EQ_VS_SH_AM __EQ_VS_SH_AM;
		public __EQ_VS_IN_EU __EQ_VS_IN_EU;
		public __EQ_VS_IN_AEJ __EQ_VS_IN_AEJ;
		public __EQ_VS_IN_JP __EQ_VS_IN_JP;
		public __EQ_VS_IN_AM __EQ_VS_IN_AM;
		public __EQ_VS_SH_EU_2005 __EQ_VS_SH_EU_2005;
		public __EQ_VS_SH_EU_2007 __EQ_VS_SH_EU_2007;
		public __EQ_VS_SH_AEJ_2007 __EQ_VS_SH_AEJ_2007;
		public __EQ_VS_SH_JP_2006 __EQ_VS_SH_JP_2006;
		public __EQ_VS_SH_AM_2007 __EQ_VS_SH_AM_2007;
		public __EQ_VS_SH_AM_2004 __EQ_VS_SH_AM_2004;
		public __EQ_VS_IN_EU_2005 __EQ_VS_IN_EU_2005;
		public __EQ_VS_IN_EU_2007 __EQ_VS_IN_EU_2007;
		public __EQ_VS_IN_AEJ_2007 __EQ_VS_IN_AEJ_2007;
		public __EQ_VS_IN_JP_2006 __EQ_VS_IN_JP_2006;
		public __EQ_VS_IN_AM_2007 __EQ_VS_IN_AM_2007;
		public __EQ_VS_IN_AM_2004 __EQ_VS_IN_AM_2004;
		/// <summary>
		/// __EQ_AEJ_VS.WithFxRateEntry and __EQ_AEJ_VS_WithFxRateEntry.VegaFxSpotRate are the
		/// alternatives to VarianceStrikePrice above __EQ_VS.VegaNotionalAmount.
		/// </summary>
		public __EQ_AEJ_VS_FxFeature __EQ_AEJ_VS_FxFeature;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource __EQ_AEJ_VS_FxFeature_FxSpotRateSource;
		public __EQ_AEJ_VS_WithFxRateEntry __EQ_AEJ_VS_WithFxRateEntry;
		/// <summary>
		/// DS extensions. NumberOfYears gets LEReceivingFixedNegociatedDividends and the
		/// RelatedExchangeId of __EQ_DS_SH_EU and __EQ_DS_IN_EU as tab-order entries.
		/// SettlementCurrency gets a new PropertyControlLayout_TopOfThe3rdColumn that lists
		/// NumberOfShares_GuiOnly, NumberOfBaskets_GuiOnly and LEReceivingFixedNegociatedDividends.
		/// </summary>
		public __EQ_DS __EQ_DS;
		public __EQ_DS_OpenUnits __EQ_DS_OpenUnits;
		public __EQ_DS_SH __EQ_DS_SH;
		public __EQ_DS_IN __EQ_DS_IN;
		public __EQ_EU_DS __EQ_EU_DS;
		public __EQ_JP_DS __EQ_JP_DS;
		public __EQ_DS_SH_EU __EQ_DS_SH_EU;
		public __EQ_DS_SH_JP __EQ_DS_SH_JP;
		public __EQ_DS_IN_EU __EQ_DS_IN_EU;
		public __EQ_DS_IN_JP __EQ_DS_IN_JP;
		public __EQ_DS_SH_EU_2006 __EQ_DS_SH_EU_2006;
		public __EQ_DS_SH_JP_2008 __EQ_DS_SH_JP_2008;
		public __EQ_DS_IN_EU_2006 __EQ_DS_IN_EU_2006;
		public __EQ_DS_IN_JP_2008 __EQ_DS_IN_JP_2008;
		public __EQ_DS_IN_JP_AppendAtLast __EQ_DS_IN_JP_AppendAtLast;
		/// <summary>
		/// SW extensions. BulletEquity and FixedRate each have No and Yes variants. The two
		/// scheduling methods, ParameterDriven and ListDateEntry, each repeat those and add BEFR
		/// combinations NoNo, YesNo, NoYes and YesYes, and BEFRNoNo splits again on
		/// InterestLegDriven No and Yes. The wiring reaches the _RCReturnGui and _RCInterestGui
		/// properties through __subscribing__ members of these combination classes.
		/// </summary>
		public __EQ_SW __EQ_SW;
		public __EQ_SW_Underlyer __EQ_SW_Underlyer;
		public __EQ_SW_BulletEquity __EQ_SW_BulletEquity;
		public __EQ_SW_BulletEquityNo __EQ_SW_BulletEquityNo;
		public __EQ_SW_BulletEquityYes __EQ_SW_BulletEquityYes;
		public __EQ_SW_FixedRate __EQ_SW_FixedRate;
		public __EQ_SW_FixedRateNo __EQ_SW_FixedRateNo;
		public __EQ_SW_FixedRateYes __EQ_SW_FixedRateYes;
		public __EQ_SW_SchedulingMethod __EQ_SW_SchedulingMethod;
		public __EQ_SW_SchedulingMethodParameterDriven __EQ_SW_SchedulingMethodParameterDriven;
		public __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo;
		public __EQ_SW_SchedulingMethodParameterDriven_FixedRate __EQ_SW_SchedulingMethodParameterDriven_FixedRate;
		public __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo;
		public __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFR __EQ_SW_SchedulingMethodParameterDriven_BEFR;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo;
		public __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes;
		public __EQ_SW_SchedulingMethodListDateEntry __EQ_SW_SchedulingMethodListDateEntry;
		public __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo;
		public __EQ_SW_SchedulingMethodListDateEntry_FixedRate __EQ_SW_SchedulingMethodListDateEntry_FixedRate;
		public __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo;
		public __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR __EQ_SW_SchedulingMethodListDateEntry_BEFR;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo;
		public __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes;
		/// <summary>
		/// __EQ_SW_FX.swbEquitySwapDetails_swbReferenceInitialPrice is the single alternative to
		/// the initial-price currency when the initial-price amount is positioned.
		/// </summary>
		public __EQ_SW_FX __EQ_SW_FX;
		public __EQ_SW_SH __EQ_SW_SH;
		public __EQ_SW_SH_DeltaCross __EQ_SW_SH_DeltaCross;
		public __EQ_SW_IN __EQ_SW_IN;
		public __EQ_SW_IN_DeltaCross __EQ_SW_IN_DeltaCross;
		public __EQ_EU_SW __EQ_EU_SW;
		public __EQ_AM_SW __EQ_AM_SW;
		public __EQ_JP_SW __EQ_JP_SW;
		public __EQ_AEJ_SW __EQ_AEJ_SW;
		public __EQ_SW_SH_EU __EQ_SW_SH_EU;
		public __EQ_SW_SH_AM __EQ_SW_SH_AM;
		public __EQ_SW_SH_AM_DeltaCross __EQ_SW_SH_AM_DeltaCross;
		public __EQ_SW_SH_AM_DeltaCross_CrossExchange __EQ_SW_SH_AM_DeltaCross_CrossExchange;
		public __EQ_SW_SH_JP __EQ_SW_SH_JP;
		public __EQ_SW_SH_AEJ __EQ_SW_SH_AEJ;
		public __EQ_SW_SH_AEJ_DeltaCross __EQ_SW_SH_AEJ_DeltaCross;
		public __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross;
		public __EQ_SW_IN_EU __EQ_SW_IN_EU;
		public __EQ_SW_IN_AM __EQ_SW_IN_AM;
		public __EQ_SW_IN_JP __EQ_SW_IN_JP;
		public __EQ_SW_IN_AEJ __EQ_SW_IN_AEJ;
		public __EQ_SW_SH_EU_2007 __EQ_SW_SH_EU_2007;
		public __EQ_SW_SH_EU_2009 __EQ_SW_SH_EU_2009;
		public __EQ_SW_SH_EU_2010 __EQ_SW_SH_EU_2010;
		public __EQ_SW_SH_AM_2004 __EQ_SW_SH_AM_2004;
		public __EQ_SW_SH_AM_2009 __EQ_SW_SH_AM_2009;
		public __EQ_SW_SH_JP_2009 __EQ_SW_SH_JP_2009;
		public __EQ_SW_SH_AEJ_2005 __EQ_SW_SH_AEJ_2005;
		public __EQ_SW_SH_AEJ_2008 __EQ_SW_SH_AEJ_2008;
		public __EQ_SW_SH_AEJ_2009 __EQ_SW_SH_AEJ_2009;
		public __EQ_SW_IN_EU_2007 __EQ_SW_IN_EU_2007;
		public __EQ_SW_IN_EU_2009 __EQ_SW_IN_EU_2009;
		public __EQ_SW_IN_AM_2004 __EQ_SW_IN_AM_2004;
		public __EQ_SW_IN_AM_2009 __EQ_SW_IN_AM_2009;
		public __EQ_SW_IN_JP_2009 __EQ_SW_IN_JP_2009;
		public __EQ_SW_IN_AEJ_2005 __EQ_SW_IN_AEJ_2005;
		public __EQ_SW_IN_AEJ_2009 __EQ_SW_IN_AEJ_2009;
		/// <summary>
		/// The ReturnTotal extensions below are wired in the constructor's last region. Each call
		/// there positions a dividend-related property against a dividend date reference or an
		/// IsNOTAsSpecifiedInMasterConfirmation flag, with the matching PaymentDateOffset period
		/// multiplier as an alternative.
		/// </summary>
		public __EQ_SW_Return __EQ_SW_Return;
		public __EQ_SW_ReturnTotal __EQ_SW_ReturnTotal;
		public __EQ_SW_ReturnPrice __EQ_SW_ReturnPrice;
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009 __EQ_SW_IN_ReturnTotal_PanAsia_2009;
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates;
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates;
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence;
		public __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates;
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009 __EQ_SW_SH_ReturnTotal_PanAsia_2009;
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio;
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation;
		public __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;
		public __EQ_SW_ReturnTotal_DivRatioInUL __EQ_SW_ReturnTotal_DivRatioInUL;
		public __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset;
		public __EQ_SW_IN_EU_ReturnTotal __EQ_SW_IN_EU_ReturnTotal;
		public __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset;
		public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage;
		public __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage;
		public __EQ_SW_IN_AM_2009_ReturnTotal __EQ_SW_IN_AM_2009_ReturnTotal;
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;
		public __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage;
		public __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage;
		public __EQ_SW_SH_AM_2004_ReturnTotal __EQ_SW_SH_AM_2004_ReturnTotal;
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;
		public __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;
		public __EQ_SW_SH_AM_2009_ReturnTotal __EQ_SW_SH_AM_2009_ReturnTotal;
		public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;
		public __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;
		public __EQ_SW_SH_EU_2007_ReturnTotal __EQ_SW_SH_EU_2007_ReturnTotal;
		public __EQ_SW_SH_EU_2009_ReturnTotal __EQ_SW_SH_EU_2009_ReturnTotal;
		public __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset;
		public __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage;
		public __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC;
		public __EQ_SW_SH_EU_2010_ReturnTotal __EQ_SW_SH_EU_2010_ReturnTotal;
		public __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset;
		public __EQ_SW_SH_JP_2009_ReturnTotal __EQ_SW_SH_JP_2009_ReturnTotal;
		public __EQ_SW_IN_JP_2009_ReturnTotal __EQ_SW_IN_JP_2009_ReturnTotal;
		public __EQ_SW_IN_AEJ_2009_ReturnTotal __EQ_SW_IN_AEJ_2009_ReturnTotal;
		public __EQ_SW_IN_AEJ_2005_ReturnTotal __EQ_SW_IN_AEJ_2005_ReturnTotal;
		public __EQ_SW_SH_AEJ_2008_ReturnTotal __EQ_SW_SH_AEJ_2008_ReturnTotal;
		public __EQ_SW_SH_AEJ_2009_ReturnTotal __EQ_SW_SH_AEJ_2009_ReturnTotal;
		public __EQ_SW_SH_AEJ_2005_ReturnTotal __EQ_SW_SH_AEJ_2005_ReturnTotal;
		public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation;
		public __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset;
		/// <summary>
		/// VO extensions split on FxFeature True and False and on SpecificVolatilityCap true and
		/// false. Each side of a pair supplies its own VegaNotionalAmount or cap factor, and the
		/// wiring lists both sides of a pair next to each other as alternatives.
		/// </summary>
		public __EQ_VO_ListedExpiryDateEntry __EQ_VO_ListedExpiryDateEntry;
		public __EQ_VO_ValuationDate_GuiOnly __EQ_VO_ValuationDate_GuiOnly;
		public __EQ_VO_ObservationStartDate_GuiOnly __EQ_VO_ObservationStartDate_GuiOnly;
		public __EQ_VO_FxFeature __EQ_VO_FxFeature;
		public __EQ_VO_FxFeatureTrue __EQ_VO_FxFeatureTrue;
		public __EQ_VO_FxFeatureFalse __EQ_VO_FxFeatureFalse;
		public __EQ_VO_SpecificVolatilityCap __EQ_VO_SpecificVolatilityCap;
		public __EQ_VO_SpecificVolatilityCaptrue __EQ_VO_SpecificVolatilityCaptrue;
		public __EQ_VO_SpecificVolatilityCapfalse __EQ_VO_SpecificVolatilityCapfalse;
		public __EQ_VO_SH __EQ_VO_SH;
		public __EQ_VO_SH_AllDividends __EQ_VO_SH_AllDividends;
		public __EQ_VO_LevelType __EQ_VO_LevelType;
		public __EQ_VO_LevelTypeClosingLevel __EQ_VO_LevelTypeClosingLevel;
		public __EQ_VO_LevelTypeInitialLevel __EQ_VO_LevelTypeInitialLevel;
		public __EQ_VO_IN __EQ_VO_IN;
		public __EQ_EU_VO __EQ_EU_VO;
		public __EQ_AEJ_VO __EQ_AEJ_VO;
		public __EQ_JP_VO __EQ_JP_VO;
		public __EQ_AM_VO __EQ_AM_VO;
		public __EQ_EMEA_VO __EQ_EMEA_VO;
		public __EQ_VO_SH_EU __EQ_VO_SH_EU;
		public __EQ_VO_SH_AEJ __EQ_VO_SH_AEJ;
		public __EQ_VO_SH_JP __EQ_VO_SH_JP;
		public __EQ_VO_SH_AM __EQ_VO_SH_AM;
		public __EQ_VO_SH_EMEA __EQ_VO_SH_EMEA;
		public __EQ_VO_IN_EU __EQ_VO_IN_EU;
		public __EQ_VO_IN_AEJ __EQ_VO_IN_AEJ;
		public __EQ_VO_IN_JP __EQ_VO_IN_JP;
		public __EQ_VO_IN_AM __EQ_VO_IN_AM;
		public __EQ_VO_IN_EMEA __EQ_VO_IN_EMEA;
		/// <summary>
		/// The _NONE classes for SH carry __subscribing__EQ_VO_SH_AllDividends. The wiring lists
		/// the AEJ, EU and EMEA ones as alternatives to swbExpectedNOverride for the VO
		/// PeriodMultiplier.
		/// </summary>
		public __EQ_VO_SH_EU_NONE __EQ_VO_SH_EU_NONE;
		public __EQ_VO_SH_AEJ_NONE __EQ_VO_SH_AEJ_NONE;
		public __EQ_VO_SH_JP_NONE __EQ_VO_SH_JP_NONE;
		public __EQ_VO_SH_AM_NONE __EQ_VO_SH_AM_NONE;
		public __EQ_VO_SH_EMEA_NONE __EQ_VO_SH_EMEA_NONE;
		public __EQ_VO_IN_EU_NONE __EQ_VO_IN_EU_NONE;
		public __EQ_VO_IN_AEJ_NONE __EQ_VO_IN_AEJ_NONE;
		public __EQ_VO_IN_JP_NONE __EQ_VO_IN_JP_NONE;
		public __EQ_VO_IN_AM_NONE __EQ_VO_IN_AM_NONE;
		public __EQ_VO_IN_EMEA_NONE __EQ_VO_IN_EMEA_NONE;
		/// <summary>
		/// __EQ_AEJ_VO_HongKongLike.NonDeliverable is an alternative anchor for three VO notional
		/// properties: the VegaNotionalAmount of both FxFeature variants and
		/// __EQ_AEJ_VO_FxFeature.SettlementCurrencyVegaNotionalAmount.
		/// </summary>
		public __EQ_AEJ_VO_HongKongLike __EQ_AEJ_VO_HongKongLike;
		public __EQ_AEJ_VO_FxFeature __EQ_AEJ_VO_FxFeature;
		public __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource;
		#endregion

		#region Layout constants
		/// <summary>
		/// Tab page size 970 by 416, with padding 10 horizontally and 20 vertically. These are
		/// const, so their values are compiled into any assembly that uses them, and code there
		/// only sees a change after it is recompiled.
		/// </summary>
		public const int Const_TabPage_Size_Width = 970;
		public const int Const_TabPage_Size_Height = 416;
		public const int Const_TabPage_Padding_X = 10;
		public const int Const_TabPage_Padding_Y = 20;
		/// <summary>
		/// Label height 13 and box height 20 differ by 7. The label's vertical shift against its
		/// box is a separate constant of 1 further down, so changing either height does not move
		/// the label by itself.
		/// </summary>
		public const int Const_Property_Label_Height = 13;
		public const int Const_Property_Box_Height = 20;
		/// <summary>
		/// Label 155 wide and box 150 wide. With Const_Property_BetweenLabelAndBox of 5 between
		/// them, the three sum to 155 + 5 + 150 = 310.
		/// </summary>
		public const int Const_Property_Label_Width = 155;
		public const int Const_Property_Box_Width = 150;
		/// <summary>
		/// A value box that shares its row with a currency box is 100 wide and the currency box is
		/// 49 wide, with an X shift of 1 between them: 100 + 1 + 49 = 150, the same as
		/// Const_Property_Box_Width.
		/// </summary>
		public const int Const_Property_Box_Width_WithCurrency = 100;
		public const int Const_Property_Box_Width_Currency = 49;
		public const int Const_Property_XShift_Currency = 1;
		/// <summary>
		/// Row border 4 and column border 8. None of these constants is derived from another, so
		/// keeping sums such as the two above consistent is left to whoever edits them.
		/// </summary>
		public const int Const_Row_Border = 4;
		public const int Const_Column_Border = 8;
		public const int Const_Property_Label_YShiftComparedToBox = 1;
		public const int Const_Property_BetweenLabelAndBox = 5;
		#endregion

		/// <summary>
		/// Built first in the constructor, right after the column names and ahead of every
		/// extension, so an extension constructor can read these lists through the RuleSet it is
		/// given.
		/// </summary>
		public ProductTypeList ProductTypeList;
		public MasterAgreementSelectingModeList MasterAgreementSelectingModeList;
		public DocumentTypeList DocumentTypeList;

		/// <summary>
		/// Files referencingPropertyIdentification in severalDicoList under a key built from
		/// referencedPropertyIdentification. It returns true when the referencing entry is added
		/// and false only when that key's list already contains it. The method is static and uses
		/// only its arguments, so the caller chooses which SeveralDico receives the entry. Both the
		/// key and the Contains check depend on how PropertyIdentification compares for equality,
		/// because the key is a newly built instance on every call.
		/// </summary>
		public static bool TryToAddToSeveralDicoList( SeveralDico severalDicoList, PropertyIdentification referencedPropertyIdentification, PropertyIdentification referencingPropertyIdentification )
		{
			// A null referenced property throws a plain Exception whose message names the
			// referencing property, so construction of whatever called this stops here rather than
			// filing an entry under a null key.
			if ( referencedPropertyIdentification == null )
				throw new Exception( "While processing the Property '" + referencingPropertyIdentification.ToString() + "', an error occurs because its 'multi-priors' definition refers to undefined property." );

			// The key keeps the referenced property's own extension identification when that
			// identification already has SharedInfoExtensionSubscribings. Otherwise it builds one
			// from the referenced extension plus the referencing side's subscribings. Example:
			// referenced R with subscribings null and referencing P with subscribings S gives the
			// key (R.Extension with S, R.Property). A referenced R' with subscribings T keeps T
			// whatever P has.
			ExtensionIdentification extensionIdentification = referencedPropertyIdentification.ExtensionIdentification.SharedInfoExtensionSubscribings != null
				? referencedPropertyIdentification.ExtensionIdentification
				: ExtensionIdentification.New( referencedPropertyIdentification.ExtensionIdentification.Extension, referencingPropertyIdentification.ExtensionIdentification.SharedInfoExtensionSubscribings );
			// A new PropertyIdentification is built even when the first branch reused the
			// referenced identification, so the key always pairs the chosen extension
			// identification with the referenced Property and carries nothing else from the
			// argument.
			PropertyIdentification key = new PropertyIdentification( extensionIdentification, referencedPropertyIdentification.Property );

			PropertyIdentifications referencings;
			// On the first reference to a key, a new empty list is created and stored before the
			// append below, so every key present in the dictionary has at least one entry after a
			// true return.
			if ( !severalDicoList.TryGetValue( key, out referencings ) )
			{
				// The list is added to the dictionary before the referencing entry is appended.
				// Because the dictionary holds the same list object, the append below is visible
				// through the dictionary without storing it again.
				referencings = new PropertyIdentifications();
				severalDicoList.Add( key, referencings );
			}
			else if ( referencings.Contains( referencingPropertyIdentification ) )
			{
				// A repeat of the same referencing property under the same key is reported with
				// false and leaves the list unchanged. Example: files (X, A) then (X, B) give [A,
				// B] with true both times, and filing (X, A) again returns false.
				return false;
			}
			// Appends at the end, so the list keeps the order in which distinct referencing
			// properties were filed under this key.
			referencings.Add( referencingPropertyIdentification );
			return true;
		}

		/// <summary>
		/// Reads the Party.A entry filled by the constructor. The Dictionary indexer throws
		/// KeyNotFoundException if this is read before that entry is stored, for example from an
		/// extension constructor that runs earlier in the constructor.
		/// </summary>
		public _ProductTypeSelecting_Party_ _ProductTypeSelecting_PartyA
		{
			get { return this._ProductTypeSelecting_Party_s[Party.A]; }
		}

		/// <summary>
		/// Same as PartyA for the Party.B entry; both entries are stored in consecutive constructor
		/// lines.
		/// </summary>
		public _ProductTypeSelecting_Party_ _ProductTypeSelecting_PartyB
		{
			get { return this._ProductTypeSelecting_Party_s[Party.B]; }
		}

		/// <summary>
		/// readonly only fixes this reference, so entries can still be added. Field initializers
		/// run before the constructor body, so this dictionary and the three below already exist
		/// when the first extension constructor receives this RuleSet.
		/// </summary>
		public readonly Dictionary<string, Extension> Extensions = new Dictionary<string, Extension>();
		/// <summary>
		/// Two SeveralDico maps, one named for positions and one for tab indexes, each from a
		/// referenced property to the list of properties that refer to it.
		/// TryToAddToSeveralDicoList takes such a map as a parameter and fills it.
		/// </summary>
		public SeveralDico SeveralDicoList_Position = new SeveralDico();
		public SeveralDico SeveralDicoList_TabIndex = new SeveralDico();
		/// <summary>
		/// The two product-type party extensions are held here keyed by Party rather than in two
		/// fields. The constructor fills Party.A and Party.B, and the PartyA and PartyB properties
		/// read them back.
		/// </summary>
		public Dictionary<Party, _ProductTypeSelecting_Party_> _ProductTypeSelecting_Party_s = new Dictionary<Party, _ProductTypeSelecting_Party_>();

		/// <summary>
		/// Runs in four stages whose order matters. It copies the column names, builds the three
		/// lists, creates every extension with this as argument, and finally links properties
		/// across extensions. Each extension constructor receives a RuleSet in which only the
		/// fields assigned above its own line are set. The linking stage dereferences fields freely
		/// and would throw NullReferenceException if any extension it touches were still
		/// unassigned.
		/// </summary>
		public RuleSet(
			string columnName_BrokerSpecificIntradayTradeId ,
			string columnName_BrokerSpecificIntradayTradeSetId ,
			string columnName_TradeDate ,
			string columnName_TradeState ,
			string columnName_BrokerTradeId ,
			string columnName_BrokerTradeLegId ,
			string columnName_MwAccessTradeId ,
			string columnName_MarkitwireTradeId ,
			string columnName_DocumentTypeCode ,
			string columnName_UnderlyingDescription ,
			string columnName_DealDescription ,
			string columnName_PartyALegalEntityBIC ,
			string columnName_PartyBLegalEntityBIC ,
			string columnName_TradeDirectionDiagram
		)
		{
			#region Init ColumnNames
			// Column names are assigned first, one field per argument in declaration order, with
			// no validation. A null or empty name is stored as given.
			this.ColumnName_BrokerSpecificIntradayTradeId = columnName_BrokerSpecificIntradayTradeId;
			this.ColumnName_BrokerSpecificIntradayTradeSetId = columnName_BrokerSpecificIntradayTradeSetId;
			this.ColumnName_TradeDate = columnName_TradeDate;
			this.ColumnName_TradeState = columnName_TradeState;
			this.ColumnName_BrokerTradeId = columnName_BrokerTradeId;
			this.ColumnName_BrokerTradeLegId = columnName_BrokerTradeLegId;
			this.ColumnName_MwAccessTradeId = columnName_MwAccessTradeId;
			this.ColumnName_MarkitwireTradeId = columnName_MarkitwireTradeId;
			this.ColumnName_DocumentTypeCode = columnName_DocumentTypeCode;
			this.ColumnName_UnderlyingDescription = columnName_UnderlyingDescription;
			this.ColumnName_DealDescription = columnName_DealDescription;
			this.ColumnName_PartyALegalEntityBIC = columnName_PartyALegalEntityBIC;
			this.ColumnName_PartyBLegalEntityBIC = columnName_PartyBLegalEntityBIC;
			this.ColumnName_TradeDirectionDiagram = columnName_TradeDirectionDiagram;
			#endregion

			// The three lists are created before any extension, so extension constructors that
			// read them through the RuleSet get instances rather than null.
			this.ProductTypeList = new ProductTypeList();
			this.MasterAgreementSelectingModeList = new MasterAgreementSelectingModeList();
			this.DocumentTypeList = new DocumentTypeList();
			// Extensions are created from here on. Whatever an extension constructor reads from
			// the RuleSet must be assigned above its own line, and any field assigned below it is
			// still null when that constructor runs. Reordering these lines can therefore change
			// what each constructor sees.
			this._UnadjustedDate = new _UnadjustedDate(this);
			this._AdjustableDate_XmlOnly_ComboAndLocation = new _AdjustableDate_XmlOnly_ComboAndLocation(this);
			this._AdjustableDate_XmlOnly_NotApplicable = new _AdjustableDate_XmlOnly_NotApplicable(this);
			this._Party = new _Party(this);
			this._Underlyer = new _Underlyer(this);
			// _ProductTypeSelecting is created before the two party extensions and the trade-state
			// extensions, so those constructors can already see it through the RuleSet.
			this._ProductTypeSelecting = new _ProductTypeSelecting(this);
			// The party extensions are built with an explicit Party value, unlike the other
			// extensions, and are stored in the dictionary instead of in fields. Until both lines
			// run, PartyA and PartyB throw KeyNotFoundException.
			this._ProductTypeSelecting_Party_s[Party.A] = new _ProductTypeSelecting_Party_(this, Party.A);
			this._ProductTypeSelecting_Party_s[Party.B] = new _ProductTypeSelecting_Party_(this, Party.B);
			// The base trade-state extension is created before every specific trade state in the
			// region below.
			this._ProductTypeSelecting_TradeState = new _ProductTypeSelecting_TradeState(this);
			#region Init TradesStates
			this._ProductTypeSelecting_TradeStateCreating = new _ProductTypeSelecting_TradeStateCreating(this);
			this._ProductTypeSelecting_TradeState_RegisteredInMwAccess = new _ProductTypeSelecting_TradeState_RegisteredInMwAccess(this);
			this._ProductTypeSelecting_TradeState_HasError = new _ProductTypeSelecting_TradeState_HasError(this);
			this._ProductTypeSelecting_TradeStateSaved_NeverSentYet = new _ProductTypeSelecting_TradeStateSaved_NeverSentYet(this);
			this._ProductTypeSelecting_TradeStateModified = new _ProductTypeSelecting_TradeStateModified(this);
			this._ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering = new _ProductTypeSelecting_TradeStateHasErrorBeforeMarkitwireRegistering(this);
			this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire = new _ProductTypeSelecting_TradeState_RegisteredInMarkitwire(this);
		    this._ProductTypeSelecting_TradeStateSentToMarkitwire = new _ProductTypeSelecting_TradeStateSentToMarkitwire(this);
			this._ProductTypeSelecting_TradeStateRejected = new _ProductTypeSelecting_TradeStateRejected(this);
			this._ProductTypeSelecting_TradeStateWithdrawn = new _ProductTypeSelecting_TradeStateWithdrawn(this);
			this._ProductTypeSelecting_TradeStateCorrected = new _ProductTypeSelecting_TradeStateCorrected(this);
			this._ProductTypeSelecting_TradeStateSaved_NotSentAgain = new _ProductTypeSelecting_TradeStateSaved_NotSentAgain(this);
			this._ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering = new _ProductTypeSelecting_TradeStateHasErrorAfterMarkitwireRegistering(this);
			this._ProductTypeSelecting_TradeStatePartiallyAccepted = new _ProductTypeSelecting_TradeStatePartiallyAccepted(this);
			this._ProductTypeSelecting_TradeStateAcceptedByBothParties = new _ProductTypeSelecting_TradeStateAcceptedByBothParties(this);
			this._ProductTypeSelecting_TradeStateTerminated = new _ProductTypeSelecting_TradeStateTerminated(this);
			this._ProductTypeSelecting_TradeStatecanceled = new _ProductTypeSelecting_TradeStateCanceled(this);
			#endregion
			// Likewise, the base trade-set extension precedes the four trade-set variants created
			// right after it.
			this._ProductTypeSelecting_TradeSetAndTradeState = new _ProductTypeSelecting_TradeSetAndTradeState(this);
			#region Init TradesSetsTradesStates
			this._ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable = new _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable(this);
			this._ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly = new _ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly(this);
			this._ProductTypeSelecting_TradeSetAndTradeStateYes = new _ProductTypeSelecting_TradeSetAndTradeStateYes(this);
			this._ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg = new _ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg(this);
			#endregion

			// The master-agreement group starts with _MasterAgreementSelecting and
			// _MasterAgreementSelectingTail, then builds the EQ entries, each followed by its _SH
			// and _IN variants.
			this._MasterAgreementSelecting = new _MasterAgreementSelecting(this);
			this._MasterAgreementSelectingTail = new _MasterAgreementSelectingTail(this);
			this._MasterAgreementSelectingEQ = new _MasterAgreementSelectingEQ( this);
			this._MasterAgreementSelectingEQ_OP = new _MasterAgreementSelectingEQ_OP( this);
			this._MasterAgreementSelectingEQ_OP_SH = new _MasterAgreementSelectingEQ_OP_SH( this);
			this._MasterAgreementSelectingEQ_OP_IN = new _MasterAgreementSelectingEQ_OP_IN( this);
			this._MasterAgreementSelectingEQ_VS = new _MasterAgreementSelectingEQ_VS( this);
			this._MasterAgreementSelectingEQ_VS_SH = new _MasterAgreementSelectingEQ_VS_SH(this);
			this._MasterAgreementSelectingEQ_VS_IN = new _MasterAgreementSelectingEQ_VS_IN( this);
			this._MasterAgreementSelectingEQ_DS = new _MasterAgreementSelectingEQ_DS( this);
			this._MasterAgreementSelectingEQ_DS_SH = new _MasterAgreementSelectingEQ_DS_SH( this);
			this._MasterAgreementSelectingEQ_DS_IN = new _MasterAgreementSelectingEQ_DS_IN( this);
			this._MasterAgreementSelectingEQ_SW = new _MasterAgreementSelectingEQ_SW( this);
			this._MasterAgreementSelectingEQ_SW_SH = new _MasterAgreementSelectingEQ_SW_SH(this);
			this._MasterAgreementSelectingEQ_SW_IN = new _MasterAgreementSelectingEQ_SW_IN( this);
			this._MasterAgreementSelectingEQ_VO = new _MasterAgreementSelectingEQ_VO(this);
			this._MasterAgreementSelectingEQ_VO_SH = new _MasterAgreementSelectingEQ_VO_SH(this);
			this._MasterAgreementSelectingEQ_VO_IN = new _MasterAgreementSelectingEQ_VO_IN(this);
			this.__MasterAgreementSelectingCFTC = new __MasterAgreementSelectingCFTC(this);
			this.__MasterAgreementSelectingMIFID = new __MasterAgreementSelectingMIFID(this);
			this.__MasterAgreementSelectingReportableProduct = new __MasterAgreementSelectingReportableProduct(this);
			this.__ = new __(this);
			// __EQ and then __EQ_OP are created before any of the deeper __EQ_OP_* extensions, so
			// those can see both through the RuleSet.
			this.__EQ = new __EQ(this);
			this.__EQ_OP = new __EQ_OP( this);
			this.__EQ_OP_ExerciceType = new __EQ_OP_ExerciceType( this);
			this.__EQ_OP_AM_2009 = new __EQ_OP_AM_2009( this);
			this.__EQ_OP_AM_2009_SpecificTime = new __EQ_OP_AM_2009_SpecificTime( this);
			this.__EQ_OP_ExerciceTypeAmerican = new __EQ_OP_ExerciceTypeAmerican( this);
			this.__EQ_OP_ExerciceTypeAmerican_CommencementDate = new __EQ_OP_ExerciceTypeAmerican_CommencementDate( this);
			this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate = new __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDate(this);
			this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable = new __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateNotApplicable( this);
			this.__EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation = new __EQ_OP_ExerciceTypeAmerican_CommencementDate_UnadjustedDateComboAndLocation( this);
			this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate = new __EQ_OP_ExerciceTypeAmerican_ExpiryDate( this);
			this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate = new __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDate( this);
			this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable = new __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateNotApplicable( this);
			this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation = new __EQ_OP_ExerciceTypeAmerican_ExpiryDate_UnadjustedDateComboAndLocation( this);
			this.__EQ_OP_ExerciceTypeEuropean = new __EQ_OP_ExerciceTypeEuropean( this);
			this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate = new __EQ_OP_ExerciceTypeEuropean_ExpiryDate( this);
			this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate = new __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDate( this);
			this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable = new __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateNotApplicable( this);
			this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation = new __EQ_OP_ExerciceTypeEuropean_ExpiryDate_UnadjustedDateComboAndLocation( this);
			this.__EQ_OP_ListedExpiryDateEntry = new __EQ_OP_ListedExpiryDateEntry( this);
			this.__EQ_OP_SettlementType = new __EQ_OP_SettlementType( this);
			// The three settlement extensions are created after __EQ_OP_SettlementType and before
			// __EQ_OP_SettlementTypePhysical, _Cash and _Election, whose
			// __subscribing__SettlementCash and __subscribing__SettlementPhysical members the
			// wiring pairs with them.
			this._Settlement_ = new _Settlement_( this);
			this._SettlementCash = new _SettlementCash( this);
			this._SettlementPhysical = new _SettlementPhysical(this);
			this.__EQ_OP_SettlementTypePhysical = new __EQ_OP_SettlementTypePhysical( this);
			this.__EQ_OP_SettlementTypeCash = new __EQ_OP_SettlementTypeCash( this);
			this.__EQ_OP_SettlementTypeElection = new __EQ_OP_SettlementTypeElection( this);
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethod = new __EQ_OP_SettlementTypeElection_DefaultSettlementMethod( this);
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical = new __EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical( this);
			this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash = new __EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash( this);
			this.__EQ_OP_PaymentDate = new __EQ_OP_PaymentDate( this);
			// The broad __EQ_SH and __EQ_IN extensions and the five region extensions come after
			// the settlement group and before __EQ_OP_SH, __EQ_OP_IN and every region-specific OP
			// extension.
			this.__EQ_SH = new __EQ_SH( this);
			this.__EQ_IN = new __EQ_IN( this);
			this.__EQ_AEJ = new __EQ_AEJ( this);
			this.__EQ_AM = new __EQ_AM( this);
			this.__EQ_EU = new __EQ_EU( this);
			this.__EQ_JP = new __EQ_JP( this);
			this.__EQ_EMEA = new __EQ_EMEA( this);
			this.__EQ_OP_SH = new __EQ_OP_SH( this);
			this.__EQ_OP_SH_EquityOptionPercentInput = new __EQ_OP_SH_EquityOptionPercentInput( this);
			this.__EQ_OP_SH_DeltaCross = new __EQ_OP_SH_DeltaCross( this);
			this.__EQ_OP_IN = new __EQ_OP_IN( this);
			this.__EQ_OP_IN_EquityOptionPercentInput = new __EQ_OP_IN_EquityOptionPercentInput( this);
			this.__EQ_OP_IN_ExchangeTradedContractNearest = new __EQ_OP_IN_ExchangeTradedContractNearest( this);
			this.__EQ_OP_IN_MultipleExchangeIndexAnnexFallback = new __EQ_OP_IN_MultipleExchangeIndexAnnexFallback( this);
			this.__EQ_OP_IN_ComponentSecurityIndexAnnexFallback = new __EQ_OP_IN_ComponentSecurityIndexAnnexFallback( this);
			this.__EQ_OP_IN_DeltaCross = new __EQ_OP_IN_DeltaCross(this);
			this.__EQ_SH_AEJ = new __EQ_SH_AEJ( this);
			this.__EQ_SH_AM = new __EQ_SH_AM(this);
			this.__EQ_SH_EU = new __EQ_SH_EU( this);
			this.__EQ_SH_JP = new __EQ_SH_JP( this);
			this.__EQ_SH_EMEA = new __EQ_SH_EMEA( this);
			this.__EQ_IN_AEJ = new __EQ_IN_AEJ( this);
			this.__EQ_IN_AM = new __EQ_IN_AM(this);
			this.__EQ_IN_EU = new __EQ_IN_EU( this);
			this.__EQ_IN_JP = new __EQ_IN_JP( this);
			this.__EQ_IN_EMEA = new __EQ_IN_EMEA( this);
			this.__EQ_AEJ_OP = new __EQ_AEJ_OP( this);
			this.__EQ_AM_OP = new __EQ_AM_OP( this);
			this.__EQ_EU_OP = new __EQ_EU_OP( this);
			this.__EQ_JP_OP = new __EQ_JP_OP( this);
			this.__EQ_EMEA_OP = new __EQ_EMEA_OP( this);
			this.__EQ_OP_SH_AEJ = new __EQ_OP_SH_AEJ( this);
			this.__EQ_OP_SH_AEJ_DeltaCross = new __EQ_OP_SH_AEJ_DeltaCross( this);
			this.__EQ_OP_SH_AEJ_DeltaCross_OffshoreCross = new __EQ_OP_SH_AEJ_DeltaCross_OffshoreCross( this);
			this.__EQ_OP_SH_AEJ_2005 = new __EQ_OP_SH_AEJ_2005( this);
			this.__EQ_OP_SH_AEJ_2008 = new __EQ_OP_SH_AEJ_2008( this);
			this.__EQ_OP_SH_JP = new __EQ_OP_SH_JP( this);
			this.__EQ_OP_SH_JP_EquityOptionPercentInput = new __EQ_OP_SH_JP_EquityOptionPercentInput( this);
			this.__EQ_OP_SH_JP_2005 = new __EQ_OP_SH_JP_2005(this);
			this.__EQ_OP_SH_JP_2008 = new __EQ_OP_SH_JP_2008( this);
			this.__EQ_OP_SH_EMEA = new __EQ_OP_SH_EMEA( this);
			this.__EQ_OP_SH_EMEA_2010 = new __EQ_OP_SH_EMEA_2010( this);
			this.__EQ_OP_SH_AEJ_FxFeature = new __EQ_OP_SH_AEJ_FxFeature( this);
			this.__EQ_OP_SH_AEJ_OptionSubType = new __EQ_OP_SH_AEJ_OptionSubType( this);
			this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType = new __EQ_OP_SH_AEJ_FxFeature_OptionSubType( this);
			this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource = new __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource( this);
			this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails = new __EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails( this);
			this.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto = new __EQ_OP_SH_AEJ_FxFeature_OptionSubTypequanto(this);
			this.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency = new __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency(this);
			this.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite = new __EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite(this);
			this.__EQ_OP_SH_AM = new __EQ_OP_SH_AM(this);
			this.__EQ_OP_SH_AM_DeltaCross = new __EQ_OP_SH_AM_DeltaCross(this);
			this.__EQ_OP_SH_AM_DeltaCross_CrossExchange = new __EQ_OP_SH_AM_DeltaCross_CrossExchange(this);
			this.__EQ_OP_SH_AM_2004 = new __EQ_OP_SH_AM_2004(this);
			this.__EQ_OP_SH_AM_2008 = new __EQ_OP_SH_AM_2008(this);
			this.__EQ_OP_SH_AM_2009 = new __EQ_OP_SH_AM_2009(this);
			this.__EQ_OP_SH_EU = new __EQ_OP_SH_EU(this);
			this.__EQ_OP_SH_EU_2004 = new __EQ_OP_SH_EU_2004(this);
			this.__EQ_OP_SH_EU_2007 = new __EQ_OP_SH_EU_2007(this);
			this.__EQ_OP_IN_AEJ = new __EQ_OP_IN_AEJ( this);
			this.__EQ_OP_IN_AEJ_2005 = new __EQ_OP_IN_AEJ_2005( this);
			this.__EQ_OP_IN_AEJ_2008 = new __EQ_OP_IN_AEJ_2008( this);
			this.__EQ_OP_IN_JP = new __EQ_OP_IN_JP( this);
			this.__EQ_OP_IN_JP_EquityOptionPercentInput = new __EQ_OP_IN_JP_EquityOptionPercentInput( this);
			this.__EQ_OP_IN_JP_2005 = new __EQ_OP_IN_JP_2005(this);
			this.__EQ_OP_IN_JP_2008 = new __EQ_OP_IN_JP_2008(this);
			this.__EQ_OP_IN_EMEA = new __EQ_OP_IN_EMEA(this);
			this.__EQ_OP_IN_EMEA_2010 = new __EQ_OP_IN_EMEA_2010( this);
			this.__EQ_OP_IN_AEJ_FxFeature = new __EQ_OP_IN_AEJ_FxFeature( this);
			this.__EQ_OP_IN_AEJ_OptionSubType = new __EQ_OP_IN_AEJ_OptionSubType( this);
			this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType = new __EQ_OP_IN_AEJ_FxFeature_OptionSubType( this);
			this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource = new __EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource( this);
			this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails = new __EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails( this);
			this.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto = new __EQ_OP_IN_AEJ_FxFeature_OptionSubTypequanto(this);
			this.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency = new __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency(this);
			this.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite = new __EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite(this);
			this.__EQ_OP_IN_AM = new __EQ_OP_IN_AM(this);
			this.__EQ_OP_IN_AM_DeltaCross = new __EQ_OP_IN_AM_DeltaCross(this);
			this.__EQ_OP_IN_AM_2004 = new __EQ_OP_IN_AM_2004(this);
			this.__EQ_OP_IN_AM_2008 = new __EQ_OP_IN_AM_2008(this);
			this.__EQ_OP_IN_AM_2009 = new __EQ_OP_IN_AM_2009(this);
			this.__EQ_OP_IN_EU = new __EQ_OP_IN_EU(this);
			this.__EQ_OP_IN_EU_2004 = new __EQ_OP_IN_EU_2004(this);
			this.__EQ_OP_IN_EU_2007 = new __EQ_OP_IN_EU_2007(this);
			this.__EQ_OP_IN_EMEA_RelatedExchange = new __EQ_OP_IN_EMEA_RelatedExchange(this);
			this.__EQ_OP_SH_EMEA_RelatedExchange = new __EQ_OP_SH_EMEA_RelatedExchange(this);
			// The VS group starts with its root __EQ_VS, followed by payment currency, level type,
			// date, cap, SH and IN branches, then region and year variants.
			this.__EQ_VS = new __EQ_VS( this);
			this.__EQ_VS_PaymentCurrency = new __EQ_VS_PaymentCurrency(this);
			this.__EQ_VS____LevelTypeClosingLevel = new __EQ_VS____LevelTypeClosingLevel(this);
			this.__EQ_VS____LevelTypeInitialLevel = new __EQ_VS____LevelTypeInitialLevel(this);
			this.__EQ_VS_ListedExpiryDateEntry = new __EQ_VS_ListedExpiryDateEntry( this);
			this.__EQ_VS_ValuationDate_GuiOnly = new __EQ_VS_ValuationDate_GuiOnly( this);
			this.__EQ_VS_ObservationStartDate_GuiOnly = new __EQ_VS_ObservationStartDate_GuiOnly( this);
			this.__EQ_VS_VarianceCap = new __EQ_VS_VarianceCap( this);
			this.__EQ_VS_VarianceCapSelecting = new __EQ_VS_VarianceCapSelecting( this);
			this.__EQ_VS_VarianceCapSelected = new __EQ_VS_VarianceCapSelected(this);
			this.__EQ_VS_SH = new __EQ_VS_SH( this);
			this.__EQ_VS_SH_AllDividends = new __EQ_VS_SH_AllDividends( this);
			this.__EQ_VS_SH_LevelType = new __EQ_VS_SH_LevelType( this);
			this.__EQ_VS_SH_LevelTypeClosingLevel = new __EQ_VS_SH_LevelTypeClosingLevel( this);
			this.__EQ_VS_SH_LevelTypeInitialLevel = new __EQ_VS_SH_LevelTypeInitialLevel( this);
			this.__EQ_VS_IN = new __EQ_VS_IN( this);
			this.__EQ_VS_IN_LevelType = new __EQ_VS_IN_LevelType( this);
			this.__EQ_VS_IN_LevelTypeClosingLevel = new __EQ_VS_IN_LevelTypeClosingLevel( this);
			this.__EQ_VS_IN_LevelTypeExpiringLevel = new __EQ_VS_IN_LevelTypeExpiringLevel(this);
			this.__EQ_VS_IN_LevelTypeInitialLevel = new __EQ_VS_IN_LevelTypeInitialLevel( this);
			this.__EQ_EU_VS = new __EQ_EU_VS( this);
			this.__EQ_AEJ_VS = new __EQ_AEJ_VS( this);
			this.__EQ_JP_VS = new __EQ_JP_VS( this);
			this.__EQ_AM_VS = new __EQ_AM_VS( this);
			this.__EQ_VS_SH_EU = new __EQ_VS_SH_EU( this);
			this.__EQ_VS_SH_AEJ = new __EQ_VS_SH_AEJ( this);
			this.__EQ_VS_SH_JP = new __EQ_VS_SH_JP( this);
			this.__EQ_VS_SH_AM = new __EQ_VS_SH_AM( this);
			this.__EQ_VS_IN_EU = new __EQ_VS_IN_EU( this);
			this.__EQ_VS_IN_AEJ = new __EQ_VS_IN_AEJ( this);
			this.__EQ_VS_IN_JP = new __EQ_VS_IN_JP( this);
			this.__EQ_VS_IN_AM = new __EQ_VS_IN_AM( this);
			this.__EQ_VS_SH_EU_2005 = new __EQ_VS_SH_EU_2005( this);
			this.__EQ_VS_SH_EU_2007 = new __EQ_VS_SH_EU_2007(this);
			this.__EQ_VS_SH_AEJ_2007 = new __EQ_VS_SH_AEJ_2007(this);
			this.__EQ_VS_SH_JP_2006 = new __EQ_VS_SH_JP_2006( this);
			this.__EQ_VS_SH_AM_2007 = new __EQ_VS_SH_AM_2007( this);
			this.__EQ_VS_SH_AM_2004 = new __EQ_VS_SH_AM_2004( this);
			this.__EQ_VS_IN_EU_2005 = new __EQ_VS_IN_EU_2005( this);
			this.__EQ_VS_IN_EU_2007 = new __EQ_VS_IN_EU_2007( this);
			this.__EQ_VS_IN_AEJ_2007 = new __EQ_VS_IN_AEJ_2007( this);
			this.__EQ_VS_IN_JP_2006 = new __EQ_VS_IN_JP_2006( this);
			this.__EQ_VS_IN_AM_2007 = new __EQ_VS_IN_AM_2007( this);
			this.__EQ_VS_IN_AM_2004 = new __EQ_VS_IN_AM_2004( this);
			this.__EQ_AEJ_VS_FxFeature = new __EQ_AEJ_VS_FxFeature( this);
			this.__EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox = new __EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox( this);
			this.__EQ_AEJ_VS_FxFeature_FxSpotRateSource = new __EQ_AEJ_VS_FxFeature_FxSpotRateSource( this);
			this.__EQ_AEJ_VS_WithFxRateEntry = new __EQ_AEJ_VS_WithFxRateEntry( this);
			// The DS, SW and VO groups below follow the same pattern, each starting with its root
			// extension: __EQ_DS here, __EQ_SW and __EQ_VO further down.
			this.__EQ_DS = new __EQ_DS( this);
			this.__EQ_DS_OpenUnits = new __EQ_DS_OpenUnits( this);
			this.__EQ_DS_SH = new __EQ_DS_SH( this);
			this.__EQ_DS_IN = new __EQ_DS_IN( this);
			this.__EQ_EU_DS = new __EQ_EU_DS( this);
			this.__EQ_JP_DS = new __EQ_JP_DS( this);
			this.__EQ_DS_SH_EU = new __EQ_DS_SH_EU( this);
			this.__EQ_DS_SH_JP = new __EQ_DS_SH_JP( this);
			this.__EQ_DS_IN_EU = new __EQ_DS_IN_EU( this);
			this.__EQ_DS_IN_JP = new __EQ_DS_IN_JP( this);
			this.__EQ_DS_SH_EU_2006 = new __EQ_DS_SH_EU_2006(this);
			this.__EQ_DS_SH_JP_2008 = new __EQ_DS_SH_JP_2008( this);
			this.__EQ_DS_IN_EU_2006 = new __EQ_DS_IN_EU_2006(this);
			this.__EQ_DS_IN_JP_2008 = new __EQ_DS_IN_JP_2008( this);
			this.__EQ_DS_IN_JP_AppendAtLast = new __EQ_DS_IN_JP_AppendAtLast(this);
			this.__EQ_SW = new __EQ_SW( this);
			this.__EQ_SW_Underlyer = new __EQ_SW_Underlyer( this);
			this.__EQ_SW_FX = new __EQ_SW_FX( this);
			this.__EQ_SW_SH = new __EQ_SW_SH( this);
			this.__EQ_SW_SH_DeltaCross = new __EQ_SW_SH_DeltaCross( this);
			this.__EQ_SW_IN = new __EQ_SW_IN( this);
			this.__EQ_SW_IN_DeltaCross = new __EQ_SW_IN_DeltaCross( this);
			this.__EQ_SW_BulletEquity = new __EQ_SW_BulletEquity( this);
			this.__EQ_SW_BulletEquityNo = new __EQ_SW_BulletEquityNo( this);
			this.__EQ_SW_BulletEquityYes = new __EQ_SW_BulletEquityYes( this);
			this.__EQ_SW_FixedRate = new __EQ_SW_FixedRate( this);
			this.__EQ_SW_FixedRateNo = new __EQ_SW_FixedRateNo( this);
			this.__EQ_SW_FixedRateYes = new __EQ_SW_FixedRateYes( this);
			this.__EQ_SW_SchedulingMethod = new __EQ_SW_SchedulingMethod( this);
			this.__EQ_SW_SchedulingMethodParameterDriven = new __EQ_SW_SchedulingMethodParameterDriven( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo = new __EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_FixedRate = new __EQ_SW_SchedulingMethodParameterDriven_FixedRate( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateNo( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateYes = new __EQ_SW_SchedulingMethodParameterDriven_FixedRateYes( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFR = new __EQ_SW_SchedulingMethodParameterDriven_BEFR( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnXml( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestXml( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui = new __EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo = new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo = new __EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes = new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoYes( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes = new __EQ_SW_SchedulingMethodParameterDriven_BEFRYesYes( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven = new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDriven( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo = new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo( this);
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes = new __EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes( this);
			this.__EQ_SW_SchedulingMethodListDateEntry = new __EQ_SW_SchedulingMethodListDateEntry( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo = new __EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_FixedRate = new __EQ_SW_SchedulingMethodListDateEntry_FixedRate( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo = new __EQ_SW_SchedulingMethodListDateEntry_FixedRateNo(this);
			this.__EQ_SW_SchedulingMethodListDateEntry_FixedRateYes = new __EQ_SW_SchedulingMethodListDateEntry_FixedRateYes( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFR = new __EQ_SW_SchedulingMethodListDateEntry_BEFR( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestXml( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui = new __EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo = new __EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes = new __EQ_SW_SchedulingMethodListDateEntry_BEFRYesYes( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDriven( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo( this);
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes = new __EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes( this);
			this.__EQ_EU_SW = new __EQ_EU_SW( this);
			this.__EQ_AM_SW = new __EQ_AM_SW( this);
			this.__EQ_JP_SW = new __EQ_JP_SW( this);
			this.__EQ_AEJ_SW = new __EQ_AEJ_SW( this);
			this.__EQ_SW_SH_EU = new __EQ_SW_SH_EU( this);
			this.__EQ_SW_SH_AM = new __EQ_SW_SH_AM( this);
			this.__EQ_SW_SH_AM_DeltaCross = new __EQ_SW_SH_AM_DeltaCross( this);
			this.__EQ_SW_SH_AM_DeltaCross_CrossExchange = new __EQ_SW_SH_AM_DeltaCross_CrossExchange( this);
			this.__EQ_SW_SH_JP = new __EQ_SW_SH_JP( this);
			this.__EQ_SW_SH_AEJ = new __EQ_SW_SH_AEJ( this);
			this.__EQ_SW_SH_AEJ_DeltaCross = new __EQ_SW_SH_AEJ_DeltaCross( this);
			this.__EQ_SW_SH_AEJ_DeltaCross_OffshoreCross = new __EQ_SW_SH_AEJ_DeltaCross_OffshoreCross( this);
			this.__EQ_SW_IN_EU = new __EQ_SW_IN_EU( this);
			this.__EQ_SW_IN_AM = new __EQ_SW_IN_AM( this);
			this.__EQ_SW_IN_JP = new __EQ_SW_IN_JP( this);
			this.__EQ_SW_IN_AEJ = new __EQ_SW_IN_AEJ( this);
			this.__EQ_SW_SH_EU_2007 = new __EQ_SW_SH_EU_2007( this);
			this.__EQ_SW_SH_EU_2009 = new __EQ_SW_SH_EU_2009( this);
			this.__EQ_SW_SH_EU_2010 = new __EQ_SW_SH_EU_2010( this);
			this.__EQ_SW_SH_AM_2004 = new __EQ_SW_SH_AM_2004( this);
			this.__EQ_SW_SH_AM_2009 = new __EQ_SW_SH_AM_2009( this);
			this.__EQ_SW_SH_JP_2009 = new __EQ_SW_SH_JP_2009(this);
			this.__EQ_SW_SH_AEJ_2005 = new __EQ_SW_SH_AEJ_2005( this);
			this.__EQ_SW_SH_AEJ_2008 = new __EQ_SW_SH_AEJ_2008( this);
			this.__EQ_SW_SH_AEJ_2009 = new __EQ_SW_SH_AEJ_2009( this);
			this.__EQ_SW_IN_EU_2007 = new __EQ_SW_IN_EU_2007( this);
			this.__EQ_SW_IN_EU_2009 = new __EQ_SW_IN_EU_2009( this);
			this.__EQ_SW_IN_AM_2004 = new __EQ_SW_IN_AM_2004( this);
			this.__EQ_SW_IN_AM_2009 = new __EQ_SW_IN_AM_2009( this);
			this.__EQ_SW_IN_JP_2009 = new __EQ_SW_IN_JP_2009(this);
			this.__EQ_SW_IN_AEJ_2005 = new __EQ_SW_IN_AEJ_2005( this);
			this.__EQ_SW_IN_AEJ_2009 = new __EQ_SW_IN_AEJ_2009( this);
			this.__EQ_SW_Return = new __EQ_SW_Return( this);
			this.__EQ_SW_ReturnTotal = new __EQ_SW_ReturnTotal( this);
			this.__EQ_SW_ReturnPrice = new __EQ_SW_ReturnPrice( this);
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009 = new __EQ_SW_IN_ReturnTotal_PanAsia_2009( this);
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDates( this);
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesperiodicDates( this);
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesrelativeDateSequence( this);
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates = new __EQ_SW_IN_ReturnTotal_PanAsia_2009_DividendValuationDatesadjustableDates( this);
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009 = new __EQ_SW_SH_ReturnTotal_PanAsia_2009( this);
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio = new __EQ_SW_SH_ReturnTotal_PanAsia_2009_DividendPayoutRatio( this);
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation = new __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation( this);
			this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset = new __EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset( this);
			this.__EQ_SW_ReturnTotal_DivRatioInUL = new __EQ_SW_ReturnTotal_DivRatioInUL( this);
			this.__EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset = new __EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset( this);
			this.__EQ_SW_IN_EU_ReturnTotal = new __EQ_SW_IN_EU_ReturnTotal( this);
			this.__EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset = new __EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset( this);
			this.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage = new __EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage( this);
			this.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage = new __EQ_SW_IN_EU_ReturnTotal_DeclaredCashEquivalentDividendPercentage( this);
			this.__EQ_SW_IN_AM_2009_ReturnTotal = new __EQ_SW_IN_AM_2009_ReturnTotal( this);
			this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation = new __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation( this);
			this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset = new __EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset( this);
			this.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage = new __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage( this);
			this.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage = new __EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage( this);
			this.__EQ_SW_SH_AM_2009_ReturnTotal = new __EQ_SW_SH_AM_2009_ReturnTotal( this);
			this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation = new __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation( this);
			this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset = new __EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset( this);
			this.__EQ_SW_SH_AM_2004_ReturnTotal = new __EQ_SW_SH_AM_2004_ReturnTotal( this);
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation = new __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation( this);
			this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset = new __EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset( this);
			this.__EQ_SW_SH_EU_2007_ReturnTotal = new __EQ_SW_SH_EU_2007_ReturnTotal( this);
			this.__EQ_SW_SH_EU_2009_ReturnTotal = new __EQ_SW_SH_EU_2009_ReturnTotal( this);
			this.__EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset = new __EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset( this);
			this.__EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage = new __EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage( this);
			this.__EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC = new __EQ_SW_SH_EU_2009_ReturnTotal_NOTDividendCompositionAsSpecifiedInMC(this);
			this.__EQ_SW_SH_EU_2010_ReturnTotal = new __EQ_SW_SH_EU_2010_ReturnTotal( this);
			this.__EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset = new __EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset( this);
			this.__EQ_SW_SH_JP_2009_ReturnTotal = new __EQ_SW_SH_JP_2009_ReturnTotal( this);
			this.__EQ_SW_IN_JP_2009_ReturnTotal = new __EQ_SW_IN_JP_2009_ReturnTotal( this);
			this.__EQ_SW_IN_AEJ_2009_ReturnTotal = new __EQ_SW_IN_AEJ_2009_ReturnTotal( this);
			this.__EQ_SW_IN_AEJ_2005_ReturnTotal = new __EQ_SW_IN_AEJ_2005_ReturnTotal( this);
			this.__EQ_SW_SH_AEJ_2009_ReturnTotal = new __EQ_SW_SH_AEJ_2009_ReturnTotal( this);
			this.__EQ_SW_SH_AEJ_2005_ReturnTotal = new __EQ_SW_SH_AEJ_2005_ReturnTotal( this);
			this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation = new __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation( this);
			this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset = new __EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset( this);
			this.__EQ_SW_SH_AEJ_2008_ReturnTotal = new __EQ_SW_SH_AEJ_2008_ReturnTotal( this);
			this.__EQ_VO = new __EQ_VO( this);
			this.__EQ_VO_LevelType = new __EQ_VO_LevelType( this);
			this.__EQ_VO_LevelTypeClosingLevel = new __EQ_VO_LevelTypeClosingLevel( this);
			this.__EQ_VO_LevelTypeInitialLevel = new __EQ_VO_LevelTypeInitialLevel( this);
			this.__EQ_VO_ListedExpiryDateEntry = new __EQ_VO_ListedExpiryDateEntry( this);
			this.__EQ_VO_ValuationDate_GuiOnly = new __EQ_VO_ValuationDate_GuiOnly( this);
			this.__EQ_VO_ObservationStartDate_GuiOnly = new __EQ_VO_ObservationStartDate_GuiOnly( this);
			this.__EQ_VO_FxFeature = new __EQ_VO_FxFeature( this);
			this.__EQ_VO_FxFeatureTrue = new __EQ_VO_FxFeatureTrue( this);
			this.__EQ_VO_FxFeatureFalse = new __EQ_VO_FxFeatureFalse( this);
			this.__EQ_VO_SpecificVolatilityCap = new __EQ_VO_SpecificVolatilityCap( this);
			this.__EQ_VO_SpecificVolatilityCaptrue = new __EQ_VO_SpecificVolatilityCaptrue( this);
			this.__EQ_VO_SpecificVolatilityCapfalse = new __EQ_VO_SpecificVolatilityCapfalse(this);
			this.__EQ_VO_SH = new __EQ_VO_SH( this);
			this.__EQ_VO_SH_AllDividends = new __EQ_VO_SH_AllDividends( this);
			this.__EQ_VO_IN = new __EQ_VO_IN( this);
			this.__EQ_EU_VO = new __EQ_EU_VO( this);
			this.__EQ_AEJ_VO = new __EQ_AEJ_VO( this);
			this.__EQ_JP_VO = new __EQ_JP_VO( this);
			this.__EQ_AM_VO = new __EQ_AM_VO( this);
			this.__EQ_EMEA_VO = new __EQ_EMEA_VO(this);
			this.__EQ_VO_SH_EU = new __EQ_VO_SH_EU( this);
			this.__EQ_VO_SH_AEJ = new __EQ_VO_SH_AEJ( this);
			this.__EQ_VO_SH_JP = new __EQ_VO_SH_JP( this);
			this.__EQ_VO_SH_AM = new __EQ_VO_SH_AM( this);
			this.__EQ_VO_SH_EMEA = new __EQ_VO_SH_EMEA(this);
			this.__EQ_VO_IN_EU = new __EQ_VO_IN_EU( this);
			this.__EQ_VO_IN_AEJ = new __EQ_VO_IN_AEJ( this);
			this.__EQ_VO_IN_JP = new __EQ_VO_IN_JP( this);
			this.__EQ_VO_IN_AM = new __EQ_VO_IN_AM( this);
			this.__EQ_VO_IN_EMEA = new __EQ_VO_IN_EMEA(this);
			this.__EQ_VO_SH_EU_NONE = new __EQ_VO_SH_EU_NONE( this);
			this.__EQ_VO_SH_AEJ_NONE = new __EQ_VO_SH_AEJ_NONE( this);
			this.__EQ_VO_SH_JP_NONE = new __EQ_VO_SH_JP_NONE( this);
			this.__EQ_VO_SH_AM_NONE = new __EQ_VO_SH_AM_NONE( this);
			this.__EQ_VO_SH_EMEA_NONE = new __EQ_VO_SH_EMEA_NONE(this);
			this.__EQ_VO_IN_EU_NONE = new __EQ_VO_IN_EU_NONE( this);
			this.__EQ_VO_IN_AEJ_NONE = new __EQ_VO_IN_AEJ_NONE( this);
			this.__EQ_VO_IN_JP_NONE = new __EQ_VO_IN_JP_NONE( this);
			this.__EQ_VO_IN_AM_NONE = new __EQ_VO_IN_AM_NONE( this);
			this.__EQ_VO_IN_EMEA_NONE = new __EQ_VO_IN_EMEA_NONE(this);
			this.__EQ_AEJ_VO_HongKongLike = new __EQ_AEJ_VO_HongKongLike( this);
			this.__EQ_AEJ_VO_FxFeature = new __EQ_AEJ_VO_FxFeature( this);
			// This is the last extension created. Every statement after it reads fields of several
			// extensions, which is only valid now that all of them are assigned. Each cast of a
			// PropertyControlLayout assumes the extension constructor already installed that
			// layout class, and a different class would make the cast throw InvalidCastException
			// and abort construction.
			this.__EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource = new __EQ_AEJ_VO_FxFeature_SpecifiedFxSpotRateSource( this);


			#region RelativeToSeveralUps
			// Positions TradeState against BelongsToTradeSet, with the strategy comment and broker
			// leg id as alternatives, and TradeDate against BelongsToTradeSet, with the three
			// BrokerTradeId variants as alternatives. The regions that follow append tab-order
			// entries to three layouts. ProductTypeName gets TradeDate, MarkitwireTradeId and
			// MwAccessTradeModificationId. Party B's Recent gets party A's Recent,
			// AcceptedByPartyA and _Party.FeeCurrency in party A's context. The master-agreement
			// tail code gets null and AreaCode.
			_ProductTypeSelecting productTypeSelecting = this._ProductTypeSelecting;
			((PropertyControlLayout_RelativeToSeveralUps)productTypeSelecting.TradeState.PropertyControlLayout).DefinePropertyIdentifications_Position(
				productTypeSelecting.BelongsToTradeSet,
				this._ProductTypeSelecting_TradeSetAndTradeStateYes_StrategyFirstLeg.StrategyComment,
				this._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerLegId
			);

			((PropertyControlLayout_RelativeToSeveralUps)productTypeSelecting.TradeDate.PropertyControlLayout).DefinePropertyIdentifications_Position(
				productTypeSelecting.BelongsToTradeSet,
				this._ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdEditable.BrokerTradeId,
				this._ProductTypeSelecting_TradeSetAndTradeStateNoBrokerTradeIdReadOnly.BrokerTradeId,
				this._ProductTypeSelecting_TradeSetAndTradeStateYes.BrokerTradeId
			);

			#endregion


			#region TopOfThe3rdColumns

			#region [MwAccess gui left / top]

			// 3rd column
			((PropertyControlLayout_TopOfThe3rdColumn)productTypeSelecting.ProductTypeName.PropertyControlLayout).AppendPropertyIdentifyings_TabIndex(
				productTypeSelecting.TradeDate,
				this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire.MarkitwireTradeId,
				this._ProductTypeSelecting_TradeState_RegisteredInMwAccess.MwAccessTradeModificationId
			);
			#endregion
			#region [MwAccess gui right / bottom]

			// 2nd column
			((PropertyControlLayout_TopOfThe2ndColumn)this._ProductTypeSelecting_Party_s[Party.B].Recent.PropertyControlLayout).AppendPropertyIdentifyings_TabIndex(
				this._ProductTypeSelecting_Party_s[Party.A].Recent,

				this._ProductTypeSelecting_TradeState_RegisteredInMarkitwire.AcceptedByPartyA,

				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						_ProductTypeSelecting_PartyA.__subscribing__Party
					),
					this._Party.FeeCurrency
				)
			);
			#endregion

			#region MasterAgreementSelecting
			((PropertyControlLayout_TopOfThe2ndColumn)this._MasterAgreementSelectingTail.MasterAgreement__Displayed_Version__Value_Code.PropertyControlLayout).AppendPropertyIdentifyings_TabIndex(
				null,
				this._MasterAgreementSelectingEQ.AreaCode
			);
			#endregion
			#endregion

			#region Input
			// Gives the cash SettlementCurrency its Swbml siblings. settlementDate is listed
			// twice, once under each cash subscriber, because each pairing is a separate
			// identification, and __EQ_OP.EquityValuation ends the list without a subscriber. The
			// same list shape is repeated for physical settlement just below.
			_SettlementCash _settlementCash = this._SettlementCash;
			_settlementCash.SettlementCurrency.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes( TypeOfXmlDocument.Swbml,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeCash.__subscribing__SettlementCash
					),
					_settlementCash.settlementDate
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash.__subscribing__SettlementCash
					),
					_settlementCash.settlementDate
				),
					this.__EQ_OP.EquityValuation
			);

			// This mirrors the cash list above, using the physical subscribers and settlementDate
			// of _SettlementPhysical, and again ends with __EQ_OP.EquityValuation.
			_SettlementPhysical _settlementPhysical = this._SettlementPhysical;
			_settlementPhysical.SettlementCurrency.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes( TypeOfXmlDocument.Swbml,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypePhysical.__subscribing__SettlementPhysical
					),
					_settlementPhysical.settlementDate
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical.__subscribing__SettlementPhysical
					),
					_settlementPhysical.settlementDate
				),
					this.__EQ_OP.EquityValuation
			);
			#endregion



			#region EQ_OP
			// OptionType gets tab-order entries: LegalEntitySellingTheOptions, HedgeLevel under
			// the SH AEJ and JP subscribers, ImpliedLevel under the IN AEJ and JP subscribers,
			// then the SH_JP and IN_JP EquityOptionPercentInput. SettlementType is then positioned
			// against HasListedExpiryDateEntry, with SpecificTime.Minute in each AM_2009
			// supplement and EquityExpirationTimeType_GuiOnly as alternatives.
			__EQ_OP __eqop = this.__EQ_OP;
			((PropertyControlLayout_TopOfThe2ndColumn)__eqop.OptionType.PropertyControlLayout).AppendPropertyIdentifyings_TabIndex(
				__eqop.LegalEntitySellingTheOptions,

				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SH_AEJ.__subscribing__EQ_OP_SH_EquityOptionPercentInput
					),
					this.__EQ_OP_SH_EquityOptionPercentInput.HedgeLevel
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SH_JP_EquityOptionPercentInput.__subscribing__EQ_OP_SH_EquityOptionPercentInput
					),
					this.__EQ_OP_SH_EquityOptionPercentInput.HedgeLevel
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_IN_AEJ.__subscribing__EQ_OP_IN_EquityOptionPercentInput
					),
					this.__EQ_OP_IN_EquityOptionPercentInput.ImpliedLevel
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_IN_JP_EquityOptionPercentInput.__subscribing__EQ_OP_IN_EquityOptionPercentInput
					),
					this.__EQ_OP_IN_EquityOptionPercentInput.ImpliedLevel
				),
				this.__EQ_OP_SH_JP.EquityOptionPercentInput,
				this.__EQ_OP_IN_JP.EquityOptionPercentInput
			);
			((PropertyControlLayout_RelativeToSeveralUps)__eqop.SettlementType.PropertyControlLayout).DefinePropertyIdentifications_Position(
				__eqop.HasListedExpiryDateEntry,
				new PropertyIdentification(
					new ExtensionIdentificationSupplement(
						this.__EQ_OP_AM_2009_SpecificTime,
						this.__EQ_OP_SH_AM_2009.__subscribing___EQ_OP_AM_2009
					),
					this.__EQ_OP_AM_2009_SpecificTime.Minute
				),
				new PropertyIdentification(
					new ExtensionIdentificationSupplement(
						this.__EQ_OP_AM_2009_SpecificTime,
						this.__EQ_OP_IN_AM_2009.__subscribing___EQ_OP_AM_2009
					),
					this.__EQ_OP_AM_2009_SpecificTime.Minute
				),
				__eqop._ExerciceType.EquityExpirationTimeType_GuiOnly
			);


			((PropertyControlLayout_RelativeToSeveralUps)__eqop.StrikePrice.PropertyControlLayout).DefinePropertyIdentifications_Position ( __eqop.SettlementType ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SH_AEJ.__subscribing__EQ_OP_SH_EquityOptionPercentInput
					),
					this.__EQ_OP_SH_EquityOptionPercentInput.StrikePercentage
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SH_JP_EquityOptionPercentInput.__subscribing__EQ_OP_SH_EquityOptionPercentInput
					),
					this.__EQ_OP_SH_EquityOptionPercentInput.StrikePercentage
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_IN_AEJ.__subscribing__EQ_OP_IN_EquityOptionPercentInput
					),
					this.__EQ_OP_IN_EquityOptionPercentInput.StrikePercentage
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_IN_JP_EquityOptionPercentInput.__subscribing__EQ_OP_IN_EquityOptionPercentInput
					),
					this.__EQ_OP_IN_EquityOptionPercentInput.StrikePercentage
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypePhysical.__subscribing__SettlementPhysical
					),
					this._SettlementPhysical.PeriodMultiplier
				) ,
				__eqop._SettlementType._Election._DefaultSettlementMethod._Physical.indirectLayout ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeCash.__subscribing__SettlementCash
					),
					this._SettlementCash.PeriodMultiplier
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash.__subscribing__SettlementCash
					),
					this._SettlementCash.PeriodMultiplier
				)
			);

			((PropertyControlLayout_TopOfThe3rdColumn)__eqop.NumberOfOptions.PropertyControlLayout).AppendPropertyIdentifyings_TabIndex(
				__eqop.StrikePrice,
				__eqop._SH.StrikeCurrency,
				__eqop._SH._EU.MethodOfAdjustment,
				__eqop._SH._EMEA.RelatedExchange_GuiOnly,
				__eqop._IN._EMEA.RelatedExchange_GuiOnly,
				__eqop._SH._EMEA.ExchangeLookAlike
			);

			// The two calls just above position StrikePrice against SettlementType, with
			// percent-input StrikePercentage, settlement PeriodMultiplier and the physical
			// indirect layout as alternatives, and give NumberOfOptions tab-order entries. Here
			// pricePerOption gets paymentDate as its single Swbml sibling.
			__eqop.pricePerOption.PropertyXmlAdapter.DefinePropertyIdentification_AfterSiblingXmlNode(
				TypeOfXmlDocument.Swbml,
				this.__EQ_OP_PaymentDate.paymentDate
			);

			// Replaces whatever layout PricePerOptionCurrency had with a cash-flow currency layout
			// tied to PricePerOptionValue. Any layout definition for this property has to come
			// after this line, because one made on the replaced object would be lost.
			__eqop.PricePerOptionCurrency.PropertyControlLayout = new PropertyControlLayout_CashFlowCurrency(
				__eqop.PricePerOptionValue
			);

			((PropertyControlLayout_RelativeToSeveralUps)__eqop.PricePerOptionValue.PropertyControlLayout).DefinePropertyIdentifications_Position ( __eqop.NumberOfOptions ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SH_AEJ.__subscribing__EQ_OP_SH_EquityOptionPercentInput
					),
					this.__EQ_OP_SH_EquityOptionPercentInput.PricePerOptionPercentage
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SH_JP_EquityOptionPercentInput.__subscribing__EQ_OP_SH_EquityOptionPercentInput
					),
					this.__EQ_OP_SH_EquityOptionPercentInput.PricePerOptionPercentage
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_IN_AEJ.__subscribing__EQ_OP_IN_EquityOptionPercentInput
					),
					this.__EQ_OP_IN_EquityOptionPercentInput.PricePerOptionPercentage
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_IN_JP_EquityOptionPercentInput.__subscribing__EQ_OP_IN_EquityOptionPercentInput
					),
					this.__EQ_OP_IN_EquityOptionPercentInput.PricePerOptionPercentage
				),
				this.__EQ_OP_IN.Multiplier,
				this.__EQ_OP_SH.OptionEntitlement
			);



			// PaymentAmountValue is placed relative to PricePerOptionCurrency, and its own
			// currency is tied to it just below. This gives the chain value, currency, value,
			// currency. PricePerOptionValue itself is positioned above against NumberOfOptions,
			// with the percent inputs, Multiplier and OptionEntitlement as alternatives.
			__eqop.PaymentAmountValue.PropertyControlLayout = new PropertyControlLayout_RelativeToUp(
				__eqop.PricePerOptionCurrency
			);

			// The currency layout takes PaymentAmountValue, which is why the value's layout is
			// assigned on the line above first.
			__eqop.PaymentAmountCurrency.PropertyControlLayout = new PropertyControlLayout_CashFlowCurrency(
				__eqop.PaymentAmountValue
			);
			#endregion


			#region EQ_OP_ExerciceType
			// ExpiryDate_GuiOnly is positioned against HasListedExpiryDateEntry, with ExpiryMonth
			// as alternative. EquityExpirationTimeType_GuiOnly is positioned against that expiry
			// date, with FuturesPriceValuation reached through the __EQ_OP._IN member path.
			// SettlementType already lists this expiration time type as one of its own
			// alternatives.
			__EQ_OP_ExerciceType exerciceType = this.__EQ_OP_ExerciceType;
			((PropertyControlLayout_RelativeToSeveralUps)exerciceType.ExpiryDate_GuiOnly.PropertyControlLayout).DefinePropertyIdentifications_Position(
				this.__EQ_OP.HasListedExpiryDateEntry,
				this.__EQ_OP_ListedExpiryDateEntry.ExpiryMonth
			);
			((PropertyControlLayout_RelativeToSeveralUps)exerciceType.EquityExpirationTimeType_GuiOnly.PropertyControlLayout).DefinePropertyIdentifications_Position (
				exerciceType.ExpiryDate_GuiOnly,
				exerciceType.__EQ_OP._IN.FuturesPriceValuation
			);
			#endregion

			#region EQ_OP_SH_EquityOptionPercentInput
			// OptionEntitlement gets its Swbml siblings: ExchangeLookAlike, MethodOfAdjustment,
			// then __EQ_OP.equityPremium. equityPremium also ends the IN Multiplier list below.
			this.__EQ_OP_SH.OptionEntitlement.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes( TypeOfXmlDocument.Swbml,
				this.__EQ_OP_SH_EMEA.ExchangeLookAlike,
				this.__EQ_OP_SH_EU.MethodOfAdjustment,
				this.__EQ_OP.equityPremium
			);
			#endregion

			#region EQ_OP_IN_EquityOptionPercentInput
			// Multiplier gets the three IN fallback properties, in the order ComponentSecurity,
			// MultipleExchange, ExchangeTradedContract, followed by equityPremium. Both
			// OptionSubType properties, SH and IN AEJ, are then positioned against SettlementType
			// with the election's DefaultSettlementMethod as alternative.
			this.__EQ_OP_IN.Multiplier.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes( TypeOfXmlDocument.Swbml,
				this.__EQ_OP_IN_ComponentSecurityIndexAnnexFallback.ComponentSecurityIndexAnnexFallback,
				this.__EQ_OP_IN_MultipleExchangeIndexAnnexFallback.MultipleExchangeIndexAnnexFallback,
				this.__EQ_OP_IN_ExchangeTradedContractNearest.ExchangeTradedContractNearest,
				this.__EQ_OP.equityPremium
			);
			#endregion

			#region EQ_OP_IN_EquityOptionPercentInput
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_OP_SH_AEJ_OptionSubType.OptionSubType.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_OP.SettlementType,
				this.__EQ_OP._SettlementType._Election.DefaultSettlementMethod
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_OP_IN_AEJ_OptionSubType.OptionSubType.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_OP.SettlementType,
				this.__EQ_OP._SettlementType._Election.DefaultSettlementMethod
			);
			#endregion

			#region EQ_OP_SH_AEJ_FxFeature
			// Ties the SH AEJ notional currency to its amount with a new cash-flow currency
			// layout. This replaces the currency's previous layout, as at PricePerOptionCurrency.
			__EQ_OP_SH_AEJ_FxFeature shFxFeature               = this.__EQ_OP_SH_AEJ_FxFeature;
			shFxFeature.NotionalCurrency.PropertyControlLayout = new PropertyControlLayout_CashFlowCurrency(
				shFxFeature.NotionalAmount
			);
			#endregion

			#region EQ_OP_IN_AEJ_FxFeature
			// This is the same tie for the IN AEJ notional pair.
			__EQ_OP_IN_AEJ_FxFeature inFxFeature               = this.__EQ_OP_IN_AEJ_FxFeature;
			inFxFeature.NotionalCurrency.PropertyControlLayout = new PropertyControlLayout_CashFlowCurrency(
				inFxFeature.NotionalAmount
			);
			#endregion

			#region EQ_OP_Settlement
			// The cash SettlementCurrency is positioned against SettlementType, with both
			// OptionSubType properties and DefaultSettlementMethod as alternatives. The cash
			// PeriodMultiplier is positioned against that currency, followed by the SH FxDetails
			// and FxSpotRateSource entries, the SH ReferenceFxRate, then the same IN set. The
			// physical PeriodMultiplier gets SettlementType and an empty alternatives array.
			_SettlementCash cash = this._SettlementCash;
			((PropertyControlLayout_RelativeToSeveralUps)this._SettlementCash.SettlementCurrency.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_OP.SettlementType,
				this.__EQ_OP_SH_AEJ_OptionSubType.OptionSubType,
				this.__EQ_OP_IN_AEJ_OptionSubType.OptionSubType,
				this.__EQ_OP._SettlementType._Election.DefaultSettlementMethod
			);
			((PropertyControlLayout_RelativeToSeveralUps)cash.PeriodMultiplier.PropertyControlLayout).DefinePropertyIdentifications_Position (
				cash.SettlementCurrency,
				new PropertyIdentification(
					new ExtensionIdentificationSupplement(
						this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails,
						this.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency.__subscribing__FxSpotRateSource
					),
					this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails.BusinessCenter
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSupplement(
						this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails,
						this.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite.__subscribing__FxSpotRateSource
					),
					this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails.BusinessCenter
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecrossCurrency.__subscribing__FxSpotRateSource
					),
					this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource.FxDetails
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SH_AEJ_FxFeature_OptionSubTypecomposite.__subscribing__FxSpotRateSource
					),
					this.__EQ_OP_SH_AEJ_FxFeature_OptionSubType_FxSpotRateSource.FxDetails
				) ,
				this.__EQ_OP_SH_AEJ_FxFeature.ReferenceFxRate ,
				new PropertyIdentification(
					new ExtensionIdentificationSupplement(
						this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails,
						this.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency.__subscribing__FxSpotRateSource
					),
					this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails.BusinessCenter
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSupplement(
						this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails,
						this.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite.__subscribing__FxSpotRateSource
					),
					this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource_FxDetails.BusinessCenter
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecrossCurrency.__subscribing__FxSpotRateSource
					),
					this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource.FxDetails
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_IN_AEJ_FxFeature_OptionSubTypecomposite.__subscribing__FxSpotRateSource
					),
					this.__EQ_OP_IN_AEJ_FxFeature_OptionSubType_FxSpotRateSource.FxDetails
				) ,
				this.__EQ_OP_IN_AEJ_FxFeature.ReferenceFxRate
			);
			#endregion

			#region EQ_OP_SettlementPhysical
			((PropertyControlLayout_RelativeToSeveralUps)this._SettlementPhysical.PeriodMultiplier.PropertyControlLayout).DefinePropertyIdentifications_Position (
					this.__EQ_OP.SettlementType ,
					new PropertyIdentification[0]
				);
			#endregion

			#region EQ_OP_SH_EquityOptionPercentInput
			// The StrikePercentage of the SH percent input gets the same anchor list as
			// __EQ_OP.StrikePrice minus the percent inputs themselves. PricePerOptionPercentage
			// follows NumberOfOptions, with the SH AEJ notional pair and OptionEntitlement as
			// alternatives. Both locals here read this.__EQ_OP.
			__EQ_OP_SH_EquityOptionPercentInput shPercentInput = this.__EQ_OP_SH_EquityOptionPercentInput;
			__EQ_OP shEquityOption = this.__EQ_OP;
			((PropertyControlLayout_RelativeToSeveralUps)shPercentInput.StrikePercentage.PropertyControlLayout).DefinePropertyIdentifications_Position (
				shEquityOption.SettlementType ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypePhysical.__subscribing__SettlementPhysical
					),
					this._SettlementPhysical.PeriodMultiplier
				) ,
				shEquityOption._SettlementType._Election._DefaultSettlementMethod._Physical.indirectLayout ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeCash.__subscribing__SettlementCash
					),
					this._SettlementCash.PeriodMultiplier
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash.__subscribing__SettlementCash
					),
					this._SettlementCash.PeriodMultiplier
				)
			);
			((PropertyControlLayout_RelativeToSeveralUps)shPercentInput.PricePerOptionPercentage.PropertyControlLayout).DefinePropertyIdentifications_Position (
				shEquityOption.NumberOfOptions ,
				this.__EQ_OP_SH_AEJ_FxFeature.NotionalCurrency ,
				this.__EQ_OP_SH_AEJ_FxFeature.NotionalAmount ,
				this.__EQ_OP_SH.OptionEntitlement
			);
			#endregion

			#region EQ_OP_IN_EquityOptionPercentInput
			// This mirrors the SH block above for the IN percent input, with the IN AEJ notional
			// pair and __EQ_OP_IN.Multiplier in place of their SH counterparts.
			__EQ_OP_IN_EquityOptionPercentInput inPercentInput = this.__EQ_OP_IN_EquityOptionPercentInput;
			__EQ_OP inEquityOption = this.__EQ_OP;
			((PropertyControlLayout_RelativeToSeveralUps)inPercentInput.StrikePercentage.PropertyControlLayout).DefinePropertyIdentifications_Position (
				inEquityOption.SettlementType ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypePhysical.__subscribing__SettlementPhysical
					),
					this._SettlementPhysical.PeriodMultiplier
				) ,
				inEquityOption._SettlementType._Election._DefaultSettlementMethod._Physical.indirectLayout ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeCash.__subscribing__SettlementCash
					),
					this._SettlementCash.PeriodMultiplier
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash.__subscribing__SettlementCash
					),
					this._SettlementCash.PeriodMultiplier
				)
			);
			((PropertyControlLayout_RelativeToSeveralUps)inPercentInput.PricePerOptionPercentage.PropertyControlLayout).DefinePropertyIdentifications_Position (
				inEquityOption.NumberOfOptions ,
				this.__EQ_OP_IN_AEJ_FxFeature.NotionalCurrency ,
				this.__EQ_OP_IN_AEJ_FxFeature.NotionalAmount ,
				this.__EQ_OP_IN.Multiplier
			);
			#endregion

			#region EQ_OP_AM_2009_SpecificTime
			// The specific-time equityExpirationTime node gets
			// EquityExpirationTimeType_XmlOnlyAfter of the American ExpiryDate first and of the
			// European one second as Swbml siblings.
			this.__EQ_OP_AM_2009_SpecificTime.equityExpirationTime.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				this.__EQ_OP_ExerciceTypeAmerican_ExpiryDate.EquityExpirationTimeType_XmlOnlyAfter ,
			this.__EQ_OP_ExerciceTypeEuropean_ExpiryDate.EquityExpirationTimeType_XmlOnlyAfter
			);
			#endregion

			#region _Settlement_Root
			// settlementType of _Settlement_ gets the cash and physical SettlementCurrency, each
			// under both of its subscribers, and then EquityValuation. This list shares its final
			// entry with the two SettlementCurrency lists at the top of the Input region.
			this._Settlement_.settlementType.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeCash.__subscribing__SettlementCash
					),
					this._SettlementCash.SettlementCurrency
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodCash.__subscribing__SettlementCash
					),
					this._SettlementCash.SettlementCurrency
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypePhysical.__subscribing__SettlementPhysical
					),
					this._SettlementPhysical.SettlementCurrency
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_OP_SettlementTypeElection_DefaultSettlementMethodPhysical.__subscribing__SettlementPhysical
					),
					this._SettlementPhysical.SettlementCurrency
				),
				this.__EQ_OP.EquityValuation
			);
			#endregion

			#region VS
			// equityValuation of VS gets _Underlyer.underlyer under the VS SH and the VS IN
			// subscribers as Swbml siblings. VolatilityStrike is positioned against the SH
			// LevelType_GuiOnly, with the IN one as alternative. The VS valuation date is
			// positioned against HasListedExpiryDateEntry, with ExpiryMonth as alternative.
			this.__EQ_VS.equityValuation.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes (
				TypeOfXmlDocument.Swbml ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH.__subscribing__Underlyer
					),
					this._Underlyer.underlyer
				),
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_IN.__subscribing__Underlyer
					),
					this._Underlyer.underlyer
				)
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VS.VolatilityStrike.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_VS_SH.LevelType_GuiOnly ,
				this.__EQ_VS_IN.LevelType_GuiOnly
				);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VS_ValuationDate_GuiOnly.Date_GuiOnly.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VS.HasListedExpiryDateEntry , this.__EQ_VS_ListedExpiryDateEntry.ExpiryMonth );

			// VolatilityStrikeCapMultiplier gets, as Swbml siblings, the EU SH HasVarianceCap and
			// then the shared HasVarianceCap under four subscribers. Its layout is positioned
			// against VarianceAmountCurrency, with those four subscriber pairings and without the
			// EU SH entry.
			this.__EQ_VS_VarianceCap.VolatilityStrikeCapMultiplier.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				this.__EQ_VS_SH_EU.HasVarianceCap ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_IN.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_AEJ.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_AM.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_JP.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				)
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VS_VarianceCap.VolatilityStrikeCapMultiplier.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VS.VarianceAmountCurrency ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_IN.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_AEJ.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_AM.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_JP.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				)
			);
			// Replaces the VS observation-start date layout with a new third-column layout listing
			// the four subscriber HasVarianceCap entries and then VarianceAmountCurrency. This is
			// the same set that anchors the cap multiplier.
			this.__EQ_VS_ObservationStartDate_GuiOnly.Date_GuiOnly.PropertyControlLayout = new PropertyControlLayout_TopOfThe3rdColumn (
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_IN.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_AEJ.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_AM.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_JP.__subscribing__EQ_VS_VarianceCapSelecting
					),
					this.__EQ_VS_VarianceCapSelecting.HasVarianceCap
				) ,
				this.__EQ_VS.VarianceAmountCurrency
				);
			// ExpectedN is placed relative to the observation-start date whose layout was replaced
			// on the line above, so that replacement must come first.
			this.__EQ_VS.ExpectedN.PropertyControlLayout = new PropertyControlLayout_RelativeToUp ( this.__EQ_VS_ObservationStartDate_GuiOnly.Date_GuiOnly);
			// NonStandardN gets VolatilityStrike as its only Swbml sibling. PeriodMultiplier is
			// then positioned against NonStandardN, with AllDividends under four subscribers as
			// alternatives. VolatilityStrike receives a second position call, with the valuation
			// date first, InitialLevel under the IN and SH subscribers, and both
			// LevelType_GuiOnly.
			this.__EQ_VS.NonStandardN.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml , this.__EQ_VS.VolatilityStrike );
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VS.PeriodMultiplier.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VS.NonStandardN ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_AEJ_2007.__subscribing__EQ_VS_SH_AllDividends
					),
					this.__EQ_VS_SH_AllDividends.BooleanValue
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_AM_2007.__subscribing__EQ_VS_SH_AllDividends
					),
					this.__EQ_VS_SH_AllDividends.BooleanValue
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_EU_2005.__subscribing__EQ_VS_SH_AllDividends
					),
					this.__EQ_VS_SH_AllDividends.BooleanValue
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_EU_2007.__subscribing__EQ_VS_SH_AllDividends
					),
					this.__EQ_VS_SH_AllDividends.BooleanValue
				)
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VS.VolatilityStrike.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VS_ValuationDate_GuiOnly.Date_GuiOnly ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_IN_LevelTypeInitialLevel.__subscribing__EQ_VS____LevelTypeInitialLevel
					),
					this.__EQ_VS____LevelTypeInitialLevel.InitialLevel
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_LevelTypeInitialLevel.__subscribing__EQ_VS____LevelTypeInitialLevel
					),
					this.__EQ_VS____LevelTypeInitialLevel.InitialLevel
				) ,
				this.__EQ_VS_IN.LevelType_GuiOnly ,
				this.__EQ_VS_SH.LevelType_GuiOnly
			);
			#endregion

			#region VS_Input
			// variance gets paymentCurrency under six subscribers, SH_EU_2005, SH_EU_2007,
			// SH_JP_2006 and the three IN equivalents, followed by a null entry.
			// VegaNotionalAmount is positioned against VarianceStrikePrice with the AEJ FX-rate
			// entries as alternatives. The shared InitialLevel is positioned against the valuation
			// date with both LevelType_GuiOnly as alternatives.
			this.__EQ_VS.variance.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_EU_2005.__subscribing__EQ_VS_PaymentCurrency
					),
					this.__EQ_VS_PaymentCurrency.paymentCurrency
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_EU_2007.__subscribing__EQ_VS_PaymentCurrency
					),
					this.__EQ_VS_PaymentCurrency.paymentCurrency
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_SH_JP_2006.__subscribing__EQ_VS_PaymentCurrency
					),
					this.__EQ_VS_PaymentCurrency.paymentCurrency
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_IN_EU_2005.__subscribing__EQ_VS_PaymentCurrency
					),
					this.__EQ_VS_PaymentCurrency.paymentCurrency
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_IN_EU_2007.__subscribing__EQ_VS_PaymentCurrency
					),
					this.__EQ_VS_PaymentCurrency.paymentCurrency
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VS_IN_JP_2006.__subscribing__EQ_VS_PaymentCurrency
					),
					this.__EQ_VS_PaymentCurrency.paymentCurrency
				) ,
				null
			);

			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VS.VegaNotionalAmount.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VS.VarianceStrikePrice ,
				this.__EQ_AEJ_VS_WithFxRateEntry.VegaFxSpotRate ,
				this.__EQ_AEJ_VS.WithFxRateEntry
			);

			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VS____LevelTypeInitialLevel.InitialLevel.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_VS_ValuationDate_GuiOnly.Date_GuiOnly ,
				this.__EQ_VS_SH.LevelType_GuiOnly ,
				this.__EQ_VS_IN.LevelType_GuiOnly
			);
			#endregion

			#region VO
			// The VO settlementType gets underlyer under the VO SH and VO IN subscribers, then
			// ReceiverPartyReference.
			this.__EQ_VO.settlementType.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VO_SH.__subscribing__Underlyer
					),
					this._Underlyer.underlyer
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VO_IN.__subscribing__Underlyer
					),
					this._Underlyer.underlyer
				) ,
				this.__EQ_VO.ReceiverPartyReference
			);
			// The VO valuation list is the settlementType list above with HasFxFeature,
			// SettlementCurrency, settlementDate and settlementType itself placed in front. The
			// two lists keep the same tail, so an edit to one tail usually needs the same edit in
			// the other.
			this.__EQ_VO.valuation.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				this.__EQ_AEJ_VO.HasFxFeature ,
				this.__EQ_VO.SettlementCurrency ,
				this.__EQ_VO.settlementDate ,
				this.__EQ_VO.settlementType ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VO_SH.__subscribing__Underlyer
					),
					this._Underlyer.underlyer
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VO_IN.__subscribing__Underlyer
					),
					this._Underlyer.underlyer
				) ,
				this.__EQ_VO.ReceiverPartyReference
			);
			// swExpectedN gets the ClosingLevel variant's swInitialLevelSource first and the
			// InitialLevel variant's InitialLevel second.
			this.__EQ_VO.swExpectedN.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				this.__EQ_VO_LevelTypeClosingLevel.swInitialLevelSource ,
				this.__EQ_VO_LevelTypeInitialLevel.InitialLevel
			);

			// swVolatilityStrikePrice gets both cap factors and then HasSpecificVolatilityCap as
			// Swbml siblings. The calls below position the VO valuation date, LevelType_GuiOnly,
			// swVolatilityStrikePrice and the three vega notional amounts, with
			// HongKongLike.NonDeliverable as an alternative throughout. HasSpecificVolatilityCap
			// follows swVolatilityStrikePrice, with both FxFeature VegaNotionalAmount properties
			// as alternatives.
			this.__EQ_VO.swVolatilityStrikePrice.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				this.__EQ_VO_SpecificVolatilityCapfalse.swVolatilityCapFactor ,
				this.__EQ_VO_SpecificVolatilityCaptrue.VolatilityCapFactor ,
				this.__EQ_VO.HasSpecificVolatilityCap
			);

			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VO_ValuationDate_GuiOnly.Date_GuiOnly.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VO.HasListedExpiryDateEntry , this.__EQ_VO_ListedExpiryDateEntry.ExpiryMonth );
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VO.LevelType_GuiOnly.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VO_ValuationDate_GuiOnly.Date_GuiOnly , this.__EQ_VO_IN.FuturesPriceValuation );

			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VO.swVolatilityStrikePrice.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VO.HasListedExpiryDateEntry ,
				this.__EQ_VO_LevelTypeInitialLevel.InitialLevel ,
				this.__EQ_VO.LevelType_GuiOnly ,
				this.__EQ_VO_ValuationDate_GuiOnly.Date_GuiOnly
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VO_FxFeatureFalse.VegaNotionalAmount.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VO.swVolatilityStrikePrice ,
				this.__EQ_AEJ_VO_HongKongLike.NonDeliverable
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VO_FxFeatureTrue.VegaNotionalAmount.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VO.swVolatilityStrikePrice ,
				this.__EQ_AEJ_VO_FxFeature.VegaFxSpotRate ,
				this.__EQ_AEJ_VO_HongKongLike.NonDeliverable
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_AEJ_VO_FxFeature.SettlementCurrencyVegaNotionalAmount.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VO.swVolatilityStrikePrice ,
				this.__EQ_AEJ_VO_HongKongLike.NonDeliverable
			);

			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VO.HasSpecificVolatilityCap.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VO.swVolatilityStrikePrice ,
				this.__EQ_VO_FxFeatureFalse.VegaNotionalAmount ,
				this.__EQ_VO_FxFeatureTrue.VegaNotionalAmount
			);
			// Replaces the VO observation-start date layout with a new third-column layout listing
			// VolatilityCapValue and HasSpecificVolatilityCap. swExpectedN, on the next line, is
			// placed relative to this date.
			this.__EQ_VO_ObservationStartDate_GuiOnly.Date_GuiOnly.PropertyControlLayout = new PropertyControlLayout_TopOfThe3rdColumn ( this.__EQ_VO_SpecificVolatilityCaptrue.VolatilityCapValue , this.__EQ_VO.HasSpecificVolatilityCap );
			// The PeriodMultiplier call below lists AllDividends under the AEJ, EU and EMEA _NONE
			// subscribers as alternatives to swbExpectedNOverride.
			this.__EQ_VO.swExpectedN.PropertyControlLayout = new PropertyControlLayout_RelativeToUp ( this.__EQ_VO_ObservationStartDate_GuiOnly.Date_GuiOnly );
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_VO.PeriodMultiplier.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_VO.swbExpectedNOverride ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VO_SH_AEJ_NONE.__subscribing__EQ_VO_SH_AllDividends
					),
					this.__EQ_VO_SH_AllDividends.BooleanValue
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VO_SH_EU_NONE.__subscribing__EQ_VO_SH_AllDividends
					),
					this.__EQ_VO_SH_AllDividends.BooleanValue
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VO_SH_EU_NONE.__subscribing__EQ_VO_SH_AllDividends
					),
					this.__EQ_VO_SH_AllDividends.BooleanValue
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_VO_SH_EMEA_NONE.__subscribing__EQ_VO_SH_AllDividends
					),
					this.__EQ_VO_SH_AllDividends.BooleanValue
				)
			);
			#endregion

			#region DS
			((PropertyControlLayout_TopOfThe2ndColumn)this.__EQ_DS.NumberOfYears.PropertyControlLayout).AppendPropertyIdentifyings_TabIndex (
				this.__EQ_DS.LEReceivingFixedNegociatedDividends,
				this.__EQ_DS_SH_EU.RelatedExchangeId,
				this.__EQ_DS_IN_EU.RelatedExchangeId
			);

			// The NumberOfYears tab entries are appended just above. Here the DS settlementType
			// gets underlyer under the DS SH and the DS IN subscribers as its Swbml siblings.
			this.__EQ_DS.settlementType.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_DS_SH.__subscribing__Underlyer
					),
					this._Underlyer.underlyer
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_DS_IN.__subscribing__Underlyer
					),
					this._Underlyer.underlyer
				)
			);
			// Replaces the DS SettlementCurrency layout with a new third-column layout. The SW
			// region that follows starts by positioning IsListedExpiries against FixedRate, then
			// appends two effective-date tab entries, and positions the initial-price currency and
			// amount.
			this.__EQ_DS.SettlementCurrency.PropertyControlLayout = new PropertyControlLayout_TopOfThe3rdColumn (
				this.__EQ_DS_SH.NumberOfShares_GuiOnly ,
				this.__EQ_DS_IN.NumberOfBaskets_GuiOnly ,
				this.__EQ_DS.LEReceivingFixedNegociatedDividends
			);
			#endregion

			#region SW
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW.IsListedExpiries.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_SW.FixedRate ,
				this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo.swbEquitySwapDetails_InterestLegDriven ,
				this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo.swbEquitySwapDetails_InterestLegDriven
			);

			((PropertyControlLayout_TopOfThe2ndColumn)this.__EQ_SW.returnLeg_effectiveDate_adjustableDate_UnadjustedDate.PropertyControlLayout).AppendPropertyIdentifyings_TabIndex ( this.__EQ_SW.EquityPaymentOffset ,
				this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo.interestLeg_interestLegCalculationPeriodDates_interestLegResetDates_fixingDates_relativeDate_PeriodMultiplier
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW.returnLeg_rateOfReturn_initialPrice_netPrice_Currency.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_SW.returnLeg_terminationDate_adjustableDate_UnadjustedDate ,
				this.__EQ_SW_SH.NumberOfShares ,
				this.__EQ_SW_IN.NumberOfBaskets
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_SW.returnLeg_rateOfReturn_initialPrice_netPrice_Currency , this.__EQ_SW_FX.swbEquitySwapDetails_swbReferenceInitialPrice );

			// valuationPriceFinal gets the BulletEquityNo interim price, the BulletEquityYes
			// NotionalReset, then initialPrice as Swbml siblings. The calls below append tab
			// entries to the interest effective date. They position DayCountFraction,
			// futuresPriceValuation and NotionalReset, the last with the return-leg roll
			// conventions under three subscribers and both Periodicity properties. They also
			// position FloatingRateIndex and FixedRate against the interest termination date, with
			// identical lists of four roll-convention pairings and two Periodicity properties.
			this.__EQ_SW.returnLeg_rateOfReturn_valuationPriceFinal.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				this.__EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim ,
				this.__EQ_SW_BulletEquityYes.returnLeg_rateOfReturn_NotionalReset ,
				this.__EQ_SW.returnLeg_rateOfReturn_initialPrice
			);
			((PropertyControlLayout_TopOfThe3rdColumn)this.__EQ_SW.interestLeg_interestLegCalculationPeriodDates_effectiveDate_adjustableDate_UnadjustedDate.PropertyControlLayout).AppendPropertyIdentifyings_TabIndex ( this.__EQ_SW.returnLeg_return_ReturnType ,
				this.__EQ_SW_IN.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_futuresPriceValuation ,
				this.__EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_NotionalReset
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW.interestLeg_interestCalculation_DayCountFraction.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_SW.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate ,
				this.__EQ_SW_FixedRateNo.interestLeg_interestCalculation_spreadSchedule_InitialValue ,
				this.__EQ_SW_FixedRateYes.interestLeg_interestCalculation_FixedRate
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_IN.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_futuresPriceValuation.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_SW.returnLeg_return_ReturnType , this.__EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_NotionalReset );
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_BulletEquityNo.returnLeg_rateOfReturn_NotionalReset.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_SW.returnLeg_return_ReturnType ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo.__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui
					),
					this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_rollConvention
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo.__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui
					),
					this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes.__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui
					),
					this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_ReturnLeg
				) ,
				this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity ,
				this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo.info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Periodicity
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_FixedRateNo.interestLeg_interestCalculation_FloatingRateIndex.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_SW.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes.__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui
					),
					this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo.__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui
					),
					this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes.__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui
					),
					this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo.__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui
					),
					this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg
				) ,
				this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo.interestLeg_Periodicity ,
				this.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo.interestLeg_Periodicity
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_FixedRateYes.interestLeg_interestCalculation_FixedRate.PropertyControlLayout).DefinePropertyIdentifications_Position ( this.__EQ_SW.interestLeg_interestLegCalculationPeriodDates_terminationDate_adjustableDate_UnadjustedDate ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenYes.__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui
					),
					this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodParameterDriven_BEFRYesNo.__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui
					),
					this.__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCInterestGui.interestLeg_interestLegCalculationPeriodDates_interestLegPaymentDates_periodicDates_calculationPeriodFrequency_rollConvention
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenYes.__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui
					),
					this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg
				) ,
				new PropertyIdentification(
					new ExtensionIdentificationSharedInfo(
						this.__EQ_SW_SchedulingMethodListDateEntry_BEFRYesNo.__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui
					),
					this.__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCInterestGui.swbEquitySwapDetails_swbScheduleFrequencies_rollConvention_InterestLeg
				) ,
				this.__EQ_SW_SchedulingMethodParameterDriven_FixedRateNo.interestLeg_Periodicity ,
				this.__EQ_SW_SchedulingMethodListDateEntry_FixedRateNo.interestLeg_Periodicity
			);
			// Sets, on a subscriber's Complement, the layout for the first property of the
			// shared-info extension it subscribes to. This lets each subscriber place that
			// property independently. Here the layout is ReturnType with the ListDateEntry
			// BulletEquityNo periodicity.
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoYes.__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui.Complement.PropertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension = new PropertyControlLayout_RelativeToSeveralUps (
				this.__EQ_SW.returnLeg_return_ReturnType ,
				this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo.info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Periodicity
			);
			// The ParameterDriven NoNo InterestLegDrivenNo subscriber gets ReturnType with the
			// ParameterDriven BulletEquityNo periodicity. This line and the ones before and after
			// cover the three subscribers listed as alternatives for NotionalReset above.
			this.__EQ_SW_SchedulingMethodParameterDriven_BEFRNoNo_InterestLegDrivenNo.__subscribing__EQ_SW_SchedulingMethodParameterDriven_BEFR_RCReturnGui.Complement.PropertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension = new PropertyControlLayout_RelativeToSeveralUps (
				this.__EQ_SW.returnLeg_return_ReturnType ,
				this.__EQ_SW_SchedulingMethodParameterDriven_BulletEquityNo.returnLeg_rateOfReturn_valuationPriceInterim_valuationRules_valuationDates_periodicDates_calculationPeriodFrequency_Periodicity
			);
			// This is the third of those subscribers, the ListDateEntry NoNo InterestLegDrivenNo
			// one, with the same anchors as the ListDateEntry NoYes line.
			this.__EQ_SW_SchedulingMethodListDateEntry_BEFRNoNo_InterestLegDrivenNo.__subscribing__EQ_SW_SchedulingMethodListDateEntry_BEFR_RCReturnGui.Complement.PropertyControlLayoutOfTheFirstPropertyOfTheSharedInfoExtension = new PropertyControlLayout_RelativeToSeveralUps (
				this.__EQ_SW.returnLeg_return_ReturnType ,
				this.__EQ_SW_SchedulingMethodListDateEntry_BulletEquityNo.info_data_swbScheduleFrequencies_swbReturnLegValuationDate_Periodicity
			);
			#endregion

			#region SW

			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_IN_EU_ReturnTotal.HasDeclaredCashDividendPercentage.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_IN_EU_ReturnTotal.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference ,
				this.__EQ_SW_IN_EU_ReturnTotal_PaymentDateOffset.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_IN_EU_ReturnTotal.HasDeclaredCashEquivalentDividendPercentage.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_IN_EU_ReturnTotal.HasDeclaredCashDividendPercentage ,
				this.__EQ_SW_IN_EU_ReturnTotal_DeclaredCashDividendPercentage.returnLeg_return_dividendConditions_declaredCashDividendPercentage
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_IN_AM_2009_ReturnTotal.HasDeclaredCashDividendPercentage.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_IN_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation ,
				this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier ,
				this.__EQ_SW_IN_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_IN_AM_2009_ReturnTotal.HasDeclaredCashEquivalentDividendPercentage.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_IN_AM_2009_ReturnTotal.HasDeclaredCashDividendPercentage ,
				this.__EQ_SW_IN_AM_2009_ReturnTotal_DeclaredCashDividendPercentage.returnLeg_return_dividendConditions_declaredCashDividendPercentage
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_SH_AM_2004_ReturnTotal.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_SH_AM_2004_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation ,
				this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier ,
				this.__EQ_SW_SH_AM_2004_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_SH_AM_2009_ReturnTotal.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_SH_AM_2009_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation ,
				this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier ,
				this.__EQ_SW_SH_AM_2009_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_SH_EU_2009_ReturnTotal.returnLeg_return_dividendConditions_determinationMethod.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_SH_EU_2009_ReturnTotal.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference ,
				this.__EQ_SW_SH_EU_2009_ReturnTotal_PaymentDateOffset.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_SH_EU_2009_ReturnTotal.HasNOTDividendCompositionAsSpecifiedInMC.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_SH_EU_2009_ReturnTotal.returnLeg_return_dividendConditions_nonCashDividendTreatment ,
				this.__EQ_SW_SH_EU_2009_ReturnTotal_DeclaredCashEquivalentDividendPercentage.returnLeg_return_dividendConditions_declaredCashEquivalentDividendPercentage
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_SH_EU_2010_ReturnTotal.returnLeg_return_dividendConditions_determinationMethod.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_SH_EU_2010_ReturnTotal.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference ,
				this.__EQ_SW_SH_EU_2010_ReturnTotal_PaymentDateOffset.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
			);
			// The calls above position the declared-dividend flags and dividend payout ratios
			// against a dividend date reference or IsNOTAsSpecifiedInMasterConfirmation, with
			// PaymentDateOffset period multipliers as alternatives. Here the PanAsia IN
			// dividendValuationDates gets futuresPriceValuation and valuationTimeType as siblings.
			// Three more payout-ratio calls below end the constructor.
			this.__EQ_SW_IN_ReturnTotal_PanAsia_2009.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_dividendValuationDates.PropertyXmlAdapter.DefinePropertyIdentifications_AfterSiblingXmlNodes ( TypeOfXmlDocument.Swbml ,
				this.__EQ_SW_IN.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_futuresPriceValuation ,
				this.__EQ_SW.returnLeg_rateOfReturn_valuationPriceFinal_valuationRules_valuationTimeType
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_ReturnTotal_DivRatioInUL.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_ReturnTotal_DivRatioInUL.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference ,
				this.__EQ_SW_ReturnTotal_DivRatioInUL_PaymentDateOffset.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_SH_ReturnTotal_PanAsia_2009.HasDividendPayoutRatio.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_SH_ReturnTotal_PanAsia_2009.IsNOTAsSpecifiedInMasterConfirmation ,
				this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference ,
				this.__EQ_SW_SH_ReturnTotal_PanAsia_2009_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier
			);
			((PropertyControlLayout_RelativeToSeveralUps)this.__EQ_SW_SH_AEJ_2005_ReturnTotal.returnLeg_underlyer_singleUnderlyer_dividendPayout_DividendPayoutRatio.PropertyControlLayout).DefinePropertyIdentifications_Position (
				this.__EQ_SW_SH_AEJ_2005_ReturnTotal.IsNOTAsSpecifiedInMasterConfirmation ,
				this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation_PaymentDateOffset.returnLeg_return_dividendConditions_dividendPaymentDate_paymentDateOffset_periodMultiplier ,
				this.__EQ_SW_SH_AEJ_2005_ReturnTotal_NOTAsSpecifiedInMasterConfirmation.returnLeg_return_dividendConditions_dividendPaymentDate_dividendDateReference
			);
			#endregion
		}
	}
}
