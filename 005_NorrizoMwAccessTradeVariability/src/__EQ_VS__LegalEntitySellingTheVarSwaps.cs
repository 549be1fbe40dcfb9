/*
 * String property for the selling legal entity BIC that keeps LegalEntityNameSellingTheVarSwaps in
 * step with it. XML and GUI input are first passed by ref to _ProductTypeSelecting_ for
 * processing. After a value change from either source, the name is looked up by BIC in the
 * LegalEntity table.
 */
using log4net;

namespace Norrizo.MwAccess.TradeVariability
{
    // PSP 4 ---------------------------------------------------------------------------------
    public class __EQ_VS__LegalEntitySellingTheVarSwaps : TypedPropertyInstance_String
    {
        public __EQ_VS_ __EQ_VS_;

        #region Constructor
        public __EQ_VS__LegalEntitySellingTheVarSwaps(__EQ_VS_ __eq_op_) : base(__eq_op_, __eq_op_.TypedExtension.LegalEntitySellingTheVarSwaps)
        {
            __EQ_VS_ = __eq_op_;
        }
        #endregion
        #region Deleting
        public override void Delete()
        {
            // For each property which corresponds to a framework control, unregister the events you registered for it in the constructor.
            __EQ_VS_ = null; // Set to null any member which need to be set to null.
            base.Delete();
        }
        #endregion
        #region ValueChanged
        public override void ProcessXmlValue(ref string valueReadFromTheXML)
        {
            DocumentTypeInstance._ProductTypeSelecting_.ProcessXmlValueCorrespondingToLegalEntity(ref valueReadFromTheXML);
        }
        public override void ProcessGuiValue(ref string valueReadFromTheGUI)
        {
            DocumentTypeInstance._ProductTypeSelecting_.ProcessGuiValueCorrespondingToLegalEntity(ref valueReadFromTheGUI);
        }
        public override void ValueChanged_WhileLoadingFromXml()
        {
            fillLegalEntityNameFromBIC();
        }
        /// <summary>
        /// Same rules as the buying side: an empty BIC sets the name to null, a BIC found in the
        /// table sets the row's Name if it differs, and an unknown BIC leaves the name unchanged.
        /// </summary>
        private void fillLegalEntityNameFromBIC()
        {
            string eligibleCounterpartyBICValue = Value;

            if (eligibleCounterpartyBICValue != "")
            {
                Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ.LegalEntityRow legalEntityRow = TraderActivity_EQDataSet.LegalEntity.FindByBIC(eligibleCounterpartyBICValue);
                if (legalEntityRow != null)
                {
                    if (__EQ_VS_.LegalEntityNameSellingTheVarSwaps.Value != legalEntityRow.Name)
                    {
                        __EQ_VS_.LegalEntityNameSellingTheVarSwaps.Value = legalEntityRow.Name;
                    }
                }
            }
            else
            {
                if (__EQ_VS_.LegalEntityNameSellingTheVarSwaps.Value != null)
                {
                    __EQ_VS_.LegalEntityNameSellingTheVarSwaps.Value = null;
                }
            }
        }
        /// <summary>
        /// Unlike the buying side, a GUI change here only refreshes the name. It does not touch the
        /// opposite BIC or the trade direction diagram.
        /// </summary>
        public override void ValueChanged_OccuringInTheGui()
        {
            fillLegalEntityNameFromBIC();
        }
        #endregion 
        #region Specific
        #endregion
    }
}
