/*
 * Resolves, for one document, which legal entity agreement applies and which document type follows
 * from it. The *_Set methods look up rows in the legal entity agreement data set from the two
 * parties' BICs, the product's derivative code, the tail's area code and the selected master
 * agreement, and cache them in public fields. The getters below read only those cached rows, so
 * the Set methods must run first. A signed agreement row always wins over the generic master
 * agreement row.
 */
using Norrizo.MwAccess.TradeVariability;
using Norrizo.MwAccess.TradeVariability.Typed;
using System;
using DocumentTypeRow=Norrizo.MwAccess.DataSetFactory.LegalEntityAgreement.DocumentTypeRow;
using LEA_LEB_Derivative_AreaRow=Norrizo.MwAccess.DataSetFactory.LegalEntityAgreement.LEA_LEB_Derivative_AreaRow;
using SignedAgreement_AreaRow=Norrizo.MwAccess.DataSetFactory.LegalEntityAgreement.SignedAgreement_AreaRow;
using MasterAgreement_Derivative_AreaRow=Norrizo.MwAccess.DataSetFactory.LegalEntityAgreement.MasterAgreement_Derivative_AreaRow;

namespace Norrizo.MwAccess.TradeVariability {
  public class _MasterAgreementSelectingTail_:TypedExtensionInstance {

    public _MasterAgreementSelecting_ _MasterAgreementSelecting_;
    public _MasterAgreementSelectingTail TypedExtension;
    public _MasterAgreementSelectingTail__IsWhileSwitchingParties IsWhileSwitchingParties;
    public _MasterAgreementSelectingTail__AreaCode AreaCode;
    public _MasterAgreementSelectingTail__MasterAgreement MasterAgreement;
    public _MasterAgreementSelectingTail__AgreementSignedOn AgreementSignedOn;
    public _MasterAgreementSelectingTail__DocumentTypeCode DocumentTypeCode;
    ___ _typedExtensionInstanceOfTheBaseDocumentTypeInstance_;

    /// <summary>
    /// Null when a BIC or the area code is missing or no row matches in either party order.
    /// </summary>
    public LEA_LEB_Derivative_AreaRow TheLEA_LEB_Derivative_Area;

    /// <summary>
    /// When set, it takes priority over the master agreement row in every getter below.
    /// </summary>
    public SignedAgreement_AreaRow TheSelectedSignedAgreement_Area;

    public MasterAgreement_Derivative_AreaRow TheSelectedMasterAgreement_Derivative_Area;

    /// <summary>
    /// Read through the master agreement selecting instance rather than stored here.
    /// </summary>
    public I_ContributorOfMasterAgreementSelectingTail_ _ContributorOfMasterAgreementSelectingTail_ {
      get { return this._MasterAgreementSelecting_._ContributorOfMasterAgreementSelectingTail_; }
      }
    public ___ ___ {
      get { return this._typedExtensionInstanceOfTheBaseDocumentTypeInstance_; }
      set { this._typedExtensionInstanceOfTheBaseDocumentTypeInstance_=value; }
      }


    public _MasterAgreementSelectingTail_(_MasterAgreementSelecting_ _masterAgreementSelecting_):base(_masterAgreementSelecting_
    ,_masterAgreementSelecting_.RuleSet._MasterAgreementSelectingTail
    ) {
      this._MasterAgreementSelecting_=_masterAgreementSelecting_;
      // Registers on the parent so the parent can reach this tail; the SH branch creates the tail
      // through that parent.
      this._MasterAgreementSelecting_._Tail_=this;


      // Set before the property instances, because each of their constructors reads its definition
      // from TypedExtension.
      this.TypedExtension=this.RuleSet._MasterAgreementSelectingTail;
      this.IsWhileSwitchingParties=new _MasterAgreementSelectingTail__IsWhileSwitchingParties(this);
      this.AreaCode=new _MasterAgreementSelectingTail__AreaCode(this);
      this.MasterAgreement=new _MasterAgreementSelectingTail__MasterAgreement(this);
      this.AgreementSignedOn=new _MasterAgreementSelectingTail__AgreementSignedOn(this);
      this.DocumentTypeCode=new _MasterAgreementSelectingTail__DocumentTypeCode(this);
      }

    public override void Delete() {

      // Runs while DocumentTypeCode still exists, since it passes that property's current value.
      DocumentTypeCode.ResetTypedVariables(DocumentTypeCode.Value);
      this.IsWhileSwitchingParties.Delete();
      this.IsWhileSwitchingParties=null;

      this.DocumentTypeCode.Delete();
      this.DocumentTypeCode=null;

      this.AgreementSignedOn.Delete();
      this.AgreementSignedOn=null;

      this.MasterAgreement.Delete();
      this.MasterAgreement=null;

      this.AreaCode.Delete();
      this.AreaCode=null;

      this.TypedExtension=null;
      this._MasterAgreementSelecting_=null;
      base.Delete();
      }

    /// <summary>
    /// Pairs are searched as (A, B) and then as (B, A), so a stored row is found whichever party is
    /// A; for example a row keyed (X, Y) still matches when A is Y and B is X. The derivative code
    /// is not null-checked.
    /// </summary>
    public void TheLEA_LEB_Derivative_Area_Set() {
      var _productTypeSelecting_=this.DocumentTypeInstance._ProductTypeSelecting_;
      var legalEntityBicA=_productTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value;
      var legalEntityBicB=_productTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value;
      var derivativeCode=_productTypeSelecting_.ProductType.DerivativeCode;
      var areaCode=this.AreaCode.Value;
      if(legalEntityBicA==null || legalEntityBicB==null || areaCode==null) {
        this.TheLEA_LEB_Derivative_Area=null;
        return;
        }
      this.TheLEA_LEB_Derivative_Area=this.DocumentTypeInstance.LegalEntityAgreementDataSet.LEA_LEB_Derivative_Area.FindByLegalEntityBIC__ALegalEntityBIC__BDerivativeCodeAreaCode(legalEntityBicA,legalEntityBicB,derivativeCode,areaCode);
      if(this.TheLEA_LEB_Derivative_Area==null) {
        this.TheLEA_LEB_Derivative_Area=this.DocumentTypeInstance.LegalEntityAgreementDataSet.LEA_LEB_Derivative_Area.FindByLegalEntityBIC__ALegalEntityBIC__BDerivativeCodeAreaCode(legalEntityBicB,legalEntityBicA,derivativeCode,areaCode);
        }
      }
    /// <summary>
    /// Looks up the signed agreement first and falls back to the generic master agreement row only
    /// when none is found.
    /// </summary>
    public void TheSelected________Area_Set() {
      this.TheSelectedSignedAgreement_Area_Set();
      if(this.TheSelectedSignedAgreement_Area==null) {
        this.TheSelectedMasterAgreement_Derivative_Area_Set();
        }
      }
    /// <summary>
    /// Returns null at once when no master agreement is selected; otherwise it does the same
    /// two-order search as for the area row, with the BICs passed as they are, even if null.
    /// </summary>
    public void TheSelectedSignedAgreement_Area_Set() {
      var _productTypeSelecting_=this.DocumentTypeInstance._ProductTypeSelecting_;
      var legalEntityBicA=_productTypeSelecting_._PartyA_._Party_.LegalEntityBIC.Value;
      var legalEntityBicB=_productTypeSelecting_._PartyB_._Party_.LegalEntityBIC.Value;
      var masterAgreementCode=this.MasterAgreement.Value;
      var derivativeCode=_productTypeSelecting_.ProductType.DerivativeCode;
      var areaCode=this.AreaCode.Value;
      if(masterAgreementCode==null) {
        this.TheSelectedSignedAgreement_Area=null;
        return;
        }
      this.TheSelectedSignedAgreement_Area=this.DocumentTypeInstance.LegalEntityAgreementDataSet.SignedAgreement_Area.FindByLegalEntityBIC__ALegalEntityBIC__BMasterAgreementCodeDerivativeCodeAreaCode(legalEntityBicA,legalEntityBicB,masterAgreementCode,derivativeCode,areaCode);
      if(this.TheSelectedSignedAgreement_Area==null) {
        this.TheSelectedSignedAgreement_Area=this.DocumentTypeInstance.LegalEntityAgreementDataSet.SignedAgreement_Area.FindByLegalEntityBIC__ALegalEntityBIC__BMasterAgreementCodeDerivativeCodeAreaCode(legalEntityBicB,legalEntityBicA,masterAgreementCode,derivativeCode,areaCode);
        }
      }
    /// <summary>
    /// Uses no party data, so it finds the generic entry for the master agreement, derivative and
    /// area.
    /// </summary>
    public void TheSelectedMasterAgreement_Derivative_Area_Set() {
      var _productTypeSelecting_=this.DocumentTypeInstance._ProductTypeSelecting_;
      var masterAgreementCode=this.MasterAgreement.Value;
      var derivativeCode=_productTypeSelecting_.ProductType.DerivativeCode;
      var areaCode=this.AreaCode.Value;
      if(masterAgreementCode==null) {
        this.TheSelectedMasterAgreement_Derivative_Area=null;
        return;
        }
      this.TheSelectedMasterAgreement_Derivative_Area=this.DocumentTypeInstance.LegalEntityAgreementDataSet.MasterAgreement_Derivative_Area.FindByMasterAgreementCodeDerivativeCodeAreaCode(masterAgreementCode,derivativeCode,areaCode);
      }

    /// <summary>
    /// Reading has side effects on both parties' LegalEntityName errors. A signed row clears them
    /// and yields the parent agreement's date; a generic master row alone yields an empty string
    /// and sets the short no-agreement error when both BICs are non-empty; with neither row, null
    /// is returned and the errors are left as they are.
    /// </summary>
    public String TheSelectedSignedAgreementDate {
      get {
        if(this.TheSelectedSignedAgreement_Area!=null) {
          this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityName.ErrorMessage=null;
          this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityName.ErrorMessage=null;

          return this.TheSelectedSignedAgreement_Area.SignedAgreementRowParent.AgreementDate;
          }
        if(this.TheSelectedMasterAgreement_Derivative_Area!=null) {
          if(!string.IsNullOrEmpty(this.DocumentTypeInstance?._ProductTypeSelecting_?._PartyA_?._Party_?.LegalEntityBIC?.Value)
          && !string.IsNullOrEmpty(this.DocumentTypeInstance?._ProductTypeSelecting_?._PartyB_?._Party_?.LegalEntityBIC?.Value)) {
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityName.ErrorMessage=GetAgreements.GenerateNoAgreementErrorMessage_Short();
            this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityName.ErrorMessage=GetAgreements.GenerateNoAgreementErrorMessage_Short();
            }
          return "";
          }
        return null;
        }
      }

    /// <summary>
    /// Takes derivative, area and version from the signed row if present, else from the master row,
    /// else returns null. A missing document type row throws; for example underlying "EI" with
    /// derivative D, area R, version V gives "It is not possible to have an Equity Index as
    /// Underlying in {D, R, V}", while any other code says "an Equity Share".
    /// </summary>
    DocumentTypeRow findDocumentType() {
      var UnderlyingTypeCode=this.DocumentTypeInstance._ProductTypeSelecting_.ProductType.UnderlyingTypeCode;
      var notAvailableInTheFormOfUnderlying=UnderlyingTypeCode=="EI"?"an Equity Index":"an Equity Share";
      String derivativeCode;
      String areaCode;
      String masterAgreementVersion;
      if(this.TheSelectedSignedAgreement_Area!=null) {
        derivativeCode=this.TheSelectedSignedAgreement_Area.DerivativeCode;
        areaCode=this.TheSelectedSignedAgreement_Area.AreaCode;
        masterAgreementVersion=this.TheSelectedSignedAgreement_Area.MasterAgreementVersion;
      } else if(this.TheSelectedMasterAgreement_Derivative_Area!=null) {
        derivativeCode=this.TheSelectedMasterAgreement_Derivative_Area.DerivativeCode;
        areaCode=this.TheSelectedMasterAgreement_Derivative_Area.AreaCode;
        masterAgreementVersion=this.TheSelectedMasterAgreement_Derivative_Area.MasterAgreementVersion;
      } else {
        return null;
        }

      DocumentTypeRow documentTypeRow=this.DocumentTypeInstance.LegalEntityAgreementDataSet.DocumentType.FindByDerivativeCodeUnderlyingTypeCodeAreaCodeMasterAgreementVersion(derivativeCode,UnderlyingTypeCode,areaCode,masterAgreementVersion);
      if(documentTypeRow==null) {
        throw new ApplicationException("It is not possible to have "+notAvailableInTheFormOfUnderlying+" as Underlying in {"+derivativeCode+", "+areaCode+", "+masterAgreementVersion+"}");
        }
      return documentTypeRow;
      }

    public String TheSelectedSignedAgreementAnnexType {
      get {
        // Expects one of the selected rows to be set, since findDocumentType returns null
        // otherwise and AnnexType is read on the result directly.
        return this.findDocumentType().AnnexType;
        }
      }

    public String TheSelectedMasterAgreementCode {
      get {
        // Comes only from the signed row; a generic master row alone still gives null.
        if(this.TheSelectedSignedAgreement_Area==null) {
          return null;
          }
        return this.TheSelectedSignedAgreement_Area.MasterAgreementCode;
        }
      }

    public String TheSelectedDocumentTypeCode {
      get {
        var documentTypeRow=this.findDocumentType();
        if(documentTypeRow==null) {
          return null;
          }
        var code=documentTypeRow.Code;
        // Only this one code is remapped; every other code is returned unchanged.
        if(code=="EQ_DS_SH_EU") {
          return "EQ_DS_SH_EU_2006";
          }
        return code;
        }
      }
    }
  }
