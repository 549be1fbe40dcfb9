/*
 * Supplies a fixed list of document type codes; each new instance builds its own array.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    public class DocumentTypeList
    {
        public string[] Codes;

        public DocumentTypeList()
        {
            // The array is created in the constructor, so changing Codes on one instance does not
            // affect other instances.
            Codes = new string[] {"EQ_OP_IN_EU_2004","EQ_OP_SH_EU_2004","EQ_OP_IN_EU_2007","EQ_OP_SH_EU_2007","EQ_VS_IN_EU_2005","EQ_VS_SH_EU_2005","EQ_VS_IN_EU_2007","EQ_VS_SH_EU_2007","EQ_SW_IN_EU_2007","EQ_SW_SH_EU_2007","EQ_SW_IN_EU_2009","EQ_SW_SH_EU_2009","EQ_OP_IN_AM_2004","EQ_OP_SH_AM_2004","EQ_OP_IN_AM_2008","EQ_OP_SH_AM_2008","EQ_OP_IN_AM_2009","EQ_OP_SH_AM_2009","EQ_VS_IN_AM_2004","EQ_VS_SH_AM_2004","EQ_VS_IN_AM_2007","EQ_VS_SH_AM_2007","EQ_SW_IN_AM_2004","EQ_SW_SH_AM_2004","EQ_SW_IN_AM_2009","EQ_SW_SH_AM_2009","EQ_DS_IN_AM","EQ_DS_SH_AM","EQ_OP_IN_JP_2005","EQ_OP_SH_JP_2005","EQ_OP_IN_JP_2008","EQ_OP_SH_JP_2008","EQ_VS_IN_JP_2006","EQ_VS_SH_JP_2006","EQ_SW_IN_JP_2009","EQ_SW_SH_JP_2009","EQ_DS_IN_JP_2008","EQ_DS_SH_JP_2008","EQ_DS_IN_JP_2008Rev1","EQ_DS_SH_JP_2008Rev1","EQ_OP_IN_AEJ_2005","EQ_OP_SH_AEJ_2005","EQ_OP_IN_AEJ_2008","EQ_OP_SH_AEJ_2008","EQ_VS_IN_AEJ_2007","EQ_VS_SH_AEJ_2007","EQ_SW_IN_AEJ_2005","EQ_SW_SH_AEJ_2005","EQ_SW_IN_AEJ_2008","EQ_SW_SH_AEJ_2008","EQ_OP_IN_EMEA_2010","EQ_OP_SH_EMEA_2010"};
        }
    }
}
