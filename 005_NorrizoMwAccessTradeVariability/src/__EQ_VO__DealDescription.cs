//--- System extension Using directives --------------------
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Builds the short deal description shown in the deal pad from the vega notional, expiry, strike
/// and optional cap.
/// </summary>
public class __EQ_VO__DealDescription : TypedPropertyInstance_String
{
  public __EQ_VO_ __EQ_VO_;
  
  public __EQ_VO__DealDescription(__EQ_VO_ __eq_op_)
    : base(__eq_op_, __eq_op_.TypedExtension.DealDescription)
  {
    this.__EQ_VO_ = __eq_op_;
  }
  
  public override void Delete()
  {
    __EQ_VO_ = null;
    base.Delete();
  }
  
    /// <summary>
    /// TCP-13942 Fill the overview trade description
    /// </summary>
    public void Compute()
    {
        __EQ_VO_ extensionInstance = this.__EQ_VO_;

        // Determine the volatility amount
        string volatilityAmount = "";
        // HasFxFeature is compared as the text "True" or "False"; any other value, including
        // empty, leaves the amount empty.
        if (this.__EQ_VO_.HasFxFeature.Value == "True")
        { 
            volatilityAmount = this.__EQ_VO_._FxFeature_._True_.VegaNotionalAmount.Value;
        }
        else if (this.__EQ_VO_.HasFxFeature.Value == "False")
        {
            volatilityAmount = this.__EQ_VO_._FxFeature_._False_.VegaNotionalAmount.Value;
        }
        else
        {
            volatilityAmount = "";
        }

        // Empty parts are replaced by placeholders so the description keeps its shape, e.g.
        // "VegaNotional [VO Xp VolK]".
        if (volatilityAmount == "")

            volatilityAmount = "VegaNotional";

        // Determine the expiry date
        string expiryDate;
        // With no valuation date branch, or an empty date, the expiry shows as "Xp".
        if (extensionInstance._ValuationDate_GuiOnly_ != null)

    {
            expiryDate = extensionInstance._ValuationDate_GuiOnly_.Date_GuiOnly.Value;
            if (expiryDate == "")
                expiryDate = "Xp";
        
    }
        else
        {
            expiryDate = "Xp";
        }

        // Determine the result volatility strike
        string volatilityStrike = extensionInstance.VolatilityStrike.Value;

        // An empty strike shows as "VolK".
        if (volatilityStrike == "")
            volatilityStrike = "VolK";

        // Get the specific volatility cap if the flag is set
    string specificVolatilityCap =extensionInstance._SpecificVolatilityCap_!=null? extensionInstance._SpecificVolatilityCap_._false_!=null?"2.5": extensionInstance._SpecificVolatilityCap_._true_!=null?extensionInstance._SpecificVolatilityCap_._true_.VolatilityCapFactor.
        Value: null: null;
        

    // TCP-13942 Compile the trade description value that will appear in the deal pad (as before)
        string dealDescOutput = "";
            // Order of parts is fixed: amount, "[VO", expiry, strike, optional cap, then "]".
            dealDescOutput += volatilityAmount + " [VO ";
            dealDescOutput += expiryDate + " ";
            dealDescOutput += volatilityStrike;

        // The cap is added only when the flag text is lowercase "true" and a cap value was found,
        // e.g. "100000 [VO 2025-03-21 20 Cap=2.5]".
        if (this.__EQ_VO_.HasSpecificVolatilityCap?.Value == "true" &&(( specificVolatilityCap!= null)))
            {
                dealDescOutput += " Cap=" + specificVolatilityCap ;
            }
            dealDescOutput += "]";

        // Assign the description output to the variable used for changing the deal pad description
        extensionInstance.DealDescription.Value = dealDescOutput;
    }
}
}
