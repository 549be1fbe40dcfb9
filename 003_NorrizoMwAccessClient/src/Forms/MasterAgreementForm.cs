/*
 * Looks up master agreements on demand. Init must run first: it keeps the service and session and
 * fills the pickers from the trader activity data, with the broker's BIC first and preselected as
 * party A. Search checks that a product and both parties are chosen, then calls GetAgreements on
 * the thread pool with the button disabled. It writes the answer, the error or an exception
 * message into the read-only memo, which Result returns.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// The master agreements between two legal entities for a product and an area, as the
    /// platform knows them (GetAgreements); the broker's own legal entity is party A by default.
    /// </summary>
    public class MasterAgreementForm : XtraForm
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MasterAgreementForm));

        private IMwAccessService mwAccessServer;
        private ClientSession clientSession;
        private ComboBoxEdit comboBoxEdit_ProductType;
        private ComboBoxEdit comboBoxEdit_LegalEntityA;
        private ComboBoxEdit comboBoxEdit_LegalEntityB;
        private TextEdit textEdit_AreaCode;
        private SimpleButton simpleButton_Search;
        private MemoEdit memoEdit_Agreements;

        public MasterAgreementForm()
        {
            DialogLayout.Dialog(this, "MasterAgreementForm", "Master agreements", 520, 360);
            DialogLayout.Label(this, "labelControl_ProductType", "Product type:", 12, 15);
            comboBoxEdit_ProductType = DialogLayout.Editor(this, new ComboBoxEdit(), "comboBoxEdit_ProductType", 130, 12, 370);
            DialogLayout.Label(this, "labelControl_LegalEntityA", "Legal entity A:", 12, 45);
            comboBoxEdit_LegalEntityA = DialogLayout.Editor(this, new ComboBoxEdit(), "comboBoxEdit_LegalEntityA", 130, 42, 370);
            DialogLayout.Label(this, "labelControl_LegalEntityB", "Legal entity B:", 12, 75);
            comboBoxEdit_LegalEntityB = DialogLayout.Editor(this, new ComboBoxEdit(), "comboBoxEdit_LegalEntityB", 130, 72, 370);
            DialogLayout.Label(this, "labelControl_AreaCode", "Area:", 12, 105);
            textEdit_AreaCode = DialogLayout.Editor(this, new TextEdit(), "textEdit_AreaCode", 130, 102, 100);
            simpleButton_Search = DialogLayout.Button(this, "simpleButton_Search", "Search", 410, 100);
            simpleButton_Search.Click += async (s, e) => await Search();
            memoEdit_Agreements = DialogLayout.Memo(this, "memoEdit_Agreements", 12, 134, 496, 214, true);
            // Enter runs a search; no CancelButton is set, so Esc does not close the form.
            AcceptButton = simpleButton_Search;
        }

        public void Init(IMwAccessService mwAccessServer, ClientSession clientSession, TraderActivity_EQ traderActivity_EQ, string bic)
        {
            this.mwAccessServer = mwAccessServer;
            this.clientSession = clientSession;
            // Names are boxed to object because the item list takes objects, then sorted.
            comboBoxEdit_ProductType.Properties.Items.AddRange(traderActivity_EQ.ProductType.Select(p => (object)p.Name).OrderBy(c => c).ToArray());
            object[] legalEntityBics = traderActivity_EQ.LegalEntity.Select(l => (object)l.BIC).OrderBy(b => b).ToArray();
            // The broker's BIC is added ahead of the sorted entries, so it heads list A even when
            // it also sorts among them. Party B starts unselected.
            comboBoxEdit_LegalEntityA.Properties.Items.Add(bic);
            comboBoxEdit_LegalEntityA.Properties.Items.AddRange(legalEntityBics);
            comboBoxEdit_LegalEntityB.Properties.Items.AddRange(legalEntityBics);
            comboBoxEdit_LegalEntityA.EditValue = bic;
        }

        public string Result
        {
            get { return memoEdit_Agreements.Text; }
        }

        public async Task Search()
        {
            // EditValue as string gives null when nothing is chosen, which the check below treats
            // like an empty choice.
            string productType = comboBoxEdit_ProductType.EditValue as string;
            string legalEntityA = comboBoxEdit_LegalEntityA.EditValue as string;
            string legalEntityB = comboBoxEdit_LegalEntityB.EditValue as string;
            // The area is not checked and goes to the server as typed, possibly empty.
            string areaCode = textEdit_AreaCode.Text;
            if (string.IsNullOrEmpty(productType) || string.IsNullOrEmpty(legalEntityA) || string.IsNullOrEmpty(legalEntityB))
            {
                XtraMessageBox.Show(this, "Choose a product type and both legal entities.", "Master agreements", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Disabled during the call so Enter or a click cannot start a second search; finally
            // re-enables it.
            simpleButton_Search.Enabled = false;
            try
            {
                GetAgreementsResponse response = await Task.Run(() => mwAccessServer.GetAgreements(clientSession, productType, legalEntityA, legalEntityB, areaCode));
                // An error in the response wins over any names, and a null or empty name list
                // gives the no-agreement message. Otherwise the memo shows one name per line, so
                // two names give two lines, plus a note when the server added new agreements to
                // the reference data.
                if (response.Error != null)
                    memoEdit_Agreements.Text = "Error: " + response.Error;
                else if (response.AgreementNames == null || response.AgreementNames.Count == 0)
                    memoEdit_Agreements.Text = "No agreement between " + legalEntityA + " and " + legalEntityB + ".";
                else
                    memoEdit_Agreements.Text = string.Join(Environment.NewLine, response.AgreementNames)
                        + (response.NewAgreementsAddedToReferentialData ? Environment.NewLine + "(new agreements added to the reference data)" : "");
            }
            catch (Exception exception)
            {
                // Failures of the call itself, unlike an Error in the response, are logged as well
                // as shown.
                log.Error(exception);
                memoEdit_Agreements.Text = exception.Message;
            }
            finally
            {
                simpleButton_Search.Enabled = true;
            }
        }
    }
}
