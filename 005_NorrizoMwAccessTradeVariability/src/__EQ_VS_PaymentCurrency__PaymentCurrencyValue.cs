using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
	//Class generated
	//on 2025/02/25 10:37:45
	//For the extension __EQ_VS_PaymentCurrency of instantiable element ``
	public class __EQ_VS_PaymentCurrency__PaymentCurrencyValue : TypedPropertyInstance_ItemList_Variable_WithoutDisplayedItems
	{
		//Typed reference to the instance holding this property
		public __EQ_VS_PaymentCurrency_ __EQ_VS_PaymentCurrency_;
	
		//Constructor
		public __EQ_VS_PaymentCurrency__PaymentCurrencyValue(__EQ_VS_PaymentCurrency_ __eq_vs_paymentCurrency_)
			:base(__eq_vs_paymentCurrency_,__eq_vs_paymentCurrency_.TypedExtension.PaymentCurrencyValue)
		{
			// The owning instance is stored so that the value and item list can reach the swap and
			// the document.
			__EQ_VS_PaymentCurrency_ = __eq_vs_paymentCurrency_;
		}
	
		//Value cleaning
		public override void Delete()
		{
			// The owner link is cleared before base cleanup. After this, InitializeValue and
			// InitializeItemList can no longer be called.
			__EQ_VS_PaymentCurrency_ = null;
			base.Delete();
		}
		
		//Console link
	    public override void InitializeValue()
	    {
			// The default payment currency is the underlying's currency code taken from the swap.
			Value = __EQ_VS_PaymentCurrency_.__EQ_VS_.UnderlyingCurrencyCode;
		}
		
		//Console link - Console exist, so an input information is needed
		public override void InitializeItemList()
	    {
			// USD and EUR are always offered, in that order, and the underlying exchange currency
			// is appended after them.
			List<string> currencyCodeList = new List<string>();
			currencyCodeList.Add("USD");
			currencyCodeList.Add("EUR");  
            // Read from the exchange row of the underlying selected under the master agreement.
            var currencyCode = __EQ_VS_PaymentCurrency_.DocumentTypeInstance._ProductTypeSelecting_._MasterAgreementSelecting_._EQ_.Underlying.ExchangeRow.CurrencyCode;
            // Avoids a duplicate entry. For "GBP" the list is USD, EUR, GBP; for "EUR" it stays
            // USD, EUR.
            if (!currencyCodeList.Contains(currencyCode))
            {
                currencyCodeList.Add(currencyCode);
            }
			
			// The list is handed over as an array, so later changes to the local list have no
			// effect on it.
			SetItemList(currencyCodeList.ToArray());
	    }
	}
}
