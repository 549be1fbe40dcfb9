/*
 * Declares the FX spot rate source block as a schema extension, shown when HasFxSpotRateSource
 * holds. It defines six properties, each bound to a Swbml XML node. The container
 * primaryRateSource holds rateSource and rateSourcePage, and fixingTime holds hourMinuteTime and
 * businessCenter. The four text fields are laid out one under another on screen.
 */
using System.Windows.Forms;

namespace Norrizo.MwAccess.TradeVariability
{
	public class __EQ_AEJ_VS_FxFeature_FxSpotRateSource: BaseSupplementExtensionOptional
	{
		public __EQ_AEJ_VS_FxFeature __EQ_AEJ_VS_FxFeature;
	
		/// <summary>
		/// These two have no control and no value; they exist only to create the XML container
		/// nodes that the text fields are placed into.
		/// </summary>
		public Property_WithoutControl_WithoutValue primaryRateSource;
		public Property_TextEdit_String RateSource;
		public Property_TextEdit_String RateSourcePage;
		public Property_WithoutControl_WithoutValue fixingTime;
		public Property_TextEdit_String HourMinuteTime;  
		public Property_TextEdit_String BusinessCenter;
		public __EQ_AEJ_VS_FxFeature_FxSpotRateSource(RuleSet ruleSet): base (ruleSet, "EQ_AEJ_VS_FxFeature_FxSpotRateSource", ruleSet.__EQ_AEJ_VS_FxFeature, "FxSpotRateSource", ruleSet.__EQ_AEJ_VS_FxFeature.HasFxSpotRateSource)
		{
			__EQ_AEJ_VS_FxFeature = ruleSet.__EQ_AEJ_VS_FxFeature;
			__EQ_AEJ_VS_FxFeature._FxSpotRateSource = this;
			// The adapters that follow pass this object as their parent node. It therefore has to
			// be assigned before them, or they would receive null.
			primaryRateSource = new Property_WithoutControl_WithoutValue(this,"primaryRateSource", 
				new PropertyXmlAdapter 
				(
					new XmlAdaptingInfo_InsertAsFirst(TypeOfXmlDocument.Swbml,RuleSet.__EQ_AEJ_VS_FxFeature.HasFxSpotRateSource, "primaryRateSource")
				)
				);
			// Placed as the first child of primaryRateSource. On screen it is positioned relative
			// to both ReferenceCurrency and the FxSpotRateSource checkbox.
			RateSource = new Property_TextEdit_String((Extension)this, "RateSource", "Rate Source", 
				new PropertyXmlAdapter 
				(
					new XmlAdaptingInfo_InsertAsFirst( TypeOfXmlDocument.Swbml, primaryRateSource, "rateSource", new XmlValueExtractor_NodeValue())
				),
				new PropertyControlLayout_RelativeToSeveralUps(RuleSet.__EQ_AEJ_VS_FxFeature.ReferenceCurrency, RuleSet.__EQ_AEJ_VS_FxFeature_FxSpotRateSourceCheckBox.FxSpotRateSource),
				IsMandatory: true, 
				IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.True			
				);
			// Goes after rateSource inside primaryRateSource and carries a unique
			// rateSourcePageScheme attribute. It is laid out directly under RateSource.
			RateSourcePage = new Property_TextEdit_String((Extension)this, "RateSourcePage", "Rate Source Page", 
				new PropertyXmlAdapter 
				(
					new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, primaryRateSource, "rateSourcePage",
						new XmlAttributeDefinition_Unique("rateSourcePageScheme", "http://www.swapswire.com/spec/2006/rate-source-page-1-0"),
						RateSource, new XmlValueExtractor_NodeValue())
				),
				new PropertyControlLayout_RelativeToUp(RateSource), IsMandatory: true, 
				IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.True			
				);
			// Sits after primaryRateSource under the HasFxSpotRateSource node. The XML order
			// becomes primaryRateSource and then fixingTime.
			fixingTime = new Property_WithoutControl_WithoutValue(this,"fixingTime", 
				new PropertyXmlAdapter 
				(
					new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml,RuleSet.__EQ_AEJ_VS_FxFeature.HasFxSpotRateSource, "fixingTime", primaryRateSource)
				)
				);
			// hourMinuteTime is the first child of fixingTime. It is laid out under RateSourcePage
			// and passes IsMandatory: false, unlike the other three fields.
			HourMinuteTime = new Property_TextEdit_String((Extension)this, "HourMinuteTime", "Timing", 
				new PropertyXmlAdapter 
				(
					new XmlAdaptingInfo_InsertAsFirst( TypeOfXmlDocument.Swbml, fixingTime, "hourMinuteTime", new XmlValueExtractor_NodeValue())
				), 
				new PropertyControlLayout_RelativeToUp(RateSourcePage), IsMandatory: false, 
				IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.True			
				); 
			// Placed after hourMinuteTime inside fixingTime and laid out under HourMinuteTime.
			// Like RateSource and RateSourcePage, its value is propagated to trade set legs.
			BusinessCenter = new Property_TextEdit_String((Extension)this, "BusinessCenter", "Business Center", 
				new PropertyXmlAdapter 
				(
					new XmlAdaptingInfo_AfterSibling(TypeOfXmlDocument.Swbml, fixingTime,"businessCenter", HourMinuteTime, new XmlValueExtractor_NodeValue())
				),
				new PropertyControlLayout_RelativeToUp(HourMinuteTime),
				IsMandatory: true, 
				IsValuePropagatedToTradeSetLegs: IsValuePropagatedToTradeSetLegs.True			
				);
		}
	}
}
