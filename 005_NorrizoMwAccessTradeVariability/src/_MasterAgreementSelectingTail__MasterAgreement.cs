/*
 * Fills the master-agreement combo for a trade and reacts when a value is picked in it. The
 * constructor subscribes Refresh to changes of the party A and party B BIC properties, and Delete
 * unsubscribes it. Refresh rebuilds the list through ComputeItemList, which either reads the local
 * LegalEntityAgreement dataset (ComputeItemList_Default) or asks the server through GetAgreements.
 * It then picks a value. A change of value, from the GUI or from XML loading, copies the selected
 * agreement's signed date and document type code into sibling properties. Four cached inputs stop
 * repeated server calls when parties, product and area are unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using log4net;
using log4net.Config;
using static Norrizo.MwAccess.DataSetFactory.LegalEntityAgreement;
using System.Globalization;
using DevExpress.XtraGrid;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views.Widget;

namespace Norrizo.MwAccess.TradeVariability
{
    /// <summary>
    /// Summary description for _MasterAgreementSelectingTail__MasterAgreement.
    /// </summary>
    public class _MasterAgreementSelectingTail__MasterAgreement : TypedPropertyInstance_ItemList_Variable_WithDisplayedItems
    {
        /// <summary>
        /// One logger per class, named after the declaring type, shared by all instances.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Hides the inherited member of the same name so the owner is reachable with its concrete
        /// type.
        /// </summary>
        public new _MasterAgreementSelectingTail_ _MasterAgreementSelectingTail_;

        /// <summary>
        /// bic codes of parties A and B used by the function GetAndRefreshAgreementsFromMWAPI
        /// </summary>
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyALegalEntityBIC;
        /// <summary>
        /// Both BIC properties are taken from the product-type selecting section in the constructor
        /// and kept so that Delete can unsubscribe from the same objects.
        /// </summary>
        private _ProductTypeSelecting_Party__Party__LegalEntityBIC partyBLegalEntityBIC;
        /// <summary>
        /// Inputs of the last server call that completed without exception. ComputeItemList skips
        /// the call while all four still match the current values.
        /// </summary>
        private string previousLegalEntityBIC__A;
        private string previousLegalEntityBIC__B;
        private string previousProductTypeName;
        private string previousAreaCode;

        /// <summary>
        /// Set to true only by ValueChanged_OccuringInTheGui. Refresh resets it before recomputing
        /// and reads it afterwards to tell whether that handler has already run.
        /// </summary>
        public bool isComputed = false;
        /// <summary>
        /// _MasterAgreementSelectingTail__MasterAgreement.
        /// </summary>
        /// <param name="_masterAgreementSelectingTail_"></param>
        public _MasterAgreementSelectingTail__MasterAgreement(_MasterAgreementSelectingTail_ _masterAgreementSelectingTail_)
            : base(_masterAgreementSelectingTail_, _masterAgreementSelectingTail_.TypedExtension.MasterAgreement__Displayed_Version__Value_Code)
        {
            this._MasterAgreementSelectingTail_ = _masterAgreementSelectingTail_;
            // The document instance is read through the base class, so the base constructor must
            // have set it before these lines run.
            partyALegalEntityBIC = this.DocumentTypeInstance._ProductTypeSelecting_._PartyA_._Party_.LegalEntityBIC;
            partyBLegalEntityBIC = this.DocumentTypeInstance._ProductTypeSelecting_._PartyB_._Party_.LegalEntityBIC;
            // Any change to either party's BIC re-runs Refresh, which rebuilds the agreement list
            // for the new pair.
            partyALegalEntityBIC.ValueChangedEvent_ChangeXmlRelatedInfoOnly += this.Refresh;
            partyBLegalEntityBIC.ValueChangedEvent_ChangeXmlRelatedInfoOnly += this.Refresh;
        }

        public override void Delete()
        {
            // Handlers are removed before the fields are nulled, since the references are needed
            // to unsubscribe. Otherwise the BIC properties would keep calling Refresh on a deleted
            // instance.
            partyBLegalEntityBIC.ValueChangedEvent_ChangeXmlRelatedInfoOnly -= this.Refresh;
            partyALegalEntityBIC.ValueChangedEvent_ChangeXmlRelatedInfoOnly -= this.Refresh;
            partyBLegalEntityBIC = null;
            partyALegalEntityBIC = null;

            this._MasterAgreementSelectingTail_ = null;

            base.Delete();
        }

        /// <summary>
        /// Refresh.
        /// </summary>
        public void Refresh()
        {
            _MasterAgreementSelectingTail_ masterAgreementSelectingTail = this._MasterAgreementSelectingTail_;
            // While the two parties are being swapped, each BIC change would trigger a refresh on
            // a half-updated pair, so refreshing is skipped until the flag is cleared.
            if (masterAgreementSelectingTail.IsWhileSwitchingParties.ValueBoolean)
            {
                return;
            }
            _ProductTypeSelecting_ productTypeSelecting = masterAgreementSelectingTail._MasterAgreementSelecting_._ProductTypeSelecting_;

            // The owner's party/derivative/area combination is set first, because
            // ComputeItemList's exception fallback and IsNeededToLoadDataFromMW read it.
            masterAgreementSelectingTail.TheLEA_LEB_Derivative_Area_Set();
            isComputed = false;
            ComputeItemList();
            // If building the list did not already lead to the GUI value-changed handler, it is
            // called once here so the signed date and document type follow the list. This is
            // skipped during trade loading or unloading.
            if (!isComputed && !masterAgreementSelectingTail.DocumentTypeInstance.IsTheTradeLoadingOrUnloading)
            {
                ValueChanged_OccuringInTheGui();
            }
            if (!this.DocumentTypeInstance.IsTheTradeLoadingOrUnloading)
            {
                // Outside loading, a single candidate is selected automatically, assigned only if
                // it differs from the current value.
                if (GetItemList().Length == 1 && Value != GetItemList()[0])
                {
                    Value = GetItemList()[0];
                }
                else if (GetItemList().Length > 1)
                {
                    // With several candidates, the one with the latest year is chosen. The year is
                    // the four characters starting at the first "20" in the item, and items
                    // without "20" count as 1999. For example, "ISDA2002" gives 2002 and
                    // "ISDA2006" gives 2006, so "ISDA2006" is selected. On equal years the earlier
                    // item wins because the comparison is strict.
                    String[] theItemList = GetItemList();
                    int? minYear = null;
                    int? maxYear = null;
                    String maxYearItem = null;
                    for (int i = 0; i < theItemList.Length; i++)
                    {
                        String item = theItemList[i];
                        int year = 1999;
                        if (item.IndexOf("20") != -1)
                        {
                            year = int.Parse(item.Substring(item.IndexOf("20"), 4), CultureInfo.InvariantCulture);
                        }
                        if (!minYear.HasValue || year < minYear.Value)
                        {
                            minYear = year;
                        }
                        if (!maxYear.HasValue || year > maxYear.Value)
                        {
                            maxYear = year;
                            maxYearItem = item;
                        }
                    }
                    Value = maxYearItem;
                }
            }
        }

        /// <summary>
        /// ComputeItemList.
        /// </summary>
        public void ComputeItemList()
        {
            String theLEA = partyALegalEntityBIC.Value;
            String theLEB = partyBLegalEntityBIC.Value;
            String theDerivative = this.DocumentTypeInstance._ProductTypeSelecting_.ProductType.MarkitwireName;
            // Three cases decide the source. Trades handled by a trade-set updater or in a
            // read-only state use only the local dataset. Complete inputs may go to the server.
            // Anything incomplete falls back to the local dataset.
            if (this.DocumentTypeInstance.TradeSetUpdater != null || TradeStates.ComputeIsReadOnlyFromTradeState(this.DocumentTypeInstance.CurrentTradeState))
            {
                this.ComputeItemList_Default();
            }
            else if (!string.IsNullOrWhiteSpace(theLEA) && !string.IsNullOrWhiteSpace(theLEB) && !string.IsNullOrWhiteSpace(theDerivative) && !string.IsNullOrWhiteSpace(this._MasterAgreementSelectingTail_.AreaCode.Value))
            {
                // The server is called only when party A, party B, product name or area code
                // differs from the last successful call. If nothing changed, the current item list
                // is left as it is.
                if (theLEA != previousLegalEntityBIC__A || theLEB != previousLegalEntityBIC__B || theDerivative != previousProductTypeName || this._MasterAgreementSelectingTail_.AreaCode.Value != previousAreaCode)
                {
                    try
                    {
                        log.Info("<<<<SC>>>> Agreement Combo Refresh : call to the server GetAndRefreshAgreementsFromMWAPI");
                        String derivativeCode = this.DocumentTypeInstance._ProductTypeSelecting_.ProductType.DerivativeCode;
                        String areaCode = this._MasterAgreementSelectingTail_.AreaCode.Value;
                        // The server response carries an error text and agreement names, and the
                        // call is given the local LegalEntityAgreement dataset as well. The
                        // lookups below read this.LegalEntityAgreementDataSet rather than the
                        // response.
                        GetAndRefreshAgreementsFromMWAPIResponse response =
                            GetAgreements.GetAndRefreshAgreementsFromMWAPI(this.DocumentTypeInstance.MwAccessServer, this.DocumentTypeInstance.ClientSession, theDerivative, partyALegalEntityBIC.PropertyInstance.Value, partyBLegalEntityBIC.PropertyInstance.Value, areaCode, this.LegalEntityAgreementDataSet);
                        System.Collections.Generic.List<string> tmpList1 = new System.Collections.Generic.List<string>();
                        System.Collections.Generic.List<string> tmpList2 = new System.Collections.Generic.List<string>();
                        // An error or an empty answer logs a warning and, outside loading, shows a
                        // message box. It replaces the list with local defaults only when the
                        // current list is empty, so an existing list survives a failed lookup.
                        if (!string.IsNullOrWhiteSpace(response.Error) || response.AgreementNames == null || response.AgreementNames.Count == 0)
                        {
                            if (!string.IsNullOrWhiteSpace(response.Error))
                                log.Warn("combo MasterAgreement.Refresh().GetAndRefreshAgreementsFromMWAPI : " + response.Error);
                            else
                                log.Warn("combo MasterAgreement.Refresh().GetAndRefreshAgreementsFromMWAPI : no Agreements found");

                            if (!this.DocumentTypeInstance.IsTheTradeLoadingOrUnloading)
                            {
                                MessageBox.Show(this.DocumentTypeInstance.MainForm, GetAgreements.GenerateNoAgreementErrorMessage_Full(theDerivative, areaCode, partyALegalEntityBIC.PropertyInstance.Value, partyBLegalEntityBIC.PropertyInstance.Value), "No agreement found between the two parties", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            if (GetItemList() == null || GetItemList().Length == 0)
                            {
                                this.ComputeItemList_Default();
                            }
                        }
                        else if (response.AgreementNames != null && response.AgreementNames.Count > 0)
                        {
                            // Each returned code is kept only if its agreement/derivative/area row
                            // has a document type whose underlying type matches the product's.
                            // When no product-type section exists, every code is kept. Versions
                            // are collected alongside, so both arrays stay index-aligned for
                            // SetItemList.
                            foreach (string masterAgreementCode in response.AgreementNames)
                            {
                                MasterAgreement_Derivative_AreaRow theMasterAgreement_Derivative_Area =
                                    this.LegalEntityAgreementDataSet.MasterAgreement_Derivative_Area.FindByMasterAgreementCodeDerivativeCodeAreaCode(masterAgreementCode, derivativeCode, areaCode);
                                if (this.DocumentTypeInstance?._ProductTypeSelecting_ == null || (from d in theMasterAgreement_Derivative_Area.GetDocumentTypeRows()
                                                                                                  where d.UnderlyingTypeCode == this.DocumentTypeInstance?._ProductTypeSelecting_.ProductTypeUnderlyingTypeCode
                                                                                                  select d).Count() > 0)
                                {
                                    tmpList1.Add(masterAgreementCode);
                                    tmpList2.Add(theMasterAgreement_Derivative_Area.MasterAgreementVersion);
                                }
                            }
                            this.SetItemList(tmpList1.ToArray(), tmpList2.ToArray());
                        }
                        // The cache is updated after both the success and the no-agreement paths,
                        // so the same inputs will not trigger another call or another message box.
                        previousLegalEntityBIC__A = theLEA;
                        previousLegalEntityBIC__B = theLEB;
                        previousProductTypeName = theDerivative;
                        previousAreaCode = areaCode;
                    }
                    catch (Exception e)
                    {
                        log.Warn(e.ToString());
                        if (this._MasterAgreementSelectingTail_.TheLEA_LEB_Derivative_Area != null)
                        {
                            System.Collections.Generic.List<string> tmpList1 = new System.Collections.Generic.List<string>();
                            System.Collections.Generic.List<string> tmpList2 = new System.Collections.Generic.List<string>();
                            foreach (SignedAgreement_AreaRow theLeaSigndAgreement in this._MasterAgreementSelectingTail_.TheLEA_LEB_Derivative_Area.GetSignedAgreement_AreaRows())
                            {
                                tmpList1.Add(theLeaSigndAgreement.MasterAgreementCode);
                                tmpList2.Add(theLeaSigndAgreement.MasterAgreementVersion);
                            }
                            this.SetItemList(tmpList1.ToArray(), tmpList2.ToArray());
                        }
                    }
                }
            }
            else
            {
                this.ComputeItemList_Default();
            }
        }
        /// <summary>
        /// Builds the list only from the local dataset: every master agreement registered for the
        /// product's derivative code in the current area that passes the same underlying-type
        /// filter.
        /// </summary>
        public void ComputeItemList_Default()
        {
            System.Collections.Generic.List<string> tmpList1 = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> tmpList2 = new System.Collections.Generic.List<string>();
            String derivativeCode = this.DocumentTypeInstance._ProductTypeSelecting_.ProductType.DerivativeCode;
            String areaCode = this._MasterAgreementSelectingTail_.AreaCode.Value;
            // An empty area code yields an empty item list rather than an error.
            if (!string.IsNullOrEmpty(areaCode))
            {
                Derivative_AreaRow derivative_Area = this.DocumentTypeInstance.LegalEntityAgreementDataSet.Derivative_Area.FindByDerivativeCodeAreaCode(derivativeCode, areaCode);
                // A derivative/area pair missing from the dataset is reported as an exception
                // instead of producing an empty list.
                if (derivative_Area is null) throw new ApplicationException($"No ISDA found for {derivativeCode} in {areaCode}");
                foreach (MasterAgreement_Derivative_AreaRow theMasterAgreement_Derivative_Area in derivative_Area.GetMasterAgreement_Derivative_AreaRows())
                {
                    if (this.DocumentTypeInstance?._ProductTypeSelecting_ == null || (from d in theMasterAgreement_Derivative_Area.GetDocumentTypeRows()
                                                                                      where d.UnderlyingTypeCode == this.DocumentTypeInstance?._ProductTypeSelecting_.ProductTypeUnderlyingTypeCode
                                                                                      select d).Count() > 0)
                    {
                        tmpList1.Add(theMasterAgreement_Derivative_Area.MasterAgreementCode);
                        tmpList2.Add(theMasterAgreement_Derivative_Area.MasterAgreementVersion);
                    }
                }
            }
            this.SetItemList(tmpList1.ToArray(), tmpList2.ToArray());
        }

        /// <summary>
        /// Returns false when the owner has no party/derivative/area row, and true only when that
        /// row exists but has no signed-agreement rows.
        /// </summary>
        public bool IsNeededToLoadDataFromMW()
        {
            if (this._MasterAgreementSelectingTail_.TheLEA_LEB_Derivative_Area == null)
            {
                return false;
            }
            return this._MasterAgreementSelectingTail_.TheLEA_LEB_Derivative_Area.GetSignedAgreement_AreaRows().Length == 0;
        }

        /// <summary>
        /// Handles a value picked in the combo. The owner first resolves the selected agreement,
        /// and only then are its signed date and document type code copied, so the order of these
        /// lines matters.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            this.isComputed = true;
            _MasterAgreementSelectingTail_ masterAgreementSelectingTail = this._MasterAgreementSelectingTail_;
            masterAgreementSelectingTail.TheSelected________Area_Set();
            masterAgreementSelectingTail.AgreementSignedOn.Value = masterAgreementSelectingTail.TheSelectedSignedAgreementDate;
            masterAgreementSelectingTail.DocumentTypeCode.Value = masterAgreementSelectingTail.TheSelectedDocumentTypeCode;
            if (!this.DocumentTypeInstance.BelongsToTradeSet())
            {
                // Only for trades outside a trade set whose document has the _AM_ branch, the
                // settlement type is derived. It becomes "Cash" only when _2004_ or _2009_ is
                // present and the currency is "CAD". For example, _2004_ present with currency
                // "USD" gives "Physical", because && binds tighter than ||.
                if (this.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._AM_ != null)
                {
                    if (this.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._AM_?._2004_ == null && this.DocumentTypeInstance?.__?._EQ_?._OP_?._SH_?._AM_?._2009_ == null
                        || this.DocumentTypeInstance?._MasterAgreementSelecting_?._EQ_?.CurrencyCode?.PropertyInstance?.Value != "CAD")
                    {
                        this.DocumentTypeInstance.__._EQ_._OP_.SettlementType.Value = "Physical";
                    }
                    else
                    {
                        this.DocumentTypeInstance.__._EQ_._OP_.SettlementType.Value = "Cash";
                    }
                }
            }
        }

        /// <summary>
        /// The XML-loading path rebuilds the combination and the list before resolving the
        /// selection, and updates only the signed date. The document type code and settlement type
        /// are left as loaded.
        /// </summary>
        public override void ValueChanged_WhileLoadingFromXml()
        {
            _MasterAgreementSelectingTail_ masterAgreementSelectingTail = this._MasterAgreementSelectingTail_;
            masterAgreementSelectingTail.TheLEA_LEB_Derivative_Area_Set();
            this.ComputeItemList();
            masterAgreementSelectingTail.TheSelected________Area_Set();
            masterAgreementSelectingTail.AgreementSignedOn.Value = masterAgreementSelectingTail.TheSelectedSignedAgreementDate;
        }
    }
}
