/*
 * Defines the base of trade properties: each Property registers itself under its code in its
 * owning Extension and carries an optional XML adapter and a data-row column name. Subclasses
 * split properties by whether they have a GUI control and whether they hold a value. Value-bearing
 * ones also record whether the value is propagated to trade-set legs. Two static helpers turn
 * token/XML-node pairs into a lookup and replace numbered placeholders with subscriber tags.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Views.Layout.Events;
using log4net.Repository.Hierarchy;
using static Norrizo.MwAccess.DataSetFactory.Equity;

namespace Norrizo.MwAccess.TradeVariability
{
	public static class Property_WithValue_CheckedItemList
	{
		/// <summary>
		/// Each inner array is read as token at index 0 and XML node name at index 1. Further
		/// elements are ignored, a shorter array throws, and a repeated token makes Dictionary.Add
		/// throw.
		/// </summary>
		public static Dictionary<string, string> Build__Tokens_XmlNodeNames(string[][] tokens_xmlNodeNames)
		{
			Dictionary<string, string> result = new Dictionary<string, string>();

			foreach (string[] tokenXmlNodeNames in tokens_xmlNodeNames)
			{
				string token = tokenXmlNodeNames[0];
				string xmlNodeName = tokenXmlNodeNames[1];

				result.Add(token, xmlNodeName);
			}

			return result;
		}
	}

	public abstract class Property : IPropertyIdentifying, IRankedProcessingItem
	{
		#region Navigational_Properties

		public readonly Extension Extension;

		#endregion

		public bool IsMandatory { get; set; } = true;

		#region Abstract_Properties

		private string code;

		public string Code
		{
			get
			{
				return code;
			}
		}

		#endregion

		#region PropertyXmlAdapter
		public readonly PropertyXmlAdapter PropertyXmlAdapter;
		#endregion

		#region Converter_
		public string DataRowColumnName;
		#endregion

		#region Constructors

		/// <summary>
		/// The code field is assigned before the Properties.Add call because Code reads it, and the
		/// property is reachable from its extension as soon as the constructor runs.
		/// </summary>
		public Property(Extension extension,
		                string code,
		                PropertyXmlAdapter propertyXmlAdapter,
		                string dataRowColumnName)
		{
			this.Extension = extension;
			this.code = code;
			this.Extension.Properties.Add(Code, this);

			this.PropertyXmlAdapter = propertyXmlAdapter;

			this.DataRowColumnName = dataRowColumnName;
		}

		#endregion

		/// <summary>
		/// Joins the extension code and the property code with a double underscore, e.g. extension
		/// EQ_OP and code Strike give EQ_OP__Strike.
		/// </summary>
		public override string ToString()
		{
			return Extension.Code + "__" + Code;
		}

		/// <summary>
		/// For each subscriber with tags, every "{i}" is replaced by Tags[i], e.g. tags A and B
		/// turn x{0}{1} into xAB. Subscribers run in array order on the already replaced string, so
		/// a placeholder is filled by the first subscriber whose tags cover it.
		/// </summary>
		public static void replaceTagsByValues(ref string stringContainingTags,
		                                       SharedInfoExtensionSubscribing[] sharedInfoExtensionSubscribings)
		{
			foreach (SharedInfoExtensionSubscribing _sharedInfoExtensionSubscribing in sharedInfoExtensionSubscribings)
			{
				if (_sharedInfoExtensionSubscribing.Complement != null &&
				    _sharedInfoExtensionSubscribing.Complement.Tags != null)
				{
					for (int _indexTags = 0;
					     _indexTags < _sharedInfoExtensionSubscribing.Complement.Tags.Length;
					     _indexTags++)
					{
						string pattern = "{" + _indexTags + "}";
						string tokenValue = _sharedInfoExtensionSubscribing.Complement.Tags[_indexTags];

						stringContainingTags = stringContainingTags.Replace(pattern, tokenValue);
					}
				}
			}
		}
	}

	#region WithoutControl

	public abstract class Property_WithoutControl : Property
	{
		#region Constructors

		public Property_WithoutControl(Extension extension,
		                               string code,
		                               PropertyXmlAdapter propertyXmlAdapter,
		                               string dataRowColumnName)
			: base(extension, code, propertyXmlAdapter, dataRowColumnName)
		{
		}

		#endregion
	}

	#region WithoutValue

	#region WithoutValue
	public class Property_WithoutControl_WithoutValue : Property_WithoutControl
	{
		#region Constructors

		/// <summary>
		/// Passes a null data-row column name, so these properties map to no column.
		/// </summary>
		public Property_WithoutControl_WithoutValue(Extension extension,
		                                            string code,
		                                            PropertyXmlAdapter xml = null)
			: base(extension, code, xml, null)
		{
		}

		#endregion
	}
	#endregion

	#endregion

	#region Value
	public abstract class Property_WithoutControl_WithValue : Property_WithoutControl, IProperty_WithValue
	{
		#region Properties

		public IsValuePropagatedToTradeSetLegs IsValuePropagatedToTradeSetLegs { get; set; }

		#endregion

		#region Constructors

		public Property_WithoutControl_WithValue(Extension extension,
		                                         string code,
		                                         PropertyXmlAdapter propertyXmlAdapter,
		                                         string dataRowColumnName,
		                                         IsValuePropagatedToTradeSetLegs isValuePropagatedToTradeSetLegs)
			: base(extension, code, propertyXmlAdapter, dataRowColumnName)
		{
			this.IsValuePropagatedToTradeSetLegs = isValuePropagatedToTradeSetLegs;
		}

		#endregion
	}
	#endregion

	#endregion
}
