/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="instance">*/
public class __EQ_SW_FX__InitialUnderlyingCurrency : TypedPropertyInstance_String
{
/*<TYPE data="RelatedMembers">*/
public __EQ_SW_FX_ __EQ_SW_FX_;
/*</TYPE>*/



/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_FX__InitialUnderlyingCurrency(/*<TYPE data="instance">*/__EQ_SW_FX_ __eq_sw_fx_/*</TYPE>*/)
: base(__eq_sw_fx_, __eq_sw_fx_.TypedExtension.swbEquitySwapDetails_swbReferenceInitialPriceCurrency_NoXml)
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
}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
