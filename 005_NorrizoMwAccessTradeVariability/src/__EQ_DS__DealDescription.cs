/*
 * Builds the deal-description text of an __EQ_DS_ instance from three parts: the open-units value,
 * the number of years and the fixed strike of the first dividend period. Each part falls back to a
 * placeholder word when its source is unset, and the result has the form "units [DS years] @
 * strike". Compute has to run again after any input changes; the basket-count and number-of-years
 * handlers call it.
 */
using System.Globalization;

namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_DS__DealDescription: TypedPropertyInstance_String
    {
        public __EQ_DS_ __EQ_DS_;

        public __EQ_DS__DealDescription( __EQ_DS_ __eq_op_)
            : base( __eq_op_, __eq_op_.TypedExtension.DealDescription)
        {
            __EQ_DS_ = __eq_op_;
        }

        public override void Delete()
        {
            __EQ_DS_ = null;
            base.Delete();
        }

        public void Compute()
        {         
            __EQ_DS_ __eq_ds_ = __EQ_DS_;

            // An empty open-units value is replaced by the word "Quantity".
            string productQuantityTypeName = __eq_ds_._Contributor__of__EQ_DS_OpenUnits_._OpenUnits_.XmlValue_WriteOnly.Value;
            if (productQuantityTypeName == "")
                productQuantityTypeName = "Quantity";

            string numberOfYears;
            // A years value of "" or "0" counts as unset and gives the placeholder "Years".
            if (__eq_ds_.NumberOfYears.Value != ""  &&  __eq_ds_.NumberOfYears.Value != "0")
                numberOfYears = __eq_ds_.NumberOfYears.Value;
            else
                numberOfYears = "Years";

            string fixedStrike;
            {
                // The strike is read only when years is set, from row 0 of the attached
                // dividend-period table: _EU_ is checked first, then _JP_._IN_. A DBNull strike,
                // or an unset years value, gives "1stFixedStrike".
                if (__eq_ds_.NumberOfYears.Value != "" && __eq_ds_.NumberOfYears.Value != "0")
                {
                    if (__eq_ds_._EU_ != null)
                    {
                        // The invariant-culture format uses grouping separators with at least two
                        // and at most six decimals, so 1234.5 gives "1,234.50" and 0.1234567 gives
                        // "0.123457".
                        if (__eq_ds_._EU_.DividendPeriods.ValueDataTable.Rows[0]["FixedStrike"] != System.DBNull.Value)
                            fixedStrike = ( (decimal)__eq_ds_._EU_.DividendPeriods.ValueDataTable.Rows[0]["FixedStrike"])
                                .ToString( "###,###,###,###,###,###,##0.00####", CultureInfo.InvariantCulture);
                        else
                            fixedStrike = "1stFixedStrike";
                    }
                    else if (__eq_ds_._JP_ != null && __eq_ds_._JP_._IN_ != null)
                    {
                        if (__eq_ds_._JP_._IN_.DividendPeriods.ValueDataTable.Rows[0]["FixedStrike"] != System.DBNull.Value)
                            fixedStrike = ((decimal)__eq_ds_._JP_._IN_.DividendPeriods.ValueDataTable.Rows[0]["FixedStrike"])
                                .ToString("###,###,###,###,###,###,##0.00####", CultureInfo.InvariantCulture);
                        else
                            fixedStrike = "1stFixedStrike";
                    }
                    else
                        throw new System.NotImplementedException();
                }
                else
                    fixedStrike = "1stFixedStrike";
            }

            // Example: units "Quantity", years "3" and strike 10 give "Quantity [DS 3] @ 10.00".
            string description = "";
            description += productQuantityTypeName + " [DS ";
            description += numberOfYears + "] @ ";
            description += fixedStrike;

            __eq_ds_.DealDescription.Value = description;        
        }
    }
}
