/*
 * Defines the trade-type extension that joins the __EQ_VS and __EQ_IN extensions of a RuleSet, and
 * declares its own properties. The constructor first links itself both ways to those two parents,
 * then builds three properties against their XML nodes and controls, and finally subscribes to the
 * shared Underlyer and __EQ_VS_VarianceCapSelecting info. FuturesPriceValuation and
 * IsExpiringLevel_XmlReadingOnly are read from and written to Swbml XML. LevelType_GuiOnly has no
 * XML adapter and picks one of three level codes.
 */
using System;
using System.Windows.Forms;
using Norrizo.MwAccess;
namespace Norrizo.MwAccess.TradeVariability
{
/// <summary>
/// Inherits from two parents at once; each identification pairs one parent with the token this
/// extension is known by under it.
/// </summary>
public class __EQ_VS_IN: MultiInheritingModeDocumentTypeExtension
{
    // Local Variables
    public __EQ_VS __EQ_VS;
    public __EQ_IN __EQ_IN;
    
    // Local Variables
    public Property_CheckBox FuturesPriceValuation;
    public Property_WithoutControl_Boolean IsExpiringLevel_XmlReadingOnly;
    public Property_ComboBox_WithDisplayedItems_Constant LevelType_GuiOnly;
    public SharedInfoExtensionSubscribing __subscribing__Underlyer;
    
    public SharedInfoExtensionSubscribing __subscribing__EQ_VS_VarianceCapSelecting;
    
    // Local Variables
    public __EQ_VS_IN_AEJ _AEJ;
    public __EQ_VS_IN_AM _AM;
    public __EQ_VS_IN_EU _EU;
    public __EQ_VS_IN_JP _JP;
    public __EQ_VS_IN_LevelType _LevelType;
    
    /// <summary>
    /// Under __EQ_VS this extension is reached as "IN", and under __EQ_IN as "VS".
    /// </summary>
    public __EQ_VS_IN(RuleSet dataStorage) :
        base(dataStorage, "EQ_VS_IN", new MultiInheritedDocumentTypeExtensionIdentification[]{ 
        new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_VS, "IN"), 
        new MultiInheritedDocumentTypeExtensionIdentification(dataStorage.__EQ_IN, "VS")} )
    {
        // The parent links must be set before the properties below, because their XML adapters and
        // layouts read nodes and controls from __EQ_VS.
        this.__EQ_VS = dataStorage.__EQ_VS;
        this.__EQ_VS._IN = this;
        this.__EQ_IN = dataStorage.__EQ_IN;
        this.__EQ_IN._VS = this;
        // Checkbox stored as the "futuresPriceValuation" node placed after the valuationDate
        // sibling under equityValuation, shown below the valuation date control.
        FuturesPriceValuation = new Property_CheckBox(this, "FuturesPriceValuation", "Futures Price Valuation",
            new PropertyXmlAdapter( new XmlAdaptingInfo[]{
            new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, __EQ_VS.equityValuation,
            "futuresPriceValuation", __EQ_VS.valuationDate, new XmlValueExtractor_NodeValue())}),
            new PropertyControlLayout_RelativeToUp(__EQ_VS._ValuationDate_GuiOnly.Date_GuiOnly),
                IsValuePropagatedToTradeSetLegs.False);
        // Has no control; its XML node "expiringLevel" is inserted as the first child of variance,
        // and the ThereNotThere extractor derives the boolean from that node.
        IsExpiringLevel_XmlReadingOnly = new Property_WithoutControl_Boolean(this, "IsExpiringLevel_XmlReadingOnly",
            new PropertyXmlAdapter(new XmlAdaptingInfo[]{
            new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml, 
                __EQ_VS.variance, "expiringLevel", new XmlValueExtractor_ThereNotThere())}),
            IsValuePropagatedToTradeSetLegs.False);
        // The combo box stores the codes in the first array and shows the matching labels, so both
        // arrays must stay in the same order; "ClosingLevel" is the default code.
        LevelType_GuiOnly = new Property_ComboBox_WithDisplayedItems_Constant(this, "LevelType_GuiOnly", "Level Type", 
            null,new PropertyControlLayout_RelativeToUp(FuturesPriceValuation), new string[]{ "ClosingLevel","ExpiringLevel","InitialLevel"}, 
                new string[]{ "Closing Level","Expiring Level","Initial Level"}, "ClosingLevel", 
                    IsValuePropagatedToTradeSetLegs.False);
        
        // Subscribes to the shared underlyer info with the "index" key, located through the
        // varianceLeg node and the receiver party reference of __EQ_VS.
        __subscribing__Underlyer = new SharedInfoExtensionSubscribing(this, RuleSet._Underlyer,
            Code, new SharedInfoExtensionSubscribingComplement(new string[]{"index"}, 
            null,null,
            RuleSet.__EQ_VS.varianceLeg,
            RuleSet.__EQ_VS.ReceiverPartyReference,
            null));
        // Subscribes to the variance-cap selection under the token "IN".
        __subscribing__EQ_VS_VarianceCapSelecting = new SharedInfoExtensionSubscribing(this, RuleSet.__EQ_VS_VarianceCapSelecting, 
            "IN", null);
    }
}
}
