/*
 * An abstract base with only a protected constructor, and one subclass that locates a value by a
 * row key and a column name.
 */
namespace Norrizo.MwAccess.TradeVariability
{
	public abstract class PropertyIdentificationComplement
	{
		protected PropertyIdentificationComplement() {}
	}

	public class PropertyIdentificationComplement_DataTable : PropertyIdentificationComplement
	{
		public string RowKey;
		public string ColumnName;

		public PropertyIdentificationComplement_DataTable(string rowKey, string columnName)
		{
			RowKey = rowKey;
			ColumnName = columnName;
		}
	}
}
