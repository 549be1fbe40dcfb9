using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken:   _VS
    // MultiInheritedBy:   "__EQ_AM"
    // Conformance:        Inheriting
    // Extendibility:      A child type definition can be added: "__EQ_VS", "__EQ_IN_AM"
    // Child:              Exists: "__EQ_VS_IN_AM"
    //

    public class __EQ_AM_VS: MultiInheritingModeDocumentTypeExtension
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_AM                              __EQ_AM;        
        /// <summary>
        /// Both parents get a back-link to this type, so they must be constructed before it.
        /// </summary>
        public __EQ_VS                              __EQ_VS;        

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_AM                        _SH;     // can be null
        /// <summary>
        /// Null until the VS_IN_AM type definition registers itself here.
        /// </summary>
        public __EQ_VS_IN_AM                        _IN; // can be null

        /// <summary>
        /// The AM parent is identified by the token VS and the VS parent by AM.
        /// </summary>
        public __EQ_AM_VS( RuleSet dataStorage )
                            : base(dataStorage, "EQ_AM_VS", new MultiInheritedDocumentTypeExtensionIdentification[] {new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_AM, "VS"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS, "AM")})
        {
            __EQ_AM                         = dataStorage.__EQ_AM;
            __EQ_AM._VS                     = this;

            __EQ_VS                         = dataStorage.__EQ_VS;
            __EQ_VS._AM                     = this;
        }
    }
}
