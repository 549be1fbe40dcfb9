/*
 * Rule-set extension for one party of product type selecting, registered in the parent's _Party_s
 * under its Party value. Parties A and B each get a "Recent" drop-down button and a subscription
 * to the shared Party extension, with their own aliases and legal entity BIC column; the extension
 * is then added to the parent's ranked processing item list.
 */
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using System;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
  public class _ProductTypeSelecting_Party_:SupplementExtensionAlwaysPresent {

    public Party Party;
    public _ProductTypeSelecting _ProductTypeSelecting;
    public Property_DropDownButton Recent;
    public SharedInfoExtensionSubscribing __subscribing__Party;


    public _ProductTypeSelecting_Party_(RuleSet datastorage,Party party)
     : base(datastorage
    ,"BaseProductTypeSelecting_Party"+party
    ,datastorage._ProductTypeSelecting,"Party"+party) {
      this.Party=party;
      this._ProductTypeSelecting=datastorage._ProductTypeSelecting;
      // Registered before the party check, so an unsupported party is already in _Party_s when the
      // constructor throws.
      this._ProductTypeSelecting._Party_s[this.Party]=this;

      // A's controls start at the top left of the parties and fees tab, B's at the top of the
      // second column.
      if(this.Party==Party.A) {
        Recent=new Property_DropDownButton(this,"Recent","Recent",new PropertyControlLayout_TopLeft(this._ProductTypeSelecting._tab__PartiesAndFees));
        __subscribing__Party=new SharedInfoExtensionSubscribing(this,this.RuleSet._Party,this.Party.ToString(),new SharedInfoExtensionSubscribingComplement(new String[]{"A","one","broker"},new PropertyControlLayout_RelativeToUp(this.Recent),null,null,null,null,"Party{0}LegalEntityBIC",datastorage.ColumnName_PartyALegalEntityBIC));
        } else if(this.Party==Party.B) {
          Recent=new Property_DropDownButton(this,"Recent","Recent",new PropertyControlLayout_TopOfThe2ndColumn());
          __subscribing__Party=new SharedInfoExtensionSubscribing(this,this.RuleSet._Party,"B",new SharedInfoExtensionSubscribingComplement(new String[]{"B","two","brokerBis"},new PropertyControlLayout_RelativeToUp(this.Recent),null,null,null,null,"Party{0}LegalEntityBIC",datastorage.ColumnName_PartyBLegalEntityBIC));
          } else {
          throw new Exception();
          }
      this._ProductTypeSelecting.RankedProcessingItemDefinitionList.Add(new RankedProcessingItemDefinition(this,this._ProductTypeSelecting.ProductTypeName));
      }
    }
  }
