/*
 * Lists the choices for equity trade fields: legal entity A's direction for each trade type, and
 * how an option price is expressed.
 */
namespace Norrizo.MwAccess.Client {
    /// <summary>
    /// Swaps use Pay and Rec, while options and variance swaps use Buys and Sells.
    /// </summary>
    public enum EQ_TradeDivSwap_Column_LegalEntityADirection__Enum {
        Pay,
        Rec,
        NotDefined,
    }


    public enum EQ_TradeEquitySwap_Column_LegalEntityADirection__Enum {
        Pay,
        Rec,
        NotDefined,
    }


    public enum EQ_TradeOption_Column_LegalEntityADirection__Enum {
        Buys,
        Sells,
        NotDefined,
    }


    public enum EQ_TradeOption_PriceTypeEnum {
        Price,
        PricePercentage,
        DeltaCrossSyntheticPrice,
        DeltaCrossSyntheticPricePercentage,
    }


    public enum EQ_TradeVarSwap_Column_LegalEntityADirection__Enum {
        Buys,
        Sells,
        NotDefined,
    }


}
