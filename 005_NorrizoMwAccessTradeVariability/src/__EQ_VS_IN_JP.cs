/*
 * Rule-set-level extension combining __EQ_VS_IN, __EQ_IN_JP and __EQ_JP_VS. Each parent is
 * registered with the one token its name lacks ("JP", "VS" and "IN" respectively) and gets a slot
 * pointing back to this extension.
 */
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken:   _JP
    // MultiInheritedBy:   "__EQ_VS_IN"
    // Conformance:        Inheriting
    // Extendibility:      A child type definition can be added 
    //

    public class __EQ_VS_IN_JP: MultiInheritingModeDocumentTypeExtension
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_VS_IN                           __EQ_VS_IN;
        public __EQ_IN_JP                           __EQ_IN_JP;
        public __EQ_JP_VS                           __EQ_JP_VS;

        public __EQ_VS_IN_JP_2006                   _2006; // can be null

        /// <summary>
        /// ruleSet must already hold all three parents, because both the base call and the body
        /// read them.
        /// </summary>
        public __EQ_VS_IN_JP( RuleSet ruleSet )
                                : base(ruleSet, "EQ_VS_IN_JP", new MultiInheritedDocumentTypeExtensionIdentification[] {new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_VS_IN, "JP"), new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_IN_JP, "VS"), new MultiInheritedDocumentTypeExtensionIdentification(ruleSet.__EQ_JP_VS, "IN")})
        {
            __EQ_VS_IN                          = ruleSet.__EQ_VS_IN;
            __EQ_VS_IN._JP                      = this;

            __EQ_IN_JP                          = ruleSet.__EQ_IN_JP;
            __EQ_IN_JP._VS                      = this;

            __EQ_JP_VS                          = ruleSet.__EQ_JP_VS;
            // This sets the _IN field that __EQ_JP_VS declares as possibly null.
            __EQ_JP_VS._IN                      = this;
        } 
    }
}
