/*
 * Defines a group of party fields for a trade form: bank, legal entity, trader, recipients, a
 * search button, fee and broker. Each field is bound to XPaths in one or more XML documents and
 * placed under the control before it. _Party holds these definitions in the rule set.
 * _ProductTypeSelecting_Party__Party_ pairs each definition with a typed runtime class and removes
 * them all in Delete. The runtime classes keep linked fields in step through the TraderActivity_EQ
 * dataset: a bank code refreshes the recipient and legal entity lists and the bank name, and a
 * bank name or legal entity name is mapped back to its code or BIC. A direct user edit to bank
 * code or bank name is refused while the trade is Submitted, Validated, Agreed or Completed.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using Norrizo.MwAccess.DataSetFactory;
using static Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ;
using Norrizo.MwAccess.TradeVariability.Typed.Forms;

namespace Norrizo.MwAccess.TradeVariability {
  /// <summary>
  /// Holds one definition for each party field, registered under the extension name "Party". The
  /// {0}, {1} and {2} placeholders in names, captions and XPaths are left for the framework to
  /// fill.
  /// </summary>
  public class _Party: BaseSharedInfoExtensionExNihilo {

    public
      Property_WithoutControl_String ProductTypeName_FromXml
    ;
    public
      Property_ComboBox_WithoutDisplayedItems_Variable BankName
    ;
    public
      Property_ComboBox_WithoutDisplayedItems_Variable BankCode
    ;
    public
      Property_ComboBox_WithoutDisplayedItems_Variable LegalEntityName
    ;
    public
      Property_ComboBox_WithoutDisplayedItems_Variable LegalEntityBIC
    ;
    public
      Property_TextEdit_String TraderName
    ;
    /// <summary>
    /// Has no control and no value of its own. It only gives the Recipients XPath that
    /// RecipientNames' checked-item adapter is built on.
    /// </summary>
    public
      Property_WithoutControl_WithoutValue RecipientXmlNode
    ;
    public
      Property_CheckedComboBoxEdit RecipientNames
    ;
    public Property_Button Search;

    public
      Property_TextEdit_Decimal FeeAmount
    ;
    public
      Property_ComboBox_WithoutDisplayedItems_Variable FeeCurrency
    ;
    public
      Property_ComboBox_WithoutDisplayedItems_Variable BrokerName
    ;

    /// <summary>
    /// Fields are created top to bottom because each layout refers to the field created just before
    /// it. Moving a construction earlier would pass a still-null field to
    /// PropertyControlLayout_RelativeToUp.
    /// </summary>
    public _Party( RuleSet dataStorage ): base(dataStorage,"Party") {
      // Read only from the SWBML product type node and not copied to trade-set legs. TraderName's
      // setVariables falls back to it when the document-level product type is null.
      ProductTypeName_FromXml=new Property_WithoutControl_String(
        this,
        "ProductTypeName_FromXml",
        new PropertyXmlAdapter( new XmlAdaptingInfo[]{
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Swbml,
            "SWBML/swbStructuredTradeDetails/swbProductType"
          )
        }),
        IsValuePropagatedToTradeSetLegs.False
      );
      // Has no XML adapter and no layout argument, so it heads the control chain. Its value is
      // kept in step from BankCode's change handler.
      BankName=new Property_ComboBox_WithoutDisplayedItems_Variable(
        this,
        "Party{0}BankName",
        "Party {0} - Bank Name"
      );
      // Adapts from two sources: the FpML partyName of the matching party in the SWBML, and the
      // ParticipantId of a recipient in the Recipients document.
      BankCode=new Property_ComboBox_WithoutDisplayedItems_Variable(
        this,
        "Party{0}BankCode",
        "Party {0} - Bank Code",
        new PropertyXmlAdapter( new XmlAdaptingInfo[]{
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Swbml,
            "SWBML/swbStructuredTradeDetails/FpML/party[@id='party{0}']/partyName"
          ),
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Recipients,
            "Recipients/Recipient[@id='{1}']/ParticipantId"
          )
        }),
        new PropertyControlLayout_RelativeToUp(BankName)
      );
      LegalEntityName=new Property_ComboBox_WithoutDisplayedItems_Variable(
        this,
        "Party{0}LegalEntityName",
        "Party {0} - LegalEntity Name",
        layout: new PropertyControlLayout_RelativeToUp(BankCode)
      );
      // Reads from the Info document and from the FpML partyId in the SWBML.
      LegalEntityBIC=new Property_ComboBox_WithoutDisplayedItems_Variable(
        this,
        "Party{0}LegalEntityBIC",
        "Party {0} - LegalEntity BIC",
        new PropertyXmlAdapter( new XmlAdaptingInfo[]{
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Info,
            "XML/Party{0}LegalEntityBIC"
          ),
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Swbml,
            "SWBML/swbStructuredTradeDetails/FpML/party[@id='party{0}']/partyId"
          )
        }),
        new PropertyControlLayout_RelativeToUp(LegalEntityName)
      );
      // The XPath finds the partyTradeInformation whose partyReference href matches this party,
      // then steps up to its trader element.
      TraderName=new Property_TextEdit_String(
        this,
        "Party{0}TraderName",
        "Party {0} - Trader Name",
        new PropertyXmlAdapter( new XmlAdaptingInfo[]{
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Swbml,
            "SWBML/swbStructuredTradeDetails/FpML/trade/tradeHeader/partyTradeInformation/partyReference[@href='party{0}']/../trader"
          )
        }),
        new PropertyControlLayout_RelativeToUp(LegalEntityBIC)
      );
      RecipientXmlNode=new Property_WithoutControl_WithoutValue(
        this,
        "Party{0}RecipientXmlNode",
        new PropertyXmlAdapter( new XmlAdaptingInfo[]{
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Recipients,
            "Recipients/Recipient[@id='{1}']"
          )
        })
      );
      // Checked items come from the node RecipientXmlNode points at. The final argument pairs the
      // one-letter codes "U" and "G" with attribute names.
      RecipientNames=new Property_CheckedComboBoxEdit(
        this,
        "Party{0}RecipientNames",
        "Party {0} - Recipient Names",
        new PropertyXmlAdapter( new XmlAdaptingInfo[]{
          new XmlAdaptingInfo_CheckedItemList(
            TypeOfXmlDocument.Recipients,
            RecipientXmlNode
          )
        }),
        new PropertyControlLayout_RelativeToUp(TraderName),
        new string[][]{
          new string[]{ "U","UserId" },
          new string[]{ "G","GroupId" }
        }
      );
      // Sits between the recipient list and the fee fields. Its behaviour is in
      // _ProductTypeSelecting_Party__Party__Search.Click.
      Search=new Property_Button(
        this,
        "Search",
        "Search recipients",
        new PropertyControlLayout_RelativeToUp(RecipientNames)
      );

      // The fee amount and currency both come from the otherPartyPayment whose payerPartyReference
      // matches this party. The amount is not copied to trade-set legs.
      FeeAmount=new Property_TextEdit_Decimal(
        this,
        "Party{0}FeeAmount",
        "Party {0} - Fee Amount",
        new PropertyXmlAdapter( new XmlAdaptingInfo[]{
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Swbml,
            "SWBML/swbStructuredTradeDetails/FpML/trade/otherPartyPayment/payerPartyReference[@href='party{0}']/../paymentAmount/amount"
          )
        }),
        new PropertyControlLayout_RelativeToUp(Search),
        IsValuePropagatedToTradeSetLegs.False
      );
      FeeCurrency=new Property_ComboBox_WithoutDisplayedItems_Variable(
        this,
        "Party{0}FeeCurrency",
        "Party {0} - Fee Currency",
        new PropertyXmlAdapter( new XmlAdaptingInfo[]{
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Swbml,
            "SWBML/swbStructuredTradeDetails/FpML/trade/otherPartyPayment/payerPartyReference[@href='party{0}']/../paymentAmount/currency"
          )
        }),
        new PropertyControlLayout_RelativeToUp(FeeAmount)
      );
      // Unlike the other party XPaths, this one selects the FpML party by the {2} placeholder, not
      // by 'party{0}'.
      BrokerName=new Property_ComboBox_WithoutDisplayedItems_Variable(
        this,
        "Party{0}BrokerName",
        "Party {0} - Broker Name",
        new PropertyXmlAdapter( new XmlAdaptingInfo[]{
          new XmlAdaptingInfo_WithXPath(
            TypeOfXmlDocument.Swbml,
            "SWBML/swbStructuredTradeDetails/FpML/party[@id='{2}']/partyId"
          )
        }),
        new PropertyControlLayout_RelativeToUp(FeeCurrency)
      );
    }

  }

  /// <summary>
  /// Runtime instance of _Party for one enclosing _ProductTypeSelecting_Party__ context. Each field
  /// holds the typed property object that wraps the definition of the same name.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party_
  : TypedExtensionInstance {

    public _ProductTypeSelecting_Party__ _ProductTypeSelecting_Party_;

    public _Party TypedExtension;

    public
      _ProductTypeSelecting_Party__Party__ProductTypeName_FromXml ProductTypeName_FromXml
    ;
    public
      _ProductTypeSelecting_Party__Party__BankName BankName
    ;
    public
      _ProductTypeSelecting_Party__Party__BankCode BankCode
    ;
    public
      _ProductTypeSelecting_Party__Party__LegalEntityName LegalEntityName
    ;
    public
      _ProductTypeSelecting_Party__Party__LegalEntityBIC LegalEntityBIC
    ;
    public
      _ProductTypeSelecting_Party__Party__TraderName TraderName
    ;
    public
      _ProductTypeSelecting_Party__Party__RecipientNames RecipientNames
    ;
    public
      _ProductTypeSelecting_Party__Party__Search Search
    ;

    public
      _ProductTypeSelecting_Party__Party__FeeAmount FeeAmount
    ;
    public
      _ProductTypeSelecting_Party__Party__FeeCurrency FeeCurrency
    ;
    public
      _ProductTypeSelecting_Party__Party__BrokerName BrokerName
    ;

    /// <summary>
    /// Passes through the parent's nullable Party. LegalEntityBIC takes .Value from it, so that
    /// code requires the parent's Party to be set.
    /// </summary>
    public Party? Party {
      get { return _ProductTypeSelecting_Party_.Party; }
    }

    /// <summary>
    /// The parent link and TypedExtension must be assigned before any child is created. Each
    /// child's base constructor reads TypedExtension.&lt;field&gt;, and RecipientNames walks
    /// _ProductTypeSelecting_Party_ up to the product type property.
    /// </summary>
    public _ProductTypeSelecting_Party__Party_( _ProductTypeSelecting_Party__ _productTypeSelecting_Party_
    ): base(_productTypeSelecting_Party_,_productTypeSelecting_Party_.RuleSet._Party) {
      this._ProductTypeSelecting_Party_=_productTypeSelecting_Party_;
      TypedExtension=RuleSet._Party;
      // Children are created in the same order as the layout chain in _Party, though each
      // constructor only needs the parent fields assigned above.
      ProductTypeName_FromXml=new _ProductTypeSelecting_Party__Party__ProductTypeName_FromXml(this);
      BankName=new _ProductTypeSelecting_Party__Party__BankName(this);
      BankCode=new _ProductTypeSelecting_Party__Party__BankCode(this);
      LegalEntityName=new _ProductTypeSelecting_Party__Party__LegalEntityName(this);
      LegalEntityBIC=new _ProductTypeSelecting_Party__Party__LegalEntityBIC(this);
      TraderName=new _ProductTypeSelecting_Party__Party__TraderName(this);
      RecipientNames=new _ProductTypeSelecting_Party__Party__RecipientNames(this);
      Search=new _ProductTypeSelecting_Party__Party__Search(this);

      FeeAmount=new _ProductTypeSelecting_Party__Party__FeeAmount(this);
      FeeCurrency=new _ProductTypeSelecting_Party__Party__FeeCurrency(this);
      BrokerName=new _ProductTypeSelecting_Party__Party__BrokerName(this);
    }

    /// <summary>
    /// Deletes each child and then clears the reference, so no deleted child stays reachable.
    /// Parent links are cleared last, just before base.Delete.
    /// </summary>
    public override void Delete() {
      BankName.Delete();
      BankName=null;
      BankCode.Delete();
      BankCode=null;
      LegalEntityName.Delete();
      LegalEntityName=null;
      LegalEntityBIC.Delete();
      LegalEntityBIC=null;
      TraderName.Delete();
      TraderName=null;
      RecipientNames.Delete();
      RecipientNames=null;
      Search.Delete();
      Search=null;

      FeeAmount.Delete();
      FeeAmount=null;
      FeeCurrency.Delete();
      FeeCurrency=null;
      BrokerName.Delete();
      BrokerName=null;
      
      ProductTypeName_FromXml.Delete();
      ProductTypeName_FromXml=null;
      TypedExtension=null;
      _ProductTypeSelecting_Party_=null;
      base.Delete();
    }

  }

  /// <summary>
  /// Runtime holder for the product type read from the SWBML. It adds nothing beyond keeping and
  /// releasing its parent link.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party__ProductTypeName_FromXml
  : TypedPropertyInstance_String {

    public _ProductTypeSelecting_Party__Party_ _ProductTypeSelecting_Party__Party_;

    public _ProductTypeSelecting_Party__Party__ProductTypeName_FromXml( _ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_
    ): base(_productTypeSelecting_Party__Party_,_productTypeSelecting_Party__Party_.TypedExtension.ProductTypeName_FromXml) {
      this._ProductTypeSelecting_Party__Party_=_productTypeSelecting_Party__Party_;
    }

    public override void Delete() {
      _ProductTypeSelecting_Party__Party_=null;
      base.Delete();
    }

  }

  /// <summary>
  /// Button instance that lets the user choose a bank and recipients through the SearchParty
  /// dialog.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party__Search
  : TypedPropertyInstance_Button {

    public _ProductTypeSelecting_Party__Party_ _ProductTypeSelecting_Party__Party_;

    public _ProductTypeSelecting_Party__Party__Search( _ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_
    ): base(_productTypeSelecting_Party__Party_,_productTypeSelecting_Party__Party_.TypedExtension.Search) {
      this._ProductTypeSelecting_Party__Party_=_productTypeSelecting_Party__Party_;
    }

    public override void Delete() {
      _ProductTypeSelecting_Party__Party_=null;
      base.Delete();
    }

    /// <summary>
    /// The using block disposes the modal form on every exit path, including the early returns.
    /// </summary>
    public override void Click() {
      using (SearchParty form= new SearchParty()) {
        form.Init(TraderActivity_EQDataSet);
        // A cancelled dialog, or an OK with nothing selected, leaves both fields unchanged.
        if (form.ShowDialog()!=DialogResult.OK) { return; }
        if (form.SelectedRows.Length==0) { return; }
        // Only the first selected row's bank code is used, even when the rows come from different
        // banks.
        _ProductTypeSelecting_Party__Party_.BankCode.Value=form.SelectedRows.First().BankCode;
        // Builds a comma-separated list of "[type] name". For example, rows with type codes U and
        // G and names A and B give "[U] A,[G] B".
        _ProductTypeSelecting_Party__Party_.RecipientNames.Value=
          string
          .Join(
            ",",
            form.SelectedRows.Select(
              r=>
                "["
                + r.RecipientTypeCode
                + "] "
                + r.Name
            )
          );
      }
    }

  }

  /// <summary>
  /// Bank code field. On every change it rebuilds the recipient and legal entity item lists for the
  /// selected bank and sets BankName to match.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party__BankCode
  : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems {

    public _ProductTypeSelecting_Party__Party_ _ProductTypeSelecting_Party__Party_;

    /// <summary>
    /// Set by setVariables and read by the refresh methods and ValueChanged_WhileLoadingFromXml,
    /// which must run after setVariables.
    /// </summary>
    private _ProductTypeSelecting_Party__Party_ siblings;

    private string bankCode;

    private BankRow bank;

    public _ProductTypeSelecting_Party__Party__BankCode( _ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_
    ): base(_productTypeSelecting_Party__Party_,_productTypeSelecting_Party__Party_.TypedExtension.BankCode) {
      this._ProductTypeSelecting_Party__Party_=_productTypeSelecting_Party__Party_;
    }

    public override void Delete() {
      _ProductTypeSelecting_Party__Party_=null;
      base.Delete();
    }

    /// <summary>
    /// Codes are listed in dataset row order and not sorted, unlike BankName's list.
    /// </summary>
    public override void InitializeItemList() {
      var itemList=new System.Collections.Generic.List<string>();
      foreach (BankRow row in DocumentTypeInstance.TraderActivity_EQDataSet.Bank) {
        itemList.Add(row.Code);
      }
      SetItemList(itemList.ToArray());
    }

    /// <summary>
    /// Caches the parent, the current code and the matching Bank row. A null code, or a code
    /// FindByCode cannot find, leaves bank null.
    /// </summary>
    private void setVariables() {
      siblings=_ProductTypeSelecting_Party__Party_;
      bankCode=Value;
      if (bankCode==null) {
        bank=null;
        return;
      }
      bank=DocumentTypeInstance.TraderActivity_EQDataSet.Bank.FindByCode(bankCode);
    }

    /// <summary>
    /// With no bank, an empty list is set, so recipients from an earlier bank do not stay on offer.
    /// </summary>
    private void refreshRecipientList( BankRow bank ) {
      var recipients=new System.Collections.Generic.List<PropertyInstance_CheckedComboBoxEditItem>();
      if (bank!=null) {
        foreach (RecipientRow recipient in bank.GetRecipientRows()) {
          recipients.Add(new PropertyInstance_CheckedComboBoxEditItem(recipient.RecipientTypeCode,recipient.Name));
        }
      }
      siblings.RecipientNames.SetItemList(recipients.ToArray());
    }

    /// <summary>
    /// Walks the Bank_LegalEntity link rows to reach each legal entity of the bank. A null bank
    /// gives two empty lists.
    /// </summary>
    private void refreshLegalEntityList( BankRow bank ) {
      var bics=new System.Collections.Generic.List<string>();
      var names=new System.Collections.Generic.List<string>();
      if (bank!=null) {
        foreach (Bank_LegalEntityRow bankLegalEntity in bank.GetBank_LegalEntityRows()) {
          LegalEntityRow row=bankLegalEntity.LegalEntityRow;
          bics.Add(row.BIC);
          names.Add(row.Name);
        }
      }
      // The two lists are sorted independently, so the same index in each does not have to refer
      // to the same legal entity.
      siblings.LegalEntityBIC.SetItemList(bics.OrderBy(b=>b).ToArray());
      siblings.LegalEntityName.SetItemList(names.OrderBy(n=>n).ToArray());
    }

    /// <summary>
    /// Lists are refreshed before BankName is written, so they already reflect the new bank when
    /// BankName changes.
    /// </summary>
    public override void ValueChanged_WhileLoadingFromXml() {
      setVariables();
      refreshRecipientList(bank);
      refreshLegalEntityList(bank);

      // Update dependent Properties
      string bankName=siblings.BankName.Value;
      // BankName is only written when it differs. If BankName's handler runs for that write, it
      // finds the same code again and does not reassign BankCode.
      if (bank==null) {
        if (bankName!=null) { siblings.BankName.Value=null; }
      }
      else {
        if (bankName!=bank.Name) { siblings.BankName.Value=bank.Name; }
      }
    }

    public override void ValueChanged_OccuringInTheGui() {
      ValueChanged_WhileLoadingFromXml();
    }

    /// <summary>
    /// Returning true cancels the change. Only direct user actions are checked, so loading from XML
    /// and updates made by code go through in any state.
    /// </summary>
    public override bool BeforeChanging( object oldValue, object newValue ) {
      if (PropertyInstance.IsDirectUserAction) {
        if (DocumentTypeInstance.CurrentTradeState==TradeState.Submitted||
            DocumentTypeInstance.CurrentTradeState==TradeState.Validated||
            DocumentTypeInstance.CurrentTradeState==TradeState.Agreed  ||
            DocumentTypeInstance.CurrentTradeState==TradeState.Completed) {
          MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
          return true; // Cancel this change
        }
      }
      return base.BeforeChanging(oldValue,newValue);
    }

  }

  /// <summary>
  /// Bank name field with no XML source. A GUI change looks up the code for the name and writes it
  /// to BankCode.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party__BankName
  : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems {

    public
    _ProductTypeSelecting_Party__Party_
    _ProductTypeSelecting_Party__Party_
    ;

    public _ProductTypeSelecting_Party__Party__BankName( _ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_
    ): base(_productTypeSelecting_Party__Party_,_productTypeSelecting_Party__Party_.TypedExtension.BankName) {
      this._ProductTypeSelecting_Party__Party_=_productTypeSelecting_Party__Party_;
    }

    public override void Delete() {
      _ProductTypeSelecting_Party__Party_=null;
      base.Delete();
    }

    /// <summary>
    /// Names are sorted alphabetically for display.
    /// </summary>
    public override void InitializeItemList() {
      var itemList=new System.Collections.Generic.List<string>();
      foreach (BankRow row in TraderActivity_EQDataSet.Bank) {
        itemList.Add(row.Name);
      }
      SetItemList(itemList.OrderBy(n=>n).ToArray());
    }

    public override void ValueChanged_OccuringInTheGui() {
      string bankName=Value;
      _ProductTypeSelecting_Party__Party__BankCode bankCode=_ProductTypeSelecting_Party__Party_.BankCode;

      // Find the bank code from this bank name, in the TraderActivity_EQDataSet.Bank
      string bankCodeToSet=null;
      // Linear scan that takes the first row with an equal name. If two banks share a name, the
      // earlier row's code wins.
      foreach (BankRow row in TraderActivity_EQDataSet.Bank) {
        if (row.Name==bankName) {
          bankCodeToSet=row.Code;
          break;
        }
      }
      // When the name is null and no row has a null Name, the error branch runs and the message
      // shows empty quotes.
      if (bankCodeToSet!=null) {
        // Found the targeted bank code to set
        if (bankCode.Value!=bankCodeToSet) {
          // The current party BankCode is different from what it should be.. Change it
          bankCode.Value=bankCodeToSet;
        }
      }
      else {
        // This bank has no matching bank code.. Return an error
        ErrorMessage="Unable to select the 'Bank' having the 'Name': '"+bankName+"'.";
      }
    }

    public override bool BeforeChanging( object oldValue, object newValue ) {
      if (PropertyInstance.IsDirectUserAction) {
        if (DocumentTypeInstance.CurrentTradeState==TradeState.Submitted||
            DocumentTypeInstance.CurrentTradeState==TradeState.Validated||
            DocumentTypeInstance.CurrentTradeState==TradeState.Agreed  ||
            DocumentTypeInstance.CurrentTradeState==TradeState.Completed) {
          MessageBox.Show("This value can not be changed once the trade has been submitted. You can change this value by cloning this trade.");
          return true; // Cancel this change
        }
      }
      return base.BeforeChanging(oldValue,newValue);
    }

  }


  /// <summary>
  /// Trader name field. The XML form may hold several names separated by "; ", while the GUI holds
  /// a single name.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party__TraderName
  : TypedPropertyInstance_String {

    public _ProductTypeSelecting_Party__Party_ _ProductTypeSelecting_Party__Party_;

    private _ProductTypeSelecting_Party__Party_ siblings;

    private string traderName;
    private string bankCode;
    private string productTypeName;

    public _ProductTypeSelecting_Party__Party__TraderName( _ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_
    ): base(_productTypeSelecting_Party__Party_,_productTypeSelecting_Party__Party_.TypedExtension.TraderName) {
      this._ProductTypeSelecting_Party__Party_=_productTypeSelecting_Party__Party_;
    }

    public override void Delete() {
      _ProductTypeSelecting_Party__Party_=null;
      base.Delete();
    }

    /// <summary>
    /// Uses the document-level product type when it is set and otherwise the one read from this
    /// party's SWBML.
    /// </summary>
    private void setVariables() {
      siblings=_ProductTypeSelecting_Party__Party_;
      traderName=Value;
      bankCode=siblings.BankCode.Value;

      if (DocumentTypeInstance._ProductTypeSelecting_.ProductTypeName.Value!=null) {
        productTypeName=DocumentTypeInstance._ProductTypeSelecting_.ProductTypeName.Value;
      }
      else {
        productTypeName=siblings.ProductTypeName_FromXml.Value;
      }
    }

    public override void ValueChanged_WhileLoadingFromXml() {
      setVariables();
      FindTrader();
    }

    /// <summary>
    /// Relies on the bankCode and traderName cached by the most recent setVariables call. It
    /// returns null if either is null or if FindByBankCodeName finds no row.
    /// </summary>
    public TraderRow FindTrader() {
      TraderRow trader;
      if (bankCode!=null && traderName!=null) {
        trader=TraderActivity_EQDataSet.Trader.FindByBankCodeName(bankCode,traderName);
      }
      else {
        trader=null;
      }
      return trader;
    }

    public override void ValueChanged_OccuringInTheGui() {
      ValueChanged_WhileLoadingFromXml();
    }

    /// <summary>
    /// Keeps only the first name in the list. For example, "A; B" becomes "A;B", splits to
    /// ["A","B"] and gives "A"; "; B" gives "" and then null.
    /// </summary>
    public override void ProcessXmlValue(ref string xmlValue) {
      if (xmlValue==null) { return; }
      xmlValue=xmlValue.Replace("; ",";");
      string[] traderNames=xmlValue.Split(';');
      xmlValue=traderNames[0];
      if (xmlValue=="") { xmlValue=null; }
    }

    /// <summary>
    /// Round-trips with ProcessXmlValue: "A" becomes "A; ", which reads back as "A". A null value
    /// becomes "; ", which reads back as null.
    /// </summary>
    public override void ProcessGuiValue(ref string guiValue) {
      // Add what it takes to conform with the dataset
      guiValue+="; ";
    }

  }

  /// <summary>
  /// Legal entity BIC field. A change sets the matching legal entity name, raises events and
  /// records the BIC per party in PriorParty_LegalEntityBIC.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party__LegalEntityBIC
  : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems {

    public
      _ProductTypeSelecting_Party__Party_
    _ProductTypeSelecting_Party__Party_
    ;

    private
      _ProductTypeSelecting_Party__Party_
    siblings
    ;

    private
      string
    legalEntityBIC
    ;

    public _ProductTypeSelecting_Party__Party__LegalEntityBIC( _ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_
    ): base(_productTypeSelecting_Party__Party_,_productTypeSelecting_Party__Party_.TypedExtension.LegalEntityBIC) {
      this._ProductTypeSelecting_Party__Party_=_productTypeSelecting_Party__Party_;
    }

    public override void Delete() {
      _ProductTypeSelecting_Party__Party_=null;
      base.Delete();
    }

    /// <summary>
    /// Raised on every change, from XML loading and from the GUI alike.
    /// </summary>
    public event EventDelegate ValueChangedEvent_WhileLoadingFromXml;

    /// <summary>
    /// Raised only after a GUI change, once the XML-load event has fired.
    /// </summary>
    public event EventDelegate ValueChangedEvent_ChangeXmlRelatedInfoOnly;

    public override void ValueChanged_WhileLoadingFromXml() {
      siblings=_ProductTypeSelecting_Party__Party_;
      legalEntityBIC=Value;
      string legalEntityName=siblings.LegalEntityName.Value;
      // A BIC that FindByBIC cannot find leaves LegalEntityName as it was. Only a null BIC clears
      // it.
      if (legalEntityBIC!=null) {
        // Find the legal entity name that corresponds to the legal entity BIC
        LegalEntityRow legalEntity=TraderActivity_EQDataSet.LegalEntity.FindByBIC(legalEntityBIC);
        if (legalEntity!=null) { if (legalEntityName!=legalEntity.Name) { siblings.LegalEntityName.Value=legalEntity.Name; } }
      }
      else { if (legalEntityName!=null) { siblings.LegalEntityName.Value=null; } }

      // Grab the "Related Info" event
      if (ValueChangedEvent_WhileLoadingFromXml!=null) {
        ValueChangedEvent_WhileLoadingFromXml();
      }
      
      // Needs the enclosing party's Party to be set, because .Value is taken from the nullable.
      // Writing by index adds the entry or replaces an existing one for this party.
      Party thisParty=_ProductTypeSelecting_Party__Party_._ProductTypeSelecting_Party_.Party.Value;
      _ProductTypeSelecting_Party__Party_
      ._ProductTypeSelecting_Party_
      ._ProductTypeSelecting_
      .PriorParty_LegalEntityBIC[thisParty]=legalEntityBIC;
    }

    /// <summary>
    /// Repeats all the XML-load work first, so GUI changes also update the name, raise the XML-load
    /// event and record the prior BIC.
    /// </summary>
    public override void ValueChanged_OccuringInTheGui() {
      ValueChanged_WhileLoadingFromXml();
      // Update the dependant Properties
      //   (No dependant Property)

      // Grab the "Related Info" event
      if (ValueChangedEvent_ChangeXmlRelatedInfoOnly!=null) {
        ValueChangedEvent_ChangeXmlRelatedInfoOnly();
      }
    }
  }

  /// <summary>
  /// Legal entity name field. A GUI change maps the name back to a BIC and writes it to
  /// LegalEntityBIC, whose handler sets the name only when it differs.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party__LegalEntityName
  : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems {

    public
      _ProductTypeSelecting_Party__Party_
    _ProductTypeSelecting_Party__Party_
    ;

    public _ProductTypeSelecting_Party__Party__LegalEntityName( _ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_
    ): base(_productTypeSelecting_Party__Party_,_productTypeSelecting_Party__Party_.TypedExtension.LegalEntityName) {
      this._ProductTypeSelecting_Party__Party_=_productTypeSelecting_Party__Party_;
    }

    public override void Delete() {
      _ProductTypeSelecting_Party__Party_=null;
      base.Delete();
    }

    public override void ValueChanged_OccuringInTheGui() {
      _ProductTypeSelecting_Party__Party__LegalEntityBIC legalEntityBIC=_ProductTypeSelecting_Party__Party_.LegalEntityBIC;
      string legalEntityName=Value;
      string legalEntityBICValue=legalEntityBIC.Value;
      if (legalEntityName!=null) {
        // Find the legal entity BIC that corresponds to the current legal entity name
        string legalEntityBICToSet=null;
        // Searches the whole LegalEntity table, not just the entities linked to the current bank.
        // The first row with an equal name wins.
        foreach (LegalEntityRow row in TraderActivity_EQDataSet.LegalEntity) {
          if (row.Name==legalEntityName) {
            legalEntityBICToSet=row.BIC;
            break;
          }
        }
        if (legalEntityBICToSet!=null) {
          // Found the legal entity BIC that corresponds to the current legal entity name
          if (legalEntityBICValue!=legalEntityBICToSet) {
            // The current party Legal Entity BIC is different from what it should be.. Change it
            legalEntityBIC.Value=legalEntityBICToSet;
          }
        }
        else {
          // This legal entity name has no matching legal entity BIC.. Return an error
          ErrorMessage="Unable to select the 'Legal Entity' having the 'Name': '"+legalEntityName+"'.";
        }
      }
      else {
        // Clearing the name clears the BIC, which in turn leaves the name null.
        if (legalEntityBICValue!=null) { legalEntityBIC.Value=null; }
      }
    }
  }

  /// <summary>
  /// Checked recipient list. It subscribes to the document's product type changes for as long as it
  /// exists.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party__RecipientNames
  : TypedPropertyInstance_CheckedItemList {

    public
      _ProductTypeSelecting_Party__Party_
    _ProductTypeSelecting_Party__Party_
    ;

    /// <summary>
    /// Kept as a field so that Delete can unsubscribe from the same object it subscribed to.
    /// </summary>
    private
      _ProductTypeSelecting__ProductTypeName
    _ProductTypeSelecting__ProductTypeName
    ;

    public _ProductTypeSelecting_Party__Party__RecipientNames( _ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_
    ): base(_productTypeSelecting_Party__Party_,_productTypeSelecting_Party__Party_.TypedExtension.RecipientNames) {
      this._ProductTypeSelecting_Party__Party_=_productTypeSelecting_Party__Party_;

      // Depends on the parent having assigned _ProductTypeSelecting_Party_ before creating this
      // instance.
      _ProductTypeSelecting__ProductTypeName=
        this
        ._ProductTypeSelecting_Party__Party_
        ._ProductTypeSelecting_Party_
        ._ProductTypeSelecting_
        .ProductTypeName
      ;
      _ProductTypeSelecting__ProductTypeName.ValueChangedEvent+=
      _ProductTypeSelecting__ProductTypeName_ValueChangedEvent;
    }

    private void _ProductTypeSelecting__ProductTypeName_ValueChangedEvent() {
    }

    /// <summary>
    /// The handler is removed before the reference is cleared. After that the product type property
    /// no longer holds a delegate to this deleted instance.
    /// </summary>
    public override void Delete() {
      _ProductTypeSelecting__ProductTypeName.ValueChangedEvent-=
      _ProductTypeSelecting__ProductTypeName_ValueChangedEvent;

      _ProductTypeSelecting__ProductTypeName=null;

      _ProductTypeSelecting_Party__Party_=null;

      base.Delete();
    }

  }

  /// <summary>
  /// Broker name field filled from the broker dataset, not from TraderActivity_EQ.
  /// </summary>
  public class _ProductTypeSelecting_Party__Party__BrokerName
  : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems {

    public
    _ProductTypeSelecting_Party__Party_
    _ProductTypeSelecting_Party__Party_
    ;

    public _ProductTypeSelecting_Party__Party__BrokerName( _ProductTypeSelecting_Party__Party_ _productTypeSelecting_Party__Party_
    ): base(_productTypeSelecting_Party__Party_,_productTypeSelecting_Party__Party_.TypedExtension.BrokerName) {
      this._ProductTypeSelecting_Party__Party_=_productTypeSelecting_Party__Party_;
    }

    public override void Delete() {
      _ProductTypeSelecting_Party__Party_=null;
      base.Delete();
    }

    /// <summary>
    /// Broker names are listed in dataset row order without sorting.
    /// </summary>
    public override void InitializeItemList() {
      string[] brokerNames=GetBrokerNames(BrokerActivityDataSet);
      SetItemList(brokerNames);
    }

    /// <summary>
    /// Static, so a list can be built from any BrokerActivity dataset without a field instance.
    /// </summary>
    public static string[] GetBrokerNames( DataSetFactory.BrokerActivity brokerActivityDataSet ) {
      var itemList=new System.Collections.Generic.List<string>();
      foreach (DataSetFactory.BrokerActivity.BrokerRow row in brokerActivityDataSet.Broker) {
        itemList.Add(row.Name);
      }
      return itemList.ToArray();
    }

    /// <summary>
    /// Picks the only broker when the list has exactly one entry. A null list, an empty list or
    /// several entries leave Value unchanged, so InitializeItemList must run first.
    /// </summary>
    public void SetDefaultValue() {
      string[] itemList=GetItemList();
      if (itemList!=null && itemList.Length==1) { Value=itemList[0]; }
    }

  }

}
