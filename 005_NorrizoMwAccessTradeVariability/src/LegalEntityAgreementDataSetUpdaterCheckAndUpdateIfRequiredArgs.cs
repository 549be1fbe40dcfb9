/*
 * Event arguments that carry two bank values, a brokerage firm and a product type name as public
 * string fields, all filled by the constructor.
 */
using System;

namespace Norrizo.MwAccess.TradeVariability
{ 
	public class LegalEntityAgreementDataSetUpdaterCheckAndUpdateIfRequiredArgs : EventArgs
    {
		public string Bank1;
		public string Bank2;
		public string BrokerageFirm;
		public string ProductTypeName;

		public LegalEntityAgreementDataSetUpdaterCheckAndUpdateIfRequiredArgs(string bank1, string bank2, string brokerageFirm, string productTypeName)
		{
			Bank1 = bank1;
			Bank2 = bank2;
			BrokerageFirm = brokerageFirm;
			ProductTypeName = productTypeName;
		}
	}
}
