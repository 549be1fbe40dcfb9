using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Norrizo.MwAccess.DataSetFactory;
using Norrizo.MwAccess.MwAccessCommon;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// Error and agreement names are copied straight from the service reply; either may be null.
	/// </summary>
	public class GetAndRefreshAgreementsFromMWAPIResponse
    {
		public string Error;
		public List<string> AgreementNames;
    }

	/// <summary>
	/// Agreement lookup against the trade confirmation service, plus the user messages for when
	/// none is found.
	/// </summary>
	public static class GetAgreements
	{
		/// <summary>
		/// Enumerate agreements for a product, a product type, and two parties.
        /// Refresh LegalEntityAgreement DataSet of XtraDataset if required.
		/// </summary>
		public static GetAndRefreshAgreementsFromMWAPIResponse GetAndRefreshAgreementsFromMWAPI(
			IMwAccessService mwAccessServer,
			ClientSession clientSession,
			string productTypeName,
			string partyALegalEntityBIC,
			string partyBLegalEntityBIC,
			string areaCode,
			LegalEntityAgreement legalEntityAgreementDataSet)
		{
			var response = new GetAndRefreshAgreementsFromMWAPIResponse();

			//Pb: if a trade is taken with a species starting by Equity (ex: "Equity Option On Dj Europe Stox 600"
			//    then many properties (such as the agreement, the counterparty, the strike but not the months)
			//    show as invalid
			//Sol: enumerate agreements using a product type name starting with Equity ("Equity Option On Dj Europe Stox 600")
			//    because agreement are referenced using "Equity xxx" (ex: "Equity Option On Dj Europe Stox 600").
			//Rem: the distinction between Equity xxx and xxx is needed in certain rule sets that cover Fut and Equity Future
			var __productTypeName = productTypeName;
			// Adds the "Equity " prefix only when it is missing. For example "Option On X" becomes
			// "Equity Option On X", while "Equity Option On X" is kept as it is. A null product
			// type name throws here.
			if (productTypeName.StartsWith("Equity") == false) {
				__productTypeName = "Equity " + productTypeName;
			}

			var getAgreementsResponse = mwAccessServer.GetAgreements(
				clientSession,
				__productTypeName,
				partyALegalEntityBIC,
				partyBLegalEntityBIC,
				areaCode);

			response.Error = getAgreementsResponse.Error;
			response.AgreementNames = getAgreementsResponse.AgreementNames;

			// Local reference data is only touched when the service reports that it added
			// agreements and also sent a non-blank XML change set.
			if (getAgreementsResponse.NewAgreementsAddedToReferentialData)
			{
				if (string.IsNullOrWhiteSpace(getAgreementsResponse.LegalEntityAgreementDataSetChangesAsXml) == false)
				{
					var newAgreements = new LegalEntityAgreement();
					// The change set is partial, so its rows may point at parents that are absent
					// from it; constraints are turned off so the read does not throw.
					newAgreements.EnforceConstraints = false;

					using (var tr = new StringReader(getAgreementsResponse.LegalEntityAgreementDataSetChangesAsXml))
					{
						newAgreements.ReadXml(tr);
					}

					// Merges into the caller's dataset in place, and that dataset must not be
					// null. The same set is merged on every call that reports new agreements.
					legalEntityAgreementDataSet.Merge(newAgreements);
				}
			}
			return response;
		}

        /// <summary>
        /// Full message naming the product, area and both party BICs, followed by a blank line and
        /// advice.
        /// </summary>
        public static string GenerateNoAgreementErrorMessage_Full(string productTypeName, string areaCode, string partyALegalEntityBIC, string partyBLegalEntityBIC)
        {
            return "No agreement found for \"" + productTypeName + "\" in area \"" + areaCode + "\" between parties \"" + partyALegalEntityBIC + "\" and \"" + partyBLegalEntityBIC + "\"" + Environment.NewLine + Environment.NewLine +
                   "Please select another party BIC and/or check that your account have sufficient rights in Markitwire.";
        }

        public static string GenerateNoAgreementErrorMessage_Short()
        {
            return "No agreement found for this product between selected Parties (LegalEntityBIC), please check with Markitwire.";
        }
	}
}
