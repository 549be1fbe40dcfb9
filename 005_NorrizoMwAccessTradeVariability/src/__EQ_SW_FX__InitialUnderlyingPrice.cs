/*<![CDATA[*/
using System;
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="instance">*/
public class __EQ_SW_FX__InitialUnderlyingPrice : TypedPropertyInstance_Decimal
{
/*<TYPE data="RelatedMembers">*/
public __EQ_SW_FX_ __EQ_SW_FX_;
/*</TYPE>*/

/*<GROUP> Instance variables ******************************************** Instance variables */
private bool isComputing;
/*</GROUP>*/



/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_FX__InitialUnderlyingPrice(/*<TYPE data="instance">*/__EQ_SW_FX_ __eq_sw_fx_/*</TYPE>*/)
: base(__eq_sw_fx_, __eq_sw_fx_.TypedExtension.swbEquitySwapDetails_swbReferenceInitialPrice)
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

	// The flag stops the GUI callback from recomputing the amounts while this method sets the
	// value.
	isComputing = true;

	// Initial price = FX rate × net price, rounded to 5 places, halves away from zero. For
	// example, 1.25 × 120 = 150.
	decimal? fxRate = __EQ_SW_FX_.FXRate.ValueDecimal;
	decimal? strikePrice = __EQ_SW_FX_.__EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.ValueDecimal;

	// A zero rate or zero price still gives 0; only a missing input leaves the field empty.
	if(!fxRate.HasValue || !strikePrice.HasValue)
	{
		ValueDecimal = null;
	}
	else
	{
		ValueDecimal = Math.Round ( (decimal) fxRate * (decimal)strikePrice, 5, MidpointRounding.AwayFromZero);
	}

	isComputing = false;
}/*</GROUP>*/



/*<GROUP> Callbacks *************************************************************** Callbacks */
/*<TYPE data="Property">*/
public override void ValueChanged_OccuringInTheGui()
{
	// Only a user edit starts the cascade, which stops it from re-running after Compute.
	if(isComputing) return;

	// The net price is recomputed before the notional, so the notional reads the new price.
	__EQ_SW_FX_.__EQ_SW_.returnLeg_rateOfReturn_initialPrice_netPrice_Amount.Compute();
	__EQ_SW_FX_.__EQ_SW_.returnLeg_notional_notionalAmount_Amount.Compute();
}/*</TYPE>*/
/*</GROUP>*/
}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
