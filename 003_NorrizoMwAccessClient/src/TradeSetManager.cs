using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraGrid.Columns;

using DevExpress.XtraRichEdit;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.DataSetFactory;
using DevExpress.Utils.Extensions;

namespace Norrizo.MwAccess.Client
{
  /// <summary>
  /// Class <see cref="TradeSetManager"/> handles the display of a Derivative.
  /// </summary>
  public partial class TradeSetManager : IDisposable
  {
    public bool EQ_TradeEquitySwap__PerformingBusinessLogic;
    public bool EQ_TradeDivSwap__PerformingBusinessLogic;
    public bool EQ_TradeVarSwap__PerformingBusinessLogic;
    public TradeSet_EQ_DataSet EQ_Trades_DataSet;
    public Dictionary<int, EQ_LegItemValue> LegIds_ComputedLegItemValues;
    public bool EQ_TradeOption__PerformingBusinessLogic;
    public bool EQ_TradeOption__PerformingBusinessLogic_Horizontal;
    public bool EQ_TradeOption_SubType_FormPhysical;
    public TradeSetListTableManager TradeSetListTableManager;
    public MainForm MainForm;
    public TradeSetPackage TradeSetPackage;
    public readonly MwAccessCommon.SharedByUtsBrokerAndMwAccess.UtsDeal UtsDeal;
    public SortedDictionary<int, TradeManager> TradeManagers;
    public TradeSet_EQ TradeSet_EQ;
    public bool IsLoadingOrUnloading;
    private string tradeSetDirectoryFullName;
    private string tradeSetInfoFileFullName;
    private string tradeSetDataSetFileFullName;
    public Equity Equity;
    public readonly TradeSetUpdater TradeSetUpdater;
    public TradeCompletingTrigger TradeCompletingTrigger;
    public BrokerTradeSetId BrokerTradeSetId;
    public PartyA_BankCode PartyA_BankCode;
    public PartyA_BankName PartyA_BankName;
    public PartyA_TraderName PartyA_TraderName;
    public PartyA_LegalEntityBIC PartyA_LegalEntityBIC;
    public PartyA_LegalEntityName PartyA_LegalEntityName;
    public PartyA_RecipientNames PartyA_RecipientNames;
    public PartyA_BrokerName PartyA_BrokerName;
    public PartyA_FeeAmount PartyA_FeeAmount;
    public PartyA_FeeCurrency PartyA_FeeCurrency;
    public PartyB_BankCode PartyB_BankCode;
    public PartyB_BankName PartyB_BankName;
    public PartyB_TraderName PartyB_TraderName;
    public PartyB_LegalEntityBIC PartyB_LegalEntityBIC;
    public PartyB_LegalEntityName PartyB_LegalEntityName;
    public PartyB_RecipientNames PartyB_RecipientNames;
    public PartyB_BrokerName PartyB_BrokerName;
    public PartyB_FeeAmount PartyB_FeeAmount;
    public PartyB_FeeCurrency PartyB_FeeCurrency;
    public EQ_Underlying_ReutersCode EQ_Underlying_ReutersCode;
    public EQ_Selecting_StrategyFilterName EQ_Selecting_DerivativeClassName;
    public EQ_Selecting_StrategyFilterName EQ_Selecting_FilterName;
    public EQ_Selecting_StrategyFilterName EQ_Selecting_ContainsName;
    public EQ_Selecting_StrategyFilterName EQ_Selecting_LegsName;
    public EQ_Selecting_StrategyName EQ_Selecting_StrategyName;
    public EQ_TradeOption_Quantity EQ_TradeOption_Quantity;
    public EQ_TradeOption_PricePercentage EQ_TradeOption_PricePercentage;
    public EQ_TradeOption_Price EQ_TradeOption_Price;
    public EQ_TradeOption_PriceCurrency EQ_TradeOption_PriceCurrency;
    public EQ_TradeOption_PaymentAmount EQ_TradeOption_PaymentAmount;
    public EQ_TradeOption_MonoExpiry EQ_TradeOption_MonoExpiry;
    public EQ_TradeOption_IncludesDeltaCrossSynthetic EQ_TradeOption_IncludesDeltaCrossSynthetic;
    public EQ_TradeOption_MasterAgreement EQ_TradeOption_MasterAgreement;
    public EQ_TradeOption_SettlementType EQ_TradeOption_SettlementType;
    public EQ_TradeOption_SubType EQ_TradeOption_SubType;
    public EQ_TradeOption_FX EQ_TradeOption_FX;
    public EQ_TradeOption_DeltaPercent EQ_TradeOption_DeltaPercent;
    public EQ_TradeOption_DeltaCrossSyntheticStrike EQ_TradeOption_DeltaCrossSyntheticStrike;
    public DeltaShare_DeltaCross DeltaShare_DeltaCross;
    public DeltaShare_Buyer DeltaShare_Buyer;
    public DeltaShare_Seller DeltaShare_Seller;
    public DeltaShare_RIC DeltaShare_RIC;
    public DeltaShare_DeltaPercent DeltaShare_DeltaPercent;
    public DeltaShare_Quantity DeltaShare_Quantity;
    public DeltaShare_Price DeltaShare_Price;
    public DeltaShare_OffshoreCross DeltaShare_OffshoreCross;
    public DeltaIndex_DeltaCross DeltaIndex_DeltaCross;
    public DeltaIndex_Buyer DeltaIndex_Buyer;
    public DeltaIndex_Seller DeltaIndex_Seller;
    public DeltaIndex_Future DeltaIndex_Future;
    public DeltaIndex_Index DeltaIndex_Index;
    public DeltaIndex_FutureMaturity DeltaIndex_FutureMaturity;
    public DeltaIndex_DeltaPercent DeltaIndex_DeltaPercent;
    public DeltaIndex_Quantity DeltaIndex_Quantity;
    public DeltaIndex_Price DeltaIndex_Price;
    public bool Initializing;
    public long? BrokerSpecificIntradayTradeId;
    public TraderActivity_EQ.BankRow PartyA_Bank;
    public TraderActivity_EQ.TraderRow PartyA_Trader;
    public TraderActivity_EQ.LegalEntityRow PartyA_LegalEntity;
    public TraderActivity_EQ.BankRow PartyB_Bank;
    public TraderActivity_EQ.TraderRow PartyB_Trader;
    public TraderActivity_EQ.LegalEntityRow PartyB_LegalEntity;
    private string brokerName__private;
    public const string BrokerName__XPath = "XML/BrokerName";
    private string BrokerSpecificIntradayTradeSetId__private;
    public const string BrokerSpecificIntradayTradeSetId__XPath = "XML/BrokerSpecificIntradayTradeSetId";
    public const string BrokerTradeSetId__XPath = "XML/BrokerTradeSetId";
    private string CreationDate__private;
    private string CreationDateDay__private;
    public const string CreationDateDay__XPath = "XML/CreationDateDay";
    private string CreationDateMonth__private;
    public const string CreationDateMonth__XPath = "XML/CreationDateMonth";
    private string MarketCode__private;
    public const string MarketCode__XPath = "XML/MarketCode";
    private string CreationDateYear__private;
    public const string CreationDateYear__XPath = "XML/CreationDateYear";
    private string MwAccessTradeSetId__private;
    public const string MwAccessTradeSetId__XPath = "XML/MwAccessTradeSetId";
    private string MwAccessTradeSetModificationId__private;
    public const string MwAccessTradeSetModificationId__XPath = "XML/MwAccessTradeSetModificationId";
    private int? TotalNumberOfTrades__private;
    private TradeState? TradeSetState__private;
    public const string TradeSetState__XPath = "XML/TradeSetState";
    private bool? TradeSetState_IsReadOnly__private;
    private string DataRow_DealDescription__private;
    private string DataRow_UnderlyingDescription__private;
    private SortedDictionary<int, int> LegIds_BrokerSpecificIntradayTradeIds_private;
    private const string Trades_XPath = "XML/Trades";


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_Tenor__AdaptValueToCorrespondingValueInTheTrade transfers the value from TradeEquitySwap to TradeEquitySwap.Tenor.Value so that it can be marshalled to the trade.
    /// </summary>
    public static string EQ_TradeEquitySwap_Column_Tenor__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
        if (tradeEquitySwap.IsTenorNull()) return null;

        return tradeEquitySwap.Tenor;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_Tenor__ValueChanging_BusinessLogic performs the ValueChanging business logic for the column 'TradeEquitySwap.Tenor'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the ValueChanging business logic.
    /// </summary>
    public string EQ_TradeEquitySwap_Column_Tenor__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap, object tenorObject)
    {
        return null;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_Tenor__valueChanged_TradeAdapting changes the trade data so that it reflects the value which was just entered in the TradeSet.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_Tenor__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
        // Without the trade document there is nothing to write into, so the grid value is not
        // transferred.
        if (tradeManager.DocumentTypeInstance.__ == null) return;

        string tenor = EQ_TradeEquitySwap_Column_Tenor__AdaptValueToCorrespondingValueInTheTrade(tradeEquitySwap);

        // The property identification is set only around the assignment so that the updater can
        // tell which rule-set property the change belongs to, and is reset to null right after so
        // that later changes are not attributed to it.
        TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_SW.Tenor);

        tradeManager.DocumentTypeInstance.__._EQ_._SW_.Tenor.Value = tenor;

        TradeSetUpdater.UpdatedPropertyIdentification = null;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_Tenor__valueChanged_BusinessLogic performs the OnValueChanged business logic for the column 'TradeEquitySwap.Tenor'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the OnValueChanged business logic.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_Tenor__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow thisTradeEquitySwap)
    {
        if (!EQ_TradeEquitySwap__PerformingBusinessLogic) return;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_NumberOfUnits__AdaptValueToCorrespondingValueInTheTrade transfers the value from TradeEquitySwap to TradeEquitySwap.NumberOfUnits.Value so that it can be marshalled to the trade.
    /// </summary>
    public static long? EQ_TradeEquitySwap_Column_NumberOfUnits__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
        if (tradeEquitySwap.IsNumberOfUnitsNull()) return null;

        return tradeEquitySwap.NumberOfUnits;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_NumberOfUnits__valueChanged_TradeAdapting changes the trade data so that it reflects the value which was just entered in the TradeSet.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_NumberOfUnits__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
        if (tradeManager.DocumentTypeInstance.__ == null) return;

        long? numberOfUnits = EQ_TradeEquitySwap_Column_NumberOfUnits__AdaptValueToCorrespondingValueInTheTrade(tradeEquitySwap);

        // A share swap takes the unit count as its number of shares, an index swap as its number
        // of baskets; when neither sub-part exists the value is not copied anywhere.
        if (tradeManager.DocumentTypeInstance.__._EQ_._SW_._SH_ != null)
        {
            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_SW_SH.NumberOfShares);

            tradeManager.DocumentTypeInstance.__._EQ_._SW_._SH_.NumberOfShares.ValueInteger = numberOfUnits;

            TradeSetUpdater.UpdatedPropertyIdentification = null;
        }
        else if (tradeManager.DocumentTypeInstance.__._EQ_._SW_._IN_ != null)
        {
            TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_SW_IN.NumberOfBaskets);

            tradeManager.DocumentTypeInstance.__._EQ_._SW_._IN_.NumberOfBaskets.ValueInteger = numberOfUnits;

            TradeSetUpdater.UpdatedPropertyIdentification = null;
        }
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_NumberOfUnits__ValueChanging_BusinessLogic performs the ValueChanging business logic for the column 'TradeEquitySwap.NumberOfUnits'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the ValueChanging business logic.
    /// </summary>
    public string EQ_TradeEquitySwap_Column_NumberOfUnits__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap, object numberOfUnitsObject)
    {
         // Values written by the cascade are not validated again.
         if (EQ_TradeEquitySwap__PerformingBusinessLogic) return null;

          if (numberOfUnitsObject != null)
          {
              long numberOfUnits;
              // The grid may pass the unit count boxed as either Int32 or Int64; any other boxed
              // type throws. A null value passes without checks. Zero is accepted, only negative
              // counts are rejected.
              if (numberOfUnitsObject is Int32) numberOfUnits = (Int32)numberOfUnitsObject; else
              if (numberOfUnitsObject is Int64) numberOfUnits = (Int64)numberOfUnitsObject; else
              throw new Exception();

              if (numberOfUnits < 0) return "The 'Number of units' must be positive.";
          }

        return null;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_NumberOfUnits__valueChanged_BusinessLogic performs the OnValueChanged business logic for the column 'TradeEquitySwap.NumberOfUnits'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the OnValueChanged business logic.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_NumberOfUnits__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
    }


   /// <summary>
   /// Method EQ_TradeEquitySwap_Column_Multiplier__ValueChanging_BusinessLogic performs the ValueChanging business logic for the column 'TradeEquitySwap.Multiplier'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the ValueChanging business logic.
   /// </summary>
   public string EQ_TradeEquitySwap_Column_Multiplier__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap, object multiplierObject)
   {
      // The unboxing cast requires a boxed decimal; a value of another type throws here, and a
      // cleared cell (null) is refused by the check below.
      decimal? multiplier = (decimal?)multiplierObject;

      // Only +1 and -1 are accepted, so a Multiplier only carries a sign used to flip the
      // direction between legs. The zero-Multiplier branches elsewhere handle rows whose value did
      // not come through this check.
      if (multiplier != 1 && multiplier != -1) return "As Multipliers are only used to cascade 'Trade Directions' from one leg to the other ones, their possible values are only +1 and -1.";

      return null;
   }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_Multiplier__valueChanged_BusinessLogic performs the OnValueChanged business logic for the column 'TradeEquitySwap.Multiplier'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the OnValueChanged business logic.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_Multiplier__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
      // Refresh the DataRow data
      DataRow_DealDescription__Refresh();
    }



    /// <summary>
    /// These strings are both the values shown in the grid and the values parsed by the
    /// string-to-enum conversion; any other non-null text makes that conversion throw.
    /// </summary>
    private const string EQ_TradeEquitySwap_Column_LegalEntityADirection__const_Pay = "Pay";
    private const string EQ_TradeEquitySwap_Column_LegalEntityADirection__const_Rec = "Rec";



    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__AdaptValueToCorrespondingValueInTheTrade transfers the value from TradeEquitySwap to TradeEquitySwap.LegalEntityADirection.Value so that it can be marshalled to the trade.
    /// </summary>
    public string EQ_TradeEquitySwap_Column_LegalEntityADirection__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
        // The grid stores "Pay" or "Rec" from party A's point of view, while the trade stores the
        // BIC of the legal entity receiving the equity leg performance: "Rec" gives party A's BIC,
        // and any other non-empty value gives party B's BIC. Null or empty gives null.
        string value = tradeEquitySwap.IsLegalEntityADirectionNull() ? null : tradeEquitySwap.LegalEntityADirection;

        if (value == null || value == "") return null;

        if (value == EQ_TradeEquitySwap_Column_LegalEntityADirection__const_Rec) return PartyA_LegalEntityBIC.ValueString; else
                                                                                 return PartyB_LegalEntityBIC.ValueString;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__ValueChanging_BusinessLogic performs the ValueChanging business logic for the column 'TradeEquitySwap.LegalEntityADirection'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the ValueChanging business logic.
    /// </summary>
    public string EQ_TradeEquitySwap_Column_LegalEntityADirection__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap, object legalEntityADirectionObject)
    {
        return null;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__valueChanged_TradeAdapting changes the trade data so that it reflects the value which was just entered in the TradeSet.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_LegalEntityADirection__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
        if (tradeManager.DocumentTypeInstance.__ == null) return;

        string legalEntityADirection = EQ_TradeEquitySwap_Column_LegalEntityADirection__AdaptValueToCorrespondingValueInTheTrade(tradeEquitySwap);

        TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_SW.LEReceivingEquityLegPerformance);

        tradeManager.DocumentTypeInstance.__._EQ_._SW_.LEReceivingEquityLegPerformance.Value = legalEntityADirection;

        TradeSetUpdater.UpdatedPropertyIdentification = null;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__valueChanged_BusinessLogic performs the OnValueChanged business logic for the column 'TradeEquitySwap.LegalEntityADirection'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the OnValueChanged business logic.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_LegalEntityADirection__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow thisTradeEquitySwap)
    {
        // The flag is raised while the cascade writes into other rows; without this early return
        // each of those writes would start a new cascade from that row, re-entering this method
        // for every leg.
        if (EQ_TradeEquitySwap__PerformingBusinessLogic) return;

        EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier;

        // The leg just edited is the source of the direction: its own direction, corrected for its
        // Multiplier sign, gives the direction every leg with a positive Multiplier must have. If
        // the edited leg has no direction or a zero Multiplier, nothing is cascaded and the other
        // legs keep their values.
        if (EQ_TradeEquitySwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(thisTradeEquitySwap, out legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier))
        {
            // The edited leg itself is excluded from the cascade, so its entered value is never
            // overwritten. Example: the edited leg has Multiplier -1 and is set to "Pay"; the
            // positive-Multiplier direction is then "Rec", so legs with +1 become "Rec" and legs
            // with -1 become "Pay".
            EQ_TradeEquitySwap_Column_LegalEntityADirection__ComputeAll(legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier, thisTradeEquitySwap);

            EQ_TradeEquitySwap__RefreshColumnHeaderForeColor("LegalEntityADirection");
        }
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertBuyingTheEquitySwapToDirection returns the direction corresponding to the legal entity buying the equity swap.
    /// </summary>
    public string EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertBuyingTheEquitySwapToDirection(string buyingTheEquitySwapsLegalEntityBIC)
    {
        // Reverse of the BIC mapping used for the trade: the buyer being party A gives "Rec", any
        // other non-null BIC gives "Pay".
        if (buyingTheEquitySwapsLegalEntityBIC == null) return null;

        string partyA_LegalEntityBIC = PartyA_LegalEntityBIC.ValueString;

        if (buyingTheEquitySwapsLegalEntityBIC == partyA_LegalEntityBIC) return EQ_TradeEquitySwap_Column_LegalEntityADirection__const_Rec; else
                                                                         return EQ_TradeEquitySwap_Column_LegalEntityADirection__const_Pay;
    }


   /// <summary>
   /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__ComputeFromTheLegs returns true if at least one TradeEquitySwap has a defined LegalEntityADirection and a Multiplier with a value greater or less than zero.
   /// </summary>
   public bool EQ_TradeEquitySwap_Column_LegalEntityADirection__ComputeFromTheLegs(TradeSet_EQ_DataSet.TradeEquitySwapRow exceptedTradeEquitySwap, out EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier)
   {
      // Returns the first leg, in table order, that yields a usable direction; the excepted leg is
      // skipped so a direction can be derived from the other legs alone. With no such leg the out
      // value is NotDefined.
      foreach (TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap_Element in EQ_Trades_DataSet.TradeEquitySwap)
      {
         if (exceptedTradeEquitySwap != null && tradeEquitySwap_Element.Id == exceptedTradeEquitySwap.Id) continue;

         if (EQ_TradeEquitySwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(tradeEquitySwap_Element, out legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier)) return true;
      }

      legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.NotDefined;

      return false;
   }


   /// <summary>
   /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier returns true if the TradeEquitySwap has a defined LegalEntityADirection and a non-zero Multiplier, and gives the direction it would have with a positive Multiplier.
   /// </summary>
   public bool EQ_TradeEquitySwap_Column_LegalEntityADirection__Of_a_Strategy_Leg_with_a_positive_Multiplier(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap, out EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier)
   {
      // An empty string is treated like a null column so that it maps to NotDefined instead of
      // reaching the throwing default branch of the conversion.
      EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum = EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertStringToEnum(tradeEquitySwap.IsLegalEntityADirectionNull() || tradeEquitySwap.LegalEntityADirection == "" ? null : tradeEquitySwap.LegalEntityADirection);

      if (legalEntityADirectionEnum == EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.NotDefined)
      {
         legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirectionEnum;

         return false;
      }

      // The result is normalised to what the leg would show with a positive Multiplier: +1 keeps
      // the direction, -1 flips it ("Pay" with -1 gives "Rec"). A zero Multiplier yields
      // NotDefined and false, as does an empty or null direction.
      if (tradeEquitySwap.Multiplier > 0)
      {
         legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirectionEnum;

         return true;
      }

      if (tradeEquitySwap.Multiplier < 0)
      {
         legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeEquitySwap_Column_LegalEntityADirection__OppositeOf(legalEntityADirectionEnum);

         return true;
      }

      legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.NotDefined;

      return false;
   }


   /// <summary>
   /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__ComputeAll computes all the LegalEntityADirection (one for each leg) using one LegalEntityADirection last defined.
   /// </summary>
   public void EQ_TradeEquitySwap_Column_LegalEntityADirection__ComputeAll(EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier, TradeSet_EQ_DataSet.TradeEquitySwapRow exceptedTradeEquitySwap)
   {
      string legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier = EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertEnumToString(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier);
      // When the source direction is NotDefined both strings stay null, and every leg's direction
      // is then cleared by the set method.
      string the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier = legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier == null ? null : 
                                                           EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertEnumToString(EQ_TradeEquitySwap_Column_LegalEntityADirection__OppositeOf(legalEntityADirectionEnum_of_a_Strategy_Leg_with_a_positive_Multiplier));

      foreach (TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap_Element in EQ_Trades_DataSet.TradeEquitySwap)
      {
         // The excepted leg is not rewritten, so the leg the user just edited keeps the value that
         // was entered.
         if (exceptedTradeEquitySwap != null && tradeEquitySwap_Element.Id == exceptedTradeEquitySwap.Id) continue;

         this.EQ_TradeEquitySwap_Column_LegalEntityADirection__set(tradeEquitySwap_Element, legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier, the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier);
      }
   }


   /// <summary>
   /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__set sets the legalEntityADirection in a Leg depending on its own Multiplier, and according to a legalEntityADirection previously computed. The other legs will thus have a legalEntityADirection that set the same 'flow' as the specified leg_legalEntityADirection.
   /// </summary>
   private void EQ_TradeEquitySwap_Column_LegalEntityADirection__set(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap, string legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier, string the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier)
   {
      string new_legalEntityADirection = null;
      bool  hasBeenSet = false;

      // A null direction means no source direction is known; in that case any existing direction
      // on the leg is cleared instead of being kept.
      if (legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier != null)
      {
         // A positive Multiplier takes the source direction as is and a negative one takes its
         // opposite. The row is written only when its value actually differs, so unchanged legs
         // raise no change events.
         if (tradeEquitySwap.Multiplier > 0)
         {
            if (tradeEquitySwap.IsLegalEntityADirectionNull() || tradeEquitySwap.LegalEntityADirection != legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier)
            {
               new_legalEntityADirection = legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier;
               hasBeenSet = true;
            }
         }
         else if (tradeEquitySwap.Multiplier < 0)
         {
            if (tradeEquitySwap.IsLegalEntityADirectionNull() || tradeEquitySwap.LegalEntityADirection != the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier)
            {
               new_legalEntityADirection = the_opposite_legalEntityADirection_of_a_Strategy_Leg_with_a_positive_Multiplier;
               hasBeenSet = true;
            }
         }
         else if (!tradeEquitySwap.IsLegalEntityADirectionNull())
         {
            new_legalEntityADirection = null;
            hasBeenSet = true;
         }
      }
      else if (!tradeEquitySwap.IsLegalEntityADirectionNull())
      {
         new_legalEntityADirection = null;
         hasBeenSet = true;
      }

      if (hasBeenSet)
      {
         // The flag marks this write as coming from the cascade rather than the user, so the
         // change handlers of the written row return early instead of cascading again. It must be
         // cleared afterwards, or later user edits would be ignored by the handlers and validators
         // that check it.
         EQ_TradeEquitySwap__PerformingBusinessLogic = true;

         if (new_legalEntityADirection != null) tradeEquitySwap.LegalEntityADirection = new_legalEntityADirection;
         else                                   tradeEquitySwap.SetLegalEntityADirectionNull();

         EQ_TradeEquitySwap__PerformingBusinessLogic = false;

         EQ_TradeEquitySwap__RefreshColumnHeaderForeColor("LegalEntityADirection");
      }
   }


   /// <summary>
   /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertEnumToString converts from the enum to its corresponding string value.
   /// </summary>
   public string EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertEnumToString(EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum legalEntityADirection)
   {
      switch (legalEntityADirection)
      {
         case EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.Pay        : return EQ_TradeEquitySwap_Column_LegalEntityADirection__const_Pay;
         case EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.Rec        : return EQ_TradeEquitySwap_Column_LegalEntityADirection__const_Rec;
         case EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.NotDefined : return null;

         default: throw new Exception();
      }
   }


   /// <summary>
   /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertStringToEnum converts from the string to its corresponding enum value.
   /// </summary>
   public EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum EQ_TradeEquitySwap_Column_LegalEntityADirection__ConvertStringToEnum(string legalEntityADirection)
   {
      switch (legalEntityADirection)
      {
         case EQ_TradeEquitySwap_Column_LegalEntityADirection__const_Pay: return EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.Pay;
         case EQ_TradeEquitySwap_Column_LegalEntityADirection__const_Rec: return EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.Rec;
         case null:                                                       return EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.NotDefined;

         default: throw new Exception();
      }
   }


   /// <summary>
   /// Method EQ_TradeEquitySwap_Column_LegalEntityADirection__OppositeOf returns the opposite legalEntityADirection enum.
   /// </summary>
   public EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum EQ_TradeEquitySwap_Column_LegalEntityADirection__OppositeOf(EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum legalEntityADirection)
   {
      switch (legalEntityADirection)
      {
         case EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.Pay        : return EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.Rec;
         case EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.Rec        : return EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.Pay;
         case EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.NotDefined : return EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum.NotDefined;

         default: throw new Exception();
      }
   }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_UnderlyingReutersCode__ValueChanging_BusinessLogic performs the ValueChanging business logic for the column 'TradeEquitySwap.UnderlyingReutersCode'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the ValueChanging business logic.
    /// </summary>
    public string EQ_TradeEquitySwap_Column_UnderlyingReutersCode__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap, object underlyingReutersCodeObject)
    {
        return null;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_UnderlyingReutersCode__valueChanged_BusinessLogic performs the OnValueChanged business logic for the column 'TradeEquitySwap.UnderlyingReutersCode'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the OnValueChanged business logic.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_UnderlyingReutersCode__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow thisTradeEquitySwap)
    {
        if (!EQ_TradeEquitySwap__PerformingBusinessLogic) return;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_InitialPrice__AdaptValueToCorrespondingValueInTheTrade transfers the value from TradeEquitySwap to TradeEquitySwap.InitialPrice.Value so that it can be marshalled to the trade.
    /// </summary>
    public static decimal? EQ_TradeEquitySwap_Column_InitialPrice__AdaptValueToCorrespondingValueInTheTrade(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
        if (tradeEquitySwap.IsInitialPriceNull()) return null;

        return tradeEquitySwap.InitialPrice;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_InitialPrice__valueChanged_TradeAdapting changes the trade data so that it reflects the value which was just entered in the TradeSet.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_InitialPrice__valueChanged_TradeAdapting(TradeManager tradeManager, TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
        if (tradeManager.DocumentTypeInstance.__ == null) return;

        decimal? initialPrice = EQ_TradeEquitySwap_Column_InitialPrice__AdaptValueToCorrespondingValueInTheTrade(tradeEquitySwap);

        TradeSetUpdater.UpdatedPropertyIdentification = new PropertyIdentification(tradeVariabilityRuleSet.__EQ_SW.returnLeg_rateOfReturn_initialPrice_netPrice_Amount);

        tradeManager.DocumentTypeInstance.__._EQ_._SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.ValueDecimal = initialPrice;

        TradeSetUpdater.UpdatedPropertyIdentification = null;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_InitialPrice__ValueChanging_BusinessLogic performs the ValueChanging business logic for the column 'TradeEquitySwap.InitialPrice'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the ValueChanging business logic.
    /// </summary>
    public string EQ_TradeEquitySwap_Column_InitialPrice__ValueChanging_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap, object initialPriceObject)
    {
         if (EQ_TradeEquitySwap__PerformingBusinessLogic) return null;
        if (initialPriceObject != null)
        {
            // A null price is accepted as "no price". Zero passes, only negative values are
            // rejected, and the cast requires a boxed decimal.
            if ((decimal)initialPriceObject < 0) return "The InitialPrice must be a POSITIVE decimal value.";
           return null;
        }

        return null;
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap_Column_InitialPrice__valueChanged_BusinessLogic performs the OnValueChanged business logic for the column 'TradeEquitySwap.InitialPrice'. Please see the note <see href="e66d2b00-4ba8-40e2-b0c6-81c39beb895cDev222154"/> for details of coding the OnValueChanged business logic.
    /// </summary>
    private void EQ_TradeEquitySwap_Column_InitialPrice__valueChanged_BusinessLogic(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap)
    {
       // Refresh the DataRow data
       DataRow_DealDescription__Refresh();
    }


    /// <summary>
    /// Method EQ_TradeEquitySwap__InsertAddedLeg adds a new leg to the TradeSet, after the leg with the highest Id.
    /// </summary>
    public void EQ_TradeEquitySwap__InsertAddedLeg()
    {
        // The new Id is one above the highest existing Id, so with legs 1, 2 and 4 the added leg
        // gets 5. With no legs the added leg gets 1.
        int highestLegId = 0;

        foreach (TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap_Element in EQ_Trades_DataSet.TradeEquitySwap)
        {
            if (highestLegId < tradeEquitySwap_Element.Id) highestLegId = tradeEquitySwap_Element.Id;
        }

        int addedLegId = highestLegId + 1;

        // TotalNumberOfTrades must already have a value; reading Value on a null int? throws
        // InvalidOperationException.
        int totalNumberOfTrades = TotalNumberOfTrades.Value;
        totalNumberOfTrades++;

        TotalNumberOfTrades__Set_Gui_Trades(totalNumberOfTrades);

        // Existing leg Ids starting from the new Id are shifted up before the trade is created, so
        // the new leg's Id does not collide with an existing one.
        ShiftLegIdsStartingFrom_Up(addedLegId);

        string addedLegDescription = "Added-Leg " + addedLegId.ToString();

        // The new leg is created with Multiplier 1.0, so it follows the positive-Multiplier
        // direction in later cascades.
        EQ_TradeEquitySwap__CreateTrade(totalNumberOfTrades, addedLegId, "_PRS", null, addedLegDescription, 1.0m, BrokerTradeSetId.ValueString);

        MainForm.CheckEdit_TradeSet_EQ_Selecting_Includes____Refresh();

        // Leg Ids and trade keys are saved only after the trade exists, so the saved info includes
        // the added leg; broker trade ids are updated last from that state.
        EQ_DataSet__Save_LegIds_TradeKeys_InInfoXml();

        UpdateBrokerTradeIdsAndLegIds();
    }



    private const string EQ_TradeDivSwap_Column_LegalEntityADirection__const_Pay = "Pay";
    private const string EQ_TradeDivSwap_Column_LegalEntityADirection__const_Rec = "Rec";


    /// <summary>
    /// Variance swap directions use "Buys" and "Sells" rather than "Pay" and "Rec".
    /// </summary>
    private const string EQ_TradeVarSwap_Column_LegalEntityADirection__const_Buys  = "Buys";
    private const string EQ_TradeVarSwap_Column_LegalEntityADirection__const_Sells = "Sells";



    private const string EQ_TradeOption_Column_LegalEntityADirection__const_Buys  = "Buys";
    private const string EQ_TradeOption_Column_LegalEntityADirection__const_Sells = "Sells";


  }
}
