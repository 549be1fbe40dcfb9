    /*
     * Declares callback shapes for equity trades: four validators, one per trade row type, each
     * taking the row and the edited value and returning a string. A fifth delegate receives a
     * TradeState.
     */
    using System;
using System.Xml.Schema;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.Client{
    public delegate String Validating_TradeDivSwap(TradeSet_EQ_DataSet.TradeDivSwapRow tradeDivSwap, Object editValue);
    public delegate String Validating_TradeEquitySwap(TradeSet_EQ_DataSet.TradeEquitySwapRow tradeEquitySwap, Object editValue);
    public delegate String Validating_TradeOption(TradeSet_EQ_DataSet.TradeOptionRow tradeOption, Object editValue);
    public delegate String Validating_TradeVarSwap(TradeSet_EQ_DataSet.TradeVarSwapRow tradeVarSwap, Object editValue);
    public delegate void TradeStateChangedForReadOnlyManagementEventProcessing(Norrizo.MwAccess.TradeVariability.TradeState tradeState);}
