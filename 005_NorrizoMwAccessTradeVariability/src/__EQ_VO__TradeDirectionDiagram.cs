//--- System extension Using directives --------------------
using System;
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;

//--- Norrizo extension Using directives --------------------
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability

{
/// <summary>
/// Shows the trader which party buys, as "A buys." or "B buys.", by matching the chosen buying
/// legal entity against the BICs of party A and party B.
/// </summary>
public class __EQ_VO__TradeDirectionDiagram : TypedPropertyInstance_String
{
  public __EQ_VO_ __EQ_VO_;
  
  public __EQ_VO__TradeDirectionDiagram(__EQ_VO_ __eq_op_)
    : base(__eq_op_, __eq_op_.TypedExtension.TradeDirectionDiagram)
  {
    this.__EQ_VO_ = __eq_op_;
  }
  
  public override void Delete()
  {
    this.__EQ_VO_ = null;
    base.Delete();
  }
  
  /// <summary>
  /// TCP-13943 A so-called trade direction diagram is an indication to the trader of who their direction of the trade via describing who
  /// buys and who sells. In the case of a Variance Swap this is signified by a “A buys” or “B buys”.
  /// The buyer is the counter party being the Legal party of our External Counterparty.
  /// </summary>
  public void Compute() {
    // Retrieve the trade direction the trader has chosen in the deal pad - it is compared against the legal parties
    string possibleBuyer = this.__EQ_VO_.LegalEntityBuyingTheVarSwaps.@Value;
    // no buyer selected - fail quietly as this is not an error on the trader's part
    if (possibleBuyer == null) {
      // No buyer chosen yet: the diagram is blanked instead of raising an error.
      this.__EQ_VO_.TradeDirectionDiagram.@Value = "";
      return;
    }
      
    // Retrieve trade direction from selected legal entity. This is done by comparing the "possible buyer" against the different legal parties
    string direction;
    // compare against party A's static legal entity name
    string partyA = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC.@Value;
    // Party A is checked first, so if both parties carry the same BIC the result is always "A".
    if (partyA != null && partyA.Equals(possibleBuyer))
      direction = "A";
    else {
      // compare against party B's static legal entity name
      string partyB = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC.@Value;
      // The match is an exact, case-sensitive string comparison of BICs.
      if (partyB != null && partyB.Equals(possibleBuyer))
        direction = "B";
      else
        // no party matching the selected buyer
        // this would point to a major flw in the templates that has to be addressed
        direction = null;
    }
    // soft fail
    if (direction == null) {
      // A buyer matching neither party also blanks the diagram, so a stale direction never remains
      // after the parties change.
      this.__EQ_VO_.TradeDirectionDiagram.@Value = "";
      return;
    }

    // set the trade direction diagram
    this.__EQ_VO_.TradeDirectionDiagram.@Value = direction + " buys.";
  }
}
}
