using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken:   _VS
    // MultiInheritedBy:   "__EQ_JP"
    // Conformance:        Inheriting
    // Extendibility:      A child type definition can be added: "__EQ_VS", "__EQ_IN_JP"
    // Child:              Exists: "__EQ_VS_IN_JP"
    //

    public class __EQ_JP_VS: MultiInheritingModeDocumentTypeExtension
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_JP                              __EQ_JP;        
        /// <summary>
        /// Both parents get a back-link to this type, so they must be constructed before it.
        /// </summary>
        public __EQ_VS                              __EQ_VS;        

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_JP                        _SH;     // can be null
        /// <summary>
        /// Null until the VS_IN_JP type definition registers itself here in its own constructor.
        /// </summary>
        public __EQ_VS_IN_JP                        _IN; // can be null

        /// <summary>
        /// The JP parent is identified by the token VS and the VS parent by JP, so both spellings
        /// refer to this type.
        /// </summary>
        public __EQ_JP_VS( RuleSet dataStorage )
                            : base(dataStorage, "EQ_JP_VS", new MultiInheritedDocumentTypeExtensionIdentification[] {new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_JP, "VS"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS, "JP")})
        {
            __EQ_JP                         = dataStorage.__EQ_JP;
            __EQ_JP._VS                     = this;

            __EQ_VS                         = dataStorage.__EQ_VS;
            __EQ_VS._JP                     = this;
        }
    }
}
