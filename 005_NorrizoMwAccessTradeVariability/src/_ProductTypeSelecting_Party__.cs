/*
 * Per-document instance of one party, built from the definition its parent's TypedExtension keeps
 * in _Party_s for that party. Its Recent drop-down lists the favourite recipients sorted by trader
 * name as "trader @ bank"; for party B it leaves out those at party A's bank. Picking an entry
 * copies that favourite's bank code, trader name, legal entity BIC and recipient names into the
 * party's _Party_ instance.
 */
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using FavoriteRecipientRow=Norrizo.MwAccess.DataSetFactory.BrokerActivity.FavoriteRecipientRow;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
  public class _ProductTypeSelecting_Party__:TypedExtensionInstance {

    /// <summary>
    /// Nullable in type, but the constructor always sets it.
    /// </summary>
    public System.Nullable<Party> Party;
    public _ProductTypeSelecting_ _ProductTypeSelecting_;
    public _ProductTypeSelecting_Party_ TypedExtension;
    public _ProductTypeSelecting_Party__Recent Recent;
    public _ProductTypeSelecting_Party__Party_ _Party_;


    public _ProductTypeSelecting_Party__(_ProductTypeSelecting_ _ProductTypeSelecting,Party party)
     : base(_ProductTypeSelecting,_ProductTypeSelecting.TypedExtension._Party_s[party]) {
      this.Party=party;
      this._ProductTypeSelecting_=_ProductTypeSelecting;

      this.TypedExtension=_ProductTypeSelecting.TypedExtension._Party_s[party];
      this.Recent=new _ProductTypeSelecting_Party__Recent(this);
      this._Party_=new _ProductTypeSelecting_Party__Party_(this);
      }

    /// <summary>
    /// Deletes the children before dropping the parent link.
    /// </summary>
    public override void Delete() {
      this._Party_.Delete();
      this._Party_=null;

      this.Recent.Delete();
      this.Recent=null;

      this._ProductTypeSelecting_=null;
      base.Delete();
      }


    }

  public class _ProductTypeSelecting_Party__Recent:TypedPropertyInstance_DropDownButton {

    public _ProductTypeSelecting_Party__ _ProductTypeSelecting_Party__;

    public _ProductTypeSelecting_Party__Recent(_ProductTypeSelecting_Party__ _productTypeSelecting_party__)
      :base(_productTypeSelecting_party__,_productTypeSelecting_party__.TypedExtension.Recent) {
      this._ProductTypeSelecting_Party__=_productTypeSelecting_party__;
      }

    public override void Delete() {
      base.Delete();
      this._ProductTypeSelecting_Party__=null;
      }

    public override string[] GetMenuList() {
      // Stays empty for party A, so there only favourites whose bank code equals the empty string
      // are skipped; for party B any broken link in the chain yields null.
      var bankCodeOtherParty="";
      if(this._ProductTypeSelecting_Party__?.Party==Party.B) {
        bankCodeOtherParty=this._ProductTypeSelecting_Party__?._ProductTypeSelecting_?._PartyA_?._Party_?.BankCode?.Value;
        }

      var list=new System.Collections.Generic.List<string>();

      // Select() with no filter returns every row of the favourite recipient table.
      var orderedFavoriteRecipientRows=(from FavoriteRecipientRow r in BrokerActivityDataSet.FavoriteRecipient.Select() orderby r.TraderName select r);
      foreach(var o_in_orderedFavoriteRecipientRows in orderedFavoriteRecipientRows) {
        if(o_in_orderedFavoriteRecipientRows.BankCode==bankCodeOtherParty) {
          continue;
          }
        // Example: trader T at bank K shows as "T @ K", the form Click parses back.
        list.Add(o_in_orderedFavoriteRecipientRows.TraderName+" @ "+o_in_orderedFavoriteRecipientRows.BankCode);
        }
      return list.ToArray();
      }

    /// <summary>
    /// Recovers the trader name from text before " @ " and the bank code from text after it. The
    /// row matching both is taken, so two favourites sharing a trader name stay distinct.
    /// </summary>
    public override void Click(string menu) {
      // Splits at the first " @ "; First throws when no favourite matches both parts.
      var traderName=menu.Substring(0,menu.IndexOf(" @ "));
      var bankCode=menu.Substring(menu.IndexOf(" @ ")+3);
      var favoriteRecipientRow=BrokerActivityDataSet.FavoriteRecipient.Rows.Cast<FavoriteRecipientRow>().First(r => r.TraderName==traderName && r.BankCode==bankCode);

      var partyInstance = this._ProductTypeSelecting_Party__._Party_;

      // In these four states only the bank code is locked: picking a favourite at another bank is
      // refused with a message and nothing changes, while one at the same bank still updates the
      // other fields.
      if(this.DocumentTypeInstance.CurrentTradeState==TradeState.Submit
      || this.DocumentTypeInstance.CurrentTradeState==TradeState.Transmit
      || this.DocumentTypeInstance.CurrentTradeState==TradeState.Resubmit
      || this.DocumentTypeInstance.CurrentTradeState==TradeState.Failed_recovery) {

        if(partyInstance.BankCode.Value!=favoriteRecipientRow.BankCode) {
          MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
          return;
          }
        }
      partyInstance.BankCode.Value=favoriteRecipientRow.BankCode;
      partyInstance.TraderName.Value=favoriteRecipientRow.TraderName;
      partyInstance.LegalEntityBIC.Value=favoriteRecipientRow.LegalEntityBIC;
      partyInstance.RecipientNames.Value=favoriteRecipientRow.RecipientName;
      }
    }
  }
