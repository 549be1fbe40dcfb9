/*
 * Holds one non-null DataRow and writes string values into its columns by name; Delete only drops
 * this reference, not the row itself.
 */
using System;
using System.Data;

namespace Norrizo.MwAccess.TradeVariability
{ 
	public class DataRowUpdater
	{
		private DataRow dataRow;

		public DataRowUpdater(DataRow dataRow)
		{
			this.dataRow = dataRow;
			if (dataRow == null) { 
				throw new ArgumentNullException();
			}
		}

		public void Delete()
		{
			dataRow = null;
		}

		/// <summary>
		/// Set a column value
		/// </summary>
		public void UpdateColumnValue(string columnName, string value)
		{
			dataRow[columnName] = value;
		}
	}
}
