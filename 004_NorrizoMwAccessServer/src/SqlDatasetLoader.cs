/*
 * Builds SELECT statements for typed DataSet tables, uses them to fill those tables from SQL
 * Server, and writes their changes back. getAdapter derives one query per table from its columns
 * and narrows the rows by the session's login or brokerage firm and, for client logins, by client
 * version. loadDataSet runs that query for every table of a DataSet. GetDatasetXml compares a
 * client's cached file version with the FileVersion row and loads data only when the two differ.
 * SaveChanges writes deletions child-first and additions and edits parent-first in one
 * transaction, then increments that file's version so the next GetDatasetXml call reloads.
 */
using System.Data.SqlClient;
namespace Norrizo.MwAccess.Server
{
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Xml;
    using System;
    using Norrizo.MwAccess.MwAccessCommon;
    using static Norrizo.MwAccess.DataSetFactory.Equity;
    using static Norrizo.MwAccess.DataSetFactory.BrokerActivity;
    using static Norrizo.MwAccess.DataSetFactory.TraderActivity_EQ;
    using static Norrizo.MwAccess.DataSetFactory.BrokerTraderLink;
    using log4net;

    /// <summary>
    /// Each public method opens and disposes its own connection from the stored connection string,
    /// so an instance holds no open resources between calls.
    /// </summary>
    public class SqlDatasetLoader
    {
        private readonly string sqlConnectionString;
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public SqlDatasetLoader(string sqlConnectionString)
        {
            this.sqlConnectionString = sqlConnectionString;
        }

        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket, so "a]b" becomes
        /// "[a]]b]".
        /// </summary>
        private static string quoteIdentifier(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns an adapter whose select lists the table's columns in order. The
        /// SqlCommandBuilder attached at the end lets Update derive insert, update and delete
        /// commands from that select, which SaveChanges relies on. loadDataForClientLogin is true
        /// only from GetDatasetXml, so the JOIN-based filters never reach SaveChanges.
        /// </summary>
        private static SqlDataAdapter getAdapter(SqlConnection connection, ClientSession clientSession, DataTable table, bool loadDataForClientLogin)
        {
            // An unparsable or missing ClientVersion leaves this null. That turns off both
            // version-dependent filters below instead of failing the load.
            Version oldClientVersion = null;
            try
            {
                oldClientVersion = new Version(clientSession.ClientVersion);
            }
            catch
            {
                log.Warn("getAdapter unable to read clientVersion");
            }
            // Versions compare component by component, and an absent part counts lowest. "6.5.1"
            // is above "6.5" and gets the login filters, "6.4.26" is below and gets the length
            // filter, and exactly "6.5" gets neither.
            bool filterRecipientAndBanks = loadDataForClientLogin && oldClientVersion != null && oldClientVersion > new Version("6.5");
            bool filterUnsupportedDataForOldClient = loadDataForClientLogin && oldClientVersion != null && oldClientVersion < new Version("6.5");
            string escapedBrokerName = (clientSession.BrokerName ?? string.Empty).Replace("'", "''");

            string tablename = table.TableName;
            // The Index and Contains tables are read from database tables whose names carry a
            // trailing underscore.
            if (tablename == "Index") { tablename = "Index_"; }
            if (tablename == "Contains") { tablename = "Contains_"; }
            tablename = quoteIdentifier(tablename);
            // Every column is prefixed with the alias tt, so the JOIN clauses below can refer to
            // the same column names without ambiguity.
            string select = "SELECT " + string.Join(", ", table.Columns.Cast<DataColumn>().Select(c => "tt." + quoteIdentifier(c.ColumnName))) + " FROM " + tablename + " tt ";

            // Do we need to filter?
            if (table is ProductTypeDataTable)
            {
                // These two tables replace the generated select entirely and supply their Name
                // column from another column.
                select = "SELECT Code, MarkitwireName AS Name FROM " + tablename;
            }
            else if (table is AreaDataTable)
            {
                select = "SELECT Code, Code AS Name FROM " + tablename; // Code to ensure non-blank name
            }
            else if (table is BrokerDataTable)
            {
                // The firm code lookup throws a FaultException when the login has no firm, so
                // these tables never load unfiltered.
                string firmCode = SqlLogin.GetFirmCode(connection, clientSession);
                select += " WHERE BrokerageFirmCode='" + firmCode.Replace("'", "''") + "'";
            }
            else if (table is BrokerageFirmDataTable)
            {
                string firmCode = SqlLogin.GetFirmCode(connection, clientSession);
                select += " WHERE Code='" + firmCode.Replace("'", "''") + "'";
            }
            else if (table is FavoriteRecipientDataTable)
            {
                string firmCode = SqlLogin.GetFirmCode(connection, clientSession);
                select += " WHERE BrokerageFirmCode='" + firmCode.Replace("'", "''") + "'";
            }
            else if (table is MwAccessLogin_BankDataTable || table is MwAccessLogin_RecipientDataTable || 
                table is MwAccessLogin_Bank_LegalEntityDataTable)
            {
                // Quotes in the login name were doubled above, so a'b becomes a''b inside the
                // literal.
                select += " WHERE MwAccessLoginCode = '" + escapedBrokerName + "'";
            }
            else if (filterRecipientAndBanks && table is BankDataTable) // #445 Only load banks and recipients associated with the login
            {
                // The inner join keeps only rows with a matching link row for this login, so a
                // login with no links gets an empty table.
                select += " JOIN MwAccessLogin_Bank mb ON mb.MwAccessLoginCode='" + escapedBrokerName + "' AND tt.Code=mb.BankCode";
            }
            else if (filterRecipientAndBanks && table is TraderDataTable)
            {
                select += " JOIN MwAccessLogin_Bank mb ON mb.MwAccessLoginCode='" + escapedBrokerName + "' AND tt.BankCode=mb.BankCode";
            }
            else if (filterRecipientAndBanks && table is Bank_LegalEntityDataTable)
            {
                select += " JOIN MwAccessLogin_Bank_LegalEntity mbl ON mbl.MwAccessLoginCode='" + escapedBrokerName + "' AND tt.BankCode=mbl.BankCode AND tt.LegalEntityBIC=mbl.LegalEntityBIC";
            }
            else if (filterRecipientAndBanks && table is Trader_LegalEntityDataTable)
            {
                select += " JOIN MwAccessLogin_Bank_LegalEntity mbl ON mbl.MwAccessLoginCode='" + escapedBrokerName + "' AND tt.BankCode=mbl.BankCode AND tt.LegalEntityBIC=mbl.LegalEntityBIC";
            }
            else if (filterRecipientAndBanks && table is RecipientDataTable)
            {
                select += " JOIN MwAccessLogin_Recipient mr ON mr.MwAccessLoginCode='" + escapedBrokerName + "' AND tt.BankCode=mr.RecipientBankCode AND tt.Name=mr.RecipientName";
            }
            else if (filterRecipientAndBanks && table is Recipient_ProductTypeDataTable) // This supports old clients V <= 6.4.26e
            {
                select += " JOIN MwAccessLogin_Recipient mr ON mr.MwAccessLoginCode='" + escapedBrokerName + "' AND tt.BankCode=mr.RecipientBankCode AND tt.RecipientName=mr.RecipientName";
            }
            else if (filterRecipientAndBanks && table is Trader_Recipient_ProductTypeDataTable)
            {
                select += " JOIN MwAccessLogin_Recipient mr ON mr.MwAccessLoginCode='" + escapedBrokerName + "' AND tt.BankCode=mr.RecipientBankCode AND tt.RecipientName=mr.RecipientName";
            }

            // Older clients receive only banks whose code, or rows whose BankCode, is at most 16
            // characters long. The clause is appended with AND or with WHERE, depending on whether
            // a filter was already added.
            if (filterUnsupportedDataForOldClient)
            {
                if (table is BankDataTable)
                {
                    select += select.Contains("WHERE") ? " AND len(tt.Code) <= 16 " : " WHERE len(tt.Code) <= 16 " ;
                }
                else if (table.Columns.Contains("BankCode"))
                {
                    select += select.Contains("WHERE") ? " AND len(tt.BankCode) <= 16 " : " WHERE len(tt.BankCode) <= 16 ";
                }
            }

            log.Debug(select);
            SqlDataAdapter adapter = new SqlDataAdapter(select, connection);
            // The builder is never used directly: constructing it hooks it to the adapter's update
            // events.
            SqlCommandBuilder sqlCommandBuilder = new SqlCommandBuilder(adapter);
            return adapter;
        }

        /// <summary>
        /// Tables are filled in the DataSet's own order, each through a fresh adapter on the shared
        /// open connection.
        /// </summary>
        private static void loadDataSet(SqlConnection connection, ClientSession clientSession, DataSet dataSet, bool loadDataForClientLogin)
        {
            dataSet.EnforceConstraints = false; // Because we might have a table filled with column Direction, but the FK (DirectionId) is not in the referenced table.
            foreach (DataTable table in dataSet.Tables)
            {
                getAdapter(connection, clientSession, table, loadDataForClientLogin).Fill(table);
            }
        }

        /// <summary>
        /// Returns null when fileVersion is the text of int.MaxValue. It returns a name-only
        /// document with null content when the cached version matches the database, and otherwise
        /// the freshly loaded dataSet. Versions are zero-padded to eight digits, so 42 becomes
        /// "00000042".
        /// </summary>
        public XmlDocumentWithNameAndVersion GetDatasetXml(string filename, DataSet dataSet, string fileVersion, ClientSession clientSession)
        {
            // Performance fix - disable without changing code.
            if (fileVersion == int.MaxValue.ToString())
            {
                log.Info(clientSession.BrokerName + " - GetDatasetXml Ignored for " + filename);
                return null;
            }

            using (SqlConnection con = new SqlConnection(this.sqlConnectionString))
            {
                con.Open();
                int databaseFileVersion;

                // The filename selects a column of the FileVersion row. The int cast requires that
                // row to exist and the column to be non-null.
                using (SqlCommand command = new SqlCommand("SELECT TOP 1 " + quoteIdentifier(filename) + " FROM FileVersion", con))
                {
                    databaseFileVersion = (int)command.ExecuteScalar();
                }

                // A null fileVersion always forces a load, and a non-numeric one makes int.Parse
                // throw.
                if ((fileVersion != null) && (databaseFileVersion == int.Parse(fileVersion)))
                {
                    return new XmlDocumentWithNameAndVersion(filename, databaseFileVersion.ToString("00000000"), (XmlDocument)null);
                }

                log.Info("GetDatasetXml - loadDataSet " + filename);
                loadDataSet(con, clientSession, dataSet, true); // Might be costly for all those SQL selects.
                return new XmlDocumentWithNameAndVersion(filename, databaseFileVersion.ToString("00000000"), dataSet);
            }
        }

        public void Load(ClientSession clientSession, DataSet dataSet)
        {
            using (SqlConnection con = new SqlConnection(this.sqlConnectionString))
            {
                con.Open();
                loadDataSet(con, clientSession, dataSet, false);
            }
        }

        /// <summary>
        /// Does nothing when there are no pending changes. Adapters are built with
        /// loadDataForClientLogin false, so only the firm and login WHERE filters shape the
        /// generated commands.
        /// </summary>
        public void SaveChanges(ClientSession clientSession, string filename, DataSet dataSet)
        {
            if (dataSet.HasChanges())
            {
                using (SqlConnection connection = new SqlConnection(this.sqlConnectionString))
                {
                    connection.Open();
                    // One transaction for every table and the version: a failing update leaves the
                    // database as it was (the transaction is rolled back when disposed uncommitted).
                    using var transaction = connection.BeginTransaction();
                    // Order is important because of foreign key constraints.
                    foreach (DataTable table in Tools.ParenthoodSort(dataSet).Reverse()) // Delete first => Child first
                    {
                        SqlDataAdapter adapter = getAdapter(connection, clientSession, table, false);
                        adapter.SelectCommand.Transaction = transaction; // The builder's commands take it from here.
                        // GetChanges returns a copy holding only the rows in the given state, or
                        // null when there are none, so each pass writes only its own kind of
                        // change.
                        DataTable deletedRows = table.GetChanges(DataRowState.Deleted);

                        if (deletedRows != null)
                        {
                            adapter.Update(deletedRows);
                        }
                    }

                    foreach (DataTable table in Tools.ParenthoodSort(dataSet)) // Add remaining => Parent first
                    {
                        SqlDataAdapter adapter = getAdapter(connection, clientSession, table, false);
                        adapter.SelectCommand.Transaction = transaction;
                        DataTable addedRows = table.GetChanges(DataRowState.Added);

                        if (addedRows != null)
                        {
                            adapter.Update(addedRows);
                        }

                        DataTable modifiedRows = table.GetChanges(DataRowState.Modified);
                        if (modifiedRows != null)
                        {
                            adapter.Update(modifiedRows);
                        }
                    }

                    // Changes are accepted only after every table has succeeded. If an update
                    // throws, the dataSet keeps its pending changes while the transaction is
                    // rolled back.
                    dataSet.AcceptChanges();

                    // BrokerTraderLink changes are versioned under the TraderActivity column.
                    if (filename == "BrokerTraderLink")
                    {
                        filename = "TraderActivity";
                    }

                    string column = quoteIdentifier(filename);
                    // Incrementing the column inside the same transaction makes the version change
                    // together with the data, so clients holding the old number get a reload from
                    // GetDatasetXml.
                    using (SqlCommand command = new SqlCommand("UPDATE FileVersion SET " + column + " = " + column + " + 1;", connection, transaction))
                    {
                        command.ExecuteNonQuery();
                    }

                    transaction.Commit();
                }
            }
        }
    }
}
