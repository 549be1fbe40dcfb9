/*
 * Rule-set-level extension combining __EQ_VS_IN, __EQ_IN_AEJ and __EQ_AEJ_VS. The constructor
 * registers it under each of the three parents with the one token that parent's name lacks; for
 * __EQ_AEJ_VS that token is "IN". It then writes itself into a slot on each parent so any of them
 * can reach it.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken:   _AEJ
    // MultiInheritedBy:   "__EQ_VS_IN"
    // Conformance:        Inheriting
    // Extendibility:      A child type definition can be added 
    //

    public class __EQ_VS_IN_AEJ: MultiInheritingModeDocumentTypeExtension
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_VS_IN                           __EQ_VS_IN;
        public __EQ_IN_AEJ                          __EQ_IN_AEJ;
        public __EQ_AEJ_VS                          __EQ_AEJ_VS;

        public __EQ_VS_IN_AEJ_2007                  _2007; // can be null

        /// <summary>
        /// All three parents are read from ruleSet, so each must be built before this extension.
        /// </summary>
        public __EQ_VS_IN_AEJ( RuleSet ruleSet )
                                : base(ruleSet, "EQ_VS_IN_AEJ", new MultiInheritedDocumentTypeExtensionIdentification[] {new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_VS_IN, "AEJ"), new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_AEJ, "VS"), new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_AEJ_VS, "IN")})
        {
            __EQ_VS_IN                          = ruleSet.__EQ_VS_IN;
            __EQ_VS_IN._AEJ                     = this;

            __EQ_IN_AEJ                         = ruleSet.__EQ_IN_AEJ;
            __EQ_IN_AEJ._VS                     = this;

            __EQ_AEJ_VS                         = ruleSet.__EQ_AEJ_VS;
            // This fills the _IN field that __EQ_AEJ_VS declares as possibly null.
            __EQ_AEJ_VS._IN                     = this;
        } 
    }
}
