/*<![CDATA[*/
using System.Windows.Forms;
using Norrizo.MwAccess;
using System.Xml.XPath;
using Norrizo.MwAccess.TradeVariability;

namespace Norrizo.MwAccess.TradeVariability
{
/*<TYPE data="instance">*/
public class __EQ_OP_IN_EMEA_RelatedExchange__RelatedExchange_XmlOnly : TypedPropertyInstance_String
{
/*<TYPE data="RelatedMembers">*/
public __EQ_OP_IN_EMEA_RelatedExchange_ __EQ_OP_IN_EMEA_RelatedExchange_;
/*</TYPE>*/



/*<GROUP> Constructor *************************************************************** Constructor */
public __EQ_OP_IN_EMEA_RelatedExchange__RelatedExchange_XmlOnly(/*<TYPE data="instance">*/__EQ_OP_IN_EMEA_RelatedExchange_ __eq_op_in_emea_relatedExchange_/*</TYPE>*/)
: base(__eq_op_in_emea_relatedExchange_, __eq_op_in_emea_relatedExchange_.TypedExtension.RelatedExchange_XmlOnly)
{
/*<IS-PART>*/
/*</IS-PART>*/

/*<VALUE-PART>*/
__EQ_OP_IN_EMEA_RelatedExchange_ = __eq_op_in_emea_relatedExchange_;
/*</VALUE-PART>*/
}/*</GROUP>*/



/*<GROUP> Destructor *************************************************************** Destructor */
public override void Delete()
{

/*<IS-PART>*/
/*</IS-PART>*/

/*<VALUE-PART>*/
__EQ_OP_IN_EMEA_RelatedExchange_ = null;
/*</VALUE-PART>*/

	base.Delete();
}/*</GROUP>*/



/*<GROUP> Callbacks *************************************************************** Callbacks */
/*<TYPE data="Property">*/
public override void ValueChanged_WhileLoadingFromXml()
{
	// Copies the loaded exchange into the GUI field; the XML is not changed from here.
	__EQ_OP_IN_EMEA_RelatedExchange_.__EQ_OP_IN_EMEA_.RelatedExchange_GuiOnly.Value = Value;
}/*</TYPE>*/
/*</GROUP>*/
}/*</TYPE>*/
}/*</NAMESPACE>*/
/*]]>*/
