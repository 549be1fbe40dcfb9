using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken:   _VS
    // MultiInheritedBy:   "__EQ_EU"
    // Conformance:        Inheriting
    // Extendibility:      A child type definition can be added: "__EQ_VS", "__EQ_IN_EU"
    // Child:              Exists: "__EQ_VS_IN_EU"
    //

    public class __EQ_EU_VS: MultiInheritingModeDocumentTypeExtension
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_EU                              __EQ_EU;        
        /// <summary>
        /// Both parents get a back-link to this type, so they must be constructed before it.
        /// </summary>
        public __EQ_VS                              __EQ_VS;        

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_EU                        _SH;     // can be null
        /// <summary>
        /// Null until the VS_IN_EU type definition registers itself here.
        /// </summary>
        public __EQ_VS_IN_EU                        _IN; // can be null

        /// <summary>
        /// The EU parent is identified by the token VS and the VS parent by EU.
        /// </summary>
        public __EQ_EU_VS( RuleSet dataStorage )
                            : base(dataStorage, "EQ_EU_VS", new MultiInheritedDocumentTypeExtensionIdentification[] {new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_EU, "VS"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS, "EU")})
        {
            __EQ_EU                         = dataStorage.__EQ_EU;
            __EQ_EU._VS                     = this;

            __EQ_VS                         = dataStorage.__EQ_VS;
            __EQ_VS._EU                     = this;
        }
    }
}
