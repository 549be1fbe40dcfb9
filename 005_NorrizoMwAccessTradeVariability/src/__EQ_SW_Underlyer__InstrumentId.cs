/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="instance">*/
public class __EQ_SW_Underlyer__InstrumentId : TypedPropertyInstance_String
{
/*<TYPE data="RelatedMembers">*/
public __EQ_SW_Underlyer_ __EQ_SW_Underlyer_;
/*</TYPE>*/

/*<GROUP> Instance variables ******************************************** Instance variables */
private _MasterAgreementSelectingEQ__ReutersCode reutersCode;
/*</GROUP>*/



/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_SW_Underlyer__InstrumentId(/*<TYPE data="instance">*/__EQ_SW_Underlyer_ __eq_sw_underlyer_/*</TYPE>*/)
: base(__eq_sw_underlyer_, __eq_sw_underlyer_.TypedExtension.InstrumentId)
{
/*<IS-PART>*/
reutersCode = __eq_sw_underlyer_.DocumentTypeInstance._MasterAgreementSelecting_._EQ_.ReutersCode;
// Every change to ReutersCode re-copies the code here; Delete must remove this handler, or the
// deleted instance keeps receiving events.
reutersCode.ValueChangedEvent += InitializeValue;
/*</IS-PART>*/

/*<VALUE-PART>*/
__EQ_SW_Underlyer_ = __eq_sw_underlyer_;
/*</VALUE-PART>*/
}/*</GROUP>*/



/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{

/*<IS-PART>*/
reutersCode.ValueChangedEvent -= InitializeValue;
// Unsubscribed first, so no event reaches this property while it is being torn down.
reutersCode = null;
/*</IS-PART>*/

/*<VALUE-PART>*/
__EQ_SW_Underlyer_ = null;
/*</VALUE-PART>*/

	base.Delete();
}/*</GROUP>*/



/*<GROUP> Class methods *************************************************************************/
public override void InitializeValue()
{
	// Copies the code as it stands and overwrites any value already held.
	Value = reutersCode.Value;
}/*</GROUP>*/


}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
