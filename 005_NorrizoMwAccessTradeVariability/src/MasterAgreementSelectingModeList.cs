/*
 * Provides a fixed array of two mode codes, created anew by each constructor call.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class MasterAgreementSelectingModeList
    {
        public string[] Codes;

        public MasterAgreementSelectingModeList()
        {
            Codes = new string[] {

                "EQ_OP_SH",
                "EQ_OP_IN"
            };
        }
    }
}
