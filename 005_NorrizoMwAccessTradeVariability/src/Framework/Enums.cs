using System;
using System.Collections.Generic;

namespace Norrizo.MwAccess.TradeVariability
{
	/// <summary>
	/// The XML documents of one trade that the property adapters read and write.
	/// </summary>
	public enum TypeOfXmlDocument
	{
		Swbml,
		Swdml,
		Info,
		Recipients,
		FileSystemObject
	}

	/// <summary>
	/// Whether a value edited on one leg of a trade set is pushed to the other legs.
	/// </summary>
	public enum IsValuePropagatedToTradeSetLegs
	{
		False,
		True
	}

	/// <summary>
	/// The two parties of a trade.
	/// </summary>
	public enum Party
	{
		A,
		B
	}

	/// <summary>
	/// What a look-up does when it finds nothing.
	/// </summary>
	public enum FindingFailureMode
	{
		ThrowException,
		ReturnNull
	}

	/// <summary>
	/// Column types of the DataTables that grid properties hold.
	/// </summary>
	public enum DataTableColumnDataType
	{
		String,
		Long,
		Decimal,
		Bool,
		Date,
		Time,
		HoursMinutes,
		DateTime
	}

	public delegate void AnyCommandOnPropertyInstance(PropertyInstance propertyInstance);

	public delegate void AnyCommandOnExtensionInstance(ExtensionInstance extensionInstance, List<Extension> baseAndCommonCoreExtensionList);

	/// <summary>
	/// Raised by the TradeSetUpdater before a value of a trade of the set changes; a message refuses the value.
	/// </summary>
	public delegate void ChangingEventDelegateTradeSetUpdater(long brokerSpecificIntradayTradeId, PropertyIdentification propertyIdentification, PropertyIdentificationComplement propertyIdentificationComplement, object value, out string message);

	/// <summary>
	/// Raised by the TradeSetUpdater after a value of a trade of the set has changed.
	/// </summary>
	public delegate void ChangedEventDelegateTradeSetUpdater(long brokerSpecificIntradayTradeId, PropertyIdentification propertyIdentification, PropertyIdentificationComplement propertyIdentificationComplement, object value);
}

namespace Norrizo.MwAccess.TradeVariability.Typed.Forms
{
	/// <summary>
	/// The kinds of underlying the SelectEquityForm lists.
	/// </summary>
	public enum UnderlyingType
	{
		EquityShare,
		// The form tests Share where its callers pass EquityShare, and the client asks for Index.
		Share = EquityShare,
		EquityIndex,
		Index = EquityIndex
	}
}
