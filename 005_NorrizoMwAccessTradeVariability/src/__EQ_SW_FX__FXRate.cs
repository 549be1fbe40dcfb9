/*<![CDATA[*/
using System;
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="instance">*/
public class __EQ_SW_FX__FXRate : TypedPropertyInstance_Decimal
{
/*<TYPE data="RelatedMembers">*/
public __EQ_SW_FX_ __EQ_SW_FX_;
/*</TYPE>*/

/*<GROUP> Instance variables ******************************************** Instance variables */
private bool isComputing;
/*</GROUP>*/



/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_FX__FXRate(/*<TYPE data="instance">*/__EQ_SW_FX_ __eq_sw_fx_/*</TYPE>*/)
: base(__eq_sw_fx_, __eq_sw_fx_.TypedExtension.swbEquitySwapDetails_swbReferenceFXRate)
{
/*<IS-PART>*/
/*</IS-PART>*/

/*<VALUE-PART>*/
__EQ_SW_FX_ = __eq_sw_fx_;
/*</VALUE-PART>*/
}/*</GROUP>*/



/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{

/*<IS-PART>*/
/*</IS-PART>*/

/*<VALUE-PART>*/
__EQ_SW_FX_ = null;
/*</VALUE-PART>*/

	base.Delete();
}/*</GROUP>*/



/*<GROUP> Class methods *************************************************************************/
public void Compute()
{

	// The flag stops ValueChanged_OccuringInTheGui from starting a new recompute while this one
	// sets the value.
	isComputing = true;

	// FX rate = initial underlying price / net price, rounded to 5 places, halves away from zero.
	// For example, 150 / 120 = 1.25.
	decimal? underlierPrice = __EQ_SW_FX_.InitialUnderlyingPrice.ValueDecimal;
	decimal? strikePrice = __EQ_SW_FX_.__EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.ValueDecimal;

	// Left empty when either input is missing or the net price is zero, which avoids dividing by
	// zero.
	if(!underlierPrice.HasValue || strikePrice == 0 || !strikePrice.HasValue)
	{
		ValueDecimal = null;
	}
	else
	{
		ValueDecimal = Math.Round ( (decimal)underlierPrice / (decimal) strikePrice, 5, MidpointRounding.AwayFromZero);
	}

	// The flag is not reset if the division throws, so the rest of the flow assumes the inputs are
	// decimals that divide cleanly.
	isComputing = false;
}/*</GROUP>*/



/*<GROUP> Callbacks *************************************************************** Callbacks */
/*<TYPE data="Property">*/
public override void ValueChanged_OccuringInTheGui()
{
	// Only user edits feed back, which stops an endless loop between the FX rate and the initial
	// price.
	if(isComputing) return;

	// A user edit to the rate recomputes the net price from it, then the notional from that price.
	__EQ_SW_FX_.__EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.Compute();
	__EQ_SW_FX_.__EQ_SW_.returnLeg_notional_notionalAmount_Amount.Compute();
}/*</TYPE>*/
/*</GROUP>*/
}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
