/*
 * Declares the rule-set properties of the shared master agreement selecting tail, none of which
 * propagate to trade set legs: two values without controls, an area code and a flag, a signed
 * agreement version combo box mapped to the SWBML broker confirmation type, an "Agreement signed
 * on" text box, and a constant document type code list mapped to the Info document.
 */
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using System;
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability {
  public class _MasterAgreementSelectingTail:MasterAgreementSelectingTailExtension {

    public _MasterAgreementSelecting _MasterAgreementSelecting;
    public __ __;
    public Property_WithoutControl_Boolean IsWhileSwitchingParties;
    public Property_WithoutControl_String AreaCode;
    public Property_ComboBox_WithDisplayedItems_Variable MasterAgreement__Displayed_Version__Value_Code;
    public Property_TextEdit_String AgreementSignedOn;
    public Property_WithoutControl_ItemList_Constant DocumentTypeCode;


    public _MasterAgreementSelectingTail(RuleSet datastorage)
     : base(datastorage) {
      this._MasterAgreementSelecting=datastorage._MasterAgreementSelecting;

      this.IsWhileSwitchingParties=new Property_WithoutControl_Boolean(this,"IsWhileSwitchingParties",null,IsValuePropagatedToTradeSetLegs.False);
      this.AreaCode=new Property_WithoutControl_String(this,"AreaCode",null,IsValuePropagatedToTradeSetLegs.False);
      this.MasterAgreement__Displayed_Version__Value_Code=new Property_ComboBox_WithDisplayedItems_Variable(this,"MasterAgreement__Displayed_Version__Value_Code","Signed Agreement Version",new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Swbml,"SWBML/swbStructuredTradeDetails/FpML/trade/documentation/brokerConfirmation/brokerConfirmationType")),new PropertyControlLayout_TopOfThe2ndColumn(),IsValuePropagatedToTradeSetLegs.False);
      // Laid out relative to the version combo box, so that property has to exist first.
      this.AgreementSignedOn=new Property_TextEdit_String(this,"AgreementSignedOn","Agreement signed on",null,new PropertyControlLayout_RelativeToUp(this.MasterAgreement__Displayed_Version__Value_Code),null,true,IsValuePropagatedToTradeSetLegs.False);
      // Only codes from the rule set's DocumentTypeList are allowed; the value is also tied to the
      // document type code column named by the rule set.
      this.DocumentTypeCode=new Property_WithoutControl_ItemList_Constant(this,SelectingPropertyCode,new PropertyXmlAdapter(new XmlAdaptingInfo_WithXPath(TypeOfXmlDocument.Info,"XML/DocumentTypeCode")),this.RuleSet.DocumentTypeList.Codes,null,datastorage.ColumnName_DocumentTypeCode,IsValuePropagatedToTradeSetLegs.False);
      }
    }
  }
