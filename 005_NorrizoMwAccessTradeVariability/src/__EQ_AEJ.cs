/*
 * Registers the AEJ extension under the RuleSet's __EQ extension and stores itself in __EQ._AEJ so
 * the parent can reach it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_AEJ : MonoInheritingModeDocumentTypeExtension
    {
        public __EQ __EQ;
        public __EQ_AEJ_OP _OP;
        public __EQ_AEJ_VS _VS;
        public __EQ_AEJ_SW _SW;
        public __EQ_AEJ_VO _VO;
        public __EQ_SH_AEJ _SH;
        public __EQ_IN_AEJ _IN;

        public __EQ_AEJ(RuleSet dataStorage) :
            base(dataStorage, $"EQ_AEJ", dataStorage.__EQ, $"AEJ")
        {
            __EQ = dataStorage.__EQ; __EQ._AEJ = this;
        }
    }
}
