/*
 * Replaces the stored favorite recipients of the session's brokerage firm with the rows of a
 * supplied table, matched by TraderName. Incoming rows must belong to the caller's firm and are
 * merged into a copy loaded from the database. Stored rows absent from the input are deleted, and
 * the BrokerActivity file version is incremented in the same transaction.
 */
using System.Data.SqlClient;
namespace Norrizo.MwAccess.Server
{
    using System.Data;
    using System.Linq;
    using System.ServiceModel;
    using MwAccessCommon;

    public class SqlFavoriteRecipient
    {
        private readonly string sqlConnectionString;

        public SqlFavoriteRecipient(string sqlConnectionString)
        {
            this.sqlConnectionString = sqlConnectionString;
        }

        /// <summary>
        /// An empty table deletes every favorite of the firm.
        /// </summary>
        public void Update(ClientSession clientSession, DataTable table)
        {
            if (table == null)
            {
                throw new FaultException("Null table.");
            }

            if (table.TableName != "FavoriteRecipient")
            {
                throw new FaultException("Invalid tablename");
            }

            using (SqlConnection sqlConnection = new SqlConnection(this.sqlConnectionString))
            {
                sqlConnection.Open();
                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);
                // A row with a different or null firm code fails the whole call before anything is
                // written, because DBNull converts to an empty string.
                if (table.Rows.Cast<DataRow>().Any(r => r["BrokerageFirmCode"].ToString() != firmCode))
                {
                    throw new FaultException("Invalid BrokerageFirmCode inside table");
                }

                SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM FavoriteRecipient WHERE BrokerageFirmCode='" + firmCode.Replace("'", "''") + "'", sqlConnection);
                // The deletions, the new rows and the version land together or not at all (the
                // transaction is rolled back when disposed uncommitted); the builder's commands
                // take it from the select.
                using var transaction = sqlConnection.BeginTransaction();
                adapter.SelectCommand.Transaction = transaction;
                SqlCommandBuilder build = new SqlCommandBuilder(adapter); // Necessary to use adapter.Update()
                DataTable favoriteRecipientTableDb = new DataTable();
                adapter.Fill(favoriteRecipientTableDb);

                // Set PrimaryKey. Here it's TraderName, that way our TraderName will continue to be the same as long as it's not edited via this interface.
                table.PrimaryKey = new DataColumn[] { table.Columns["TraderName"] };
                // Setting the keys throws if either table holds duplicate or null TraderName
                // values. Rows.Find below depends on these keys.
                favoriteRecipientTableDb.PrimaryKey = new DataColumn[] { favoriteRecipientTableDb.Columns["TraderName"] };

                // Select() returns an array snapshot, so adding and deleting rows during these
                // loops does not disturb the iteration.
                foreach (DataRow row in table.Select())
                {
                    DataRow dbRow = favoriteRecipientTableDb.Rows.Find(row["TraderName"]);
                    if (dbRow == null)
                    {
                        dbRow = favoriteRecipientTableDb.NewRow();
                        dbRow["BrokerageFirmCode"] = firmCode;
                        dbRow["TraderName"] = row["TraderName"];
                    }

                    // Values for an existing match are copied through Tools.SetIfDifferent. A row
                    // left Unchanged produces no statement in adapter.Update.
                    Tools.SetIfDifferent(dbRow, "BankCode", row["BankCode"]);
                    Tools.SetIfDifferent(dbRow, "LegalEntityBIC", row["LegalEntityBIC"]);
                    Tools.SetIfDifferent(dbRow, "RecipientName", row["RecipientName"]);
                    Tools.SetIfDifferent(dbRow, "LastTimeUsed", row["LastTimeUsed"]);

                    // A row from NewRow stays Detached until it is added, and adding it marks the
                    // new trader for insertion.
                    if (dbRow.RowState == DataRowState.Detached)
                    {
                        favoriteRecipientTableDb.Rows.Add(dbRow);
                    }
                }

                foreach (DataRow row in favoriteRecipientTableDb.Select())
                {
                    if (table.Rows.Find(row["TraderName"]) == null)
                    {
                        row.Delete();
                    }
                }

                // Sends the inserts, updates and deletes through the builder's commands, inside
                // the transaction set on the select.
                adapter.Update(favoriteRecipientTableDb);

                // BrokerActivity's version is raised so that clients reload on their next
                // GetDatasetXml call.
                using (SqlCommand command = new SqlCommand("UPDATE FileVersion SET BrokerActivity = BrokerActivity + 1;", sqlConnection, transaction))
                {
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
        }
    }
}
