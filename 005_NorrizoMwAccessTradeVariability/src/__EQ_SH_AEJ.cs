/*
 * Joins the SH and AEJ extensions into one extension inheriting from both, registered as
 * __EQ_SH._AEJ and __EQ_AEJ._SH, with slots for the OP, VS, SW and VO combinations that register
 * into it.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class __EQ_SH_AEJ : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_SH __EQ_SH;
        public __EQ_AEJ __EQ_AEJ;
        public __EQ_OP_SH_AEJ _OP;
        public __EQ_VS_SH_AEJ _VS;
        public __EQ_SW_SH_AEJ _SW;
        public __EQ_VO_SH_AEJ _VO;
        public __EQ_SH_AEJ(RuleSet dataStorage) :
            base(dataStorage,
                $"EQ_SH_AEJ", new[]
                {
                    new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH, $"AEJ"),
                    new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AEJ, $"SH")
                })
        {
            // __EQ_SH and __EQ_AEJ must already exist on the RuleSet.
            __EQ_SH = dataStorage.__EQ_SH;
            __EQ_SH._AEJ = this;

            __EQ_AEJ = dataStorage.__EQ_AEJ;
            __EQ_AEJ._SH = this;
        }
    }
}
