/*
 * Defines the extension joined from __EQ_DS under code SH and __EQ_SH under code DS, and stores
 * itself in each parent's back-reference. It adds a GUI number-of-shares integer, laid out
 * relative to EndOn and not propagated to trade set legs. It also subscribes to the Underlyer
 * shared info for equity underlyers and to the open-units shared info under code SH.
 */
namespace Norrizo.MwAccess.TradeVariability
{
    using DevExpress.Utils;

    public class __EQ_DS_SH : MultiInheritingModeDocumentTypeExtension
    {
        public __EQ_DS __EQ_DS;
        public __EQ_SH __EQ_SH;

        public Property_TextEdit_Integer NumberOfShares_GuiOnly;
        
        public SharedInfoExtensionSubscribing __subscribing__Underlyer;
        public SharedInfoExtensionSubscribing __subscribing__EQ_DS_OpenUnits;

        public __EQ_DS_SH_EU _EU;
        public __EQ_DS_SH_JP _JP;

        /// <summary>
        /// Both __EQ_DS and __EQ_SH must already exist on the rule set. This object must exist
        /// before __EQ_DS_SH_EU, whose constructor reads __subscribing__Underlyer.
        /// </summary>
        public __EQ_DS_SH(RuleSet dataStorage) : base
        (
            dataStorage,
            "EQ_DS_SH",
            new MultiInheritedDocumentTypeExtensionIdentification[]
            {
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_DS, "SH"),
                new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH, "DS")
            }
        )
        {
            __EQ_DS = dataStorage.__EQ_DS;
            __EQ_DS._SH = this;
            __EQ_SH = dataStorage.__EQ_SH;
            __EQ_SH._DS = this;
            NumberOfShares_GuiOnly = new Property_TextEdit_Integer(this, "NumberOfShares_GuiOnly", "Number of Shares", null, new PropertyControlLayout_RelativeToUp(__EQ_DS.EndOn), IsValuePropagatedToTradeSetLegs.False);
            __subscribing__Underlyer = new SharedInfoExtensionSubscribing(this, RuleSet._Underlyer, Code, new SharedInfoExtensionSubscribingComplement(new string[]{"equity"}, null, null, __EQ_DS.dividendLeg, __EQ_DS.LEReceivingVariableUpcomingDividends, null));
            __subscribing__EQ_DS_OpenUnits = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_DS_OpenUnits, "SH", null);
        }
    }
}
