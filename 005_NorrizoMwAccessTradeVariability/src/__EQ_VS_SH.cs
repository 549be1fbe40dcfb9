/*
 * Rule-set-level extension combining __EQ_VS and __EQ_SH, registered under each with the other's
 * token. It defines the GUI-only level type selector and subscribes the extension to the rule
 * set's shared underlyer information. Per-trade values are held by __EQ_VS_SH_, whose child slots
 * mirror the possibly-null ones here.
 */
using System;
using System.Windows.Forms;
using Norrizo.MwAccess.MwAccessCommon;


namespace Norrizo.MwAccess.TradeVariability
{
    //
    // InheritanceToken:   _SH
    // MultiInheritedBy:   "__EQ_VS"
    // Conformance:        Inheriting
    // Extendibility:      A child type definition can be added: "__EQ_SH", "__EQ_IN_SH"
    // Child:              Standard: "__EQ"
    //

    public class __EQ_VS_SH: MultiInheritingModeDocumentTypeExtension
    {
        //
        // MultiInheriting direct parents are:
        //
        public __EQ_VS                              __EQ_VS;        
        public __EQ_SH                              __EQ_SH;        

        public Property_ComboBox_WithDisplayedItems_Constant LevelType_GuiOnly;
        public SharedInfoExtensionSubscribing       __subscribing__Underlyer;

        //
        // InheritingChildren
        //
        public __EQ_VS_SH_AEJ                       _AEJ;            // can be null
        public __EQ_VS_SH_AM                        _AM;            // can be null
        public __EQ_VS_SH_EU                        _EU;            // can be null
        public __EQ_VS_SH_JP                        _JP;       // can be null
        public __EQ_VS_SH_LevelType                 _LevelType;     // can be null

        /// <summary>
        /// dataStorage.__EQ_VS and dataStorage.__EQ_SH must already be built, because the base call
        /// reads both.
        /// </summary>
        public __EQ_VS_SH( RuleSet dataStorage )
                            : base(dataStorage, "EQ_VS_SH", new MultiInheritedDocumentTypeExtensionIdentification[] {new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS, "SH"), new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_SH, "VS")})
        {
            __EQ_VS                         = dataStorage.__EQ_VS;
            __EQ_VS._SH                     = this;
            
            __EQ_SH                         = dataStorage.__EQ_SH;
            __EQ_SH._VS                     = this;

            // The codes "ClosingLevel" and "InitialLevel" are shown as "Closing Level" and
            // "Initial Level", with "ClosingLevel" as the default, and no XML adapter is passed.
            // These codes must match the cases in __EQ_VS_SH__LevelType_GuiOnly, which throws
            // NotSupportedException for any other value. The control is placed relative to the
            // __EQ_VS valuation date, so __EQ_VS must be assigned first.
            LevelType_GuiOnly               = new Property_ComboBox_WithDisplayedItems_Constant( this, "LevelType_GuiOnly", "Level Type", null, new PropertyControlLayout_RelativeToUp(__EQ_VS._ValuationDate_GuiOnly.Date_GuiOnly), new string[] {"ClosingLevel", "InitialLevel"}, new string[] {"Closing Level", "Initial Level"}, "ClosingLevel", IsValuePropagatedToTradeSetLegs.False);
            // Subscribes to RuleSet._Underlyer under this extension's Code. The complement passed
            // is "equity" together with the __EQ_VS varianceLeg and ReceiverPartyReference
            // properties.
            __subscribing__Underlyer        = new SharedInfoExtensionSubscribing( this, RuleSet._Underlyer, Code, new SharedInfoExtensionSubscribingComplement( new string[] {"equity"}, null, null, (IPropertyIdentifying) RuleSet.__EQ_VS.varianceLeg, RuleSet.__EQ_VS.ReceiverPartyReference, null));
        }
    }
}
