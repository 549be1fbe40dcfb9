/*
 * Reads and updates the MwAccessLogin table, keyed by the session's BrokerName. It checks that a
 * login exists, records login, logout and poll times, and resolves the login's brokerage firm
 * code, which other classes use to filter their queries. It also computes the next per-day trade
 * number from the Trade table. Every statement passes its values as parameters; instance methods
 * open their own connection, and static ones use a connection the caller has already opened.
 */
using System.Data.SqlClient;
namespace Norrizo.MwAccess.Server
{
    using System;
    using System.Data;
    using System.ServiceModel;
    using MwAccessCommon;

    public class SqlLogin
    {
        private readonly string sqlConnectionString;
    
        public SqlLogin(string sqlConnectionString)
        {
            this.sqlConnectionString = sqlConnectionString;
        }

        /// <summary>
        /// Throws a FaultException naming the login when no MwAccessLogin row has that Code.
        /// ExecuteScalar returns null on no rows, which fails IsNullOrEmpty the same way.
        /// </summary>
        public void AssertCanLogin(ClientSession clientSession)
        {
            string sql = "SELECT TOP 1 Code FROM MwAccessLogin WHERE Code=@Code;";
            
            using (SqlConnection sqlConnection = new SqlConnection(this.sqlConnectionString))
            {
                sqlConnection.Open();
                using (SqlCommand command = new SqlCommand(sql, sqlConnection))
                {
                    command.Parameters.Add(new SqlParameter("@Code", clientSession.BrokerName));
                    string result = (string)command.ExecuteScalar();
                    if (string.IsNullOrEmpty(result))
                    {
                        throw new FaultException("Login '" + clientSession.BrokerName + "' is not set in Norrizo database.");
                    }
                }
            }
        }

        /// <summary>
        /// Returns one more than the highest LocalId for the firm, login and creation date, or 1
        /// when none exist. With LocalIds 1, 2 and 7 stored, the result is 8. The value comes back
        /// through the output parameter rather than a result set, and the connection must already
        /// be open.
        /// </summary>
        public static int GetNextTradeLocalId(SqlConnection openSqlConnection, string creationDate, string brokerageFirmCode, string brokerLoginCode)
        {
            // Unit tests show that using max(LocalId) with a lock is faster than trying to count records in the database.
            using (SqlCommand command = new SqlCommand("SELECT @LocalId = (COALESCE(max(LocalId),0) + 1) FROM Trade " + Environment.NewLine +
                "WHERE BrokerageFirmCode=@BrokerageFirmCode" + Environment.NewLine +
                "AND BrokerLoginCode=@BrokerLoginCode AND CreationDate=@CreationDate" + Environment.NewLine, openSqlConnection))
            {
                SqlParameter resultParameter = new SqlParameter("@LocalId", SqlDbType.Int);
                resultParameter.Direction = ParameterDirection.Output;
                command.Parameters.Add(resultParameter);
                command.Parameters.Add(new SqlParameter("@BrokerageFirmCode", brokerageFirmCode));
                command.Parameters.Add(new SqlParameter("@BrokerLoginCode", brokerLoginCode));
                command.Parameters.Add(new SqlParameter("@CreationDate", creationDate));
                command.ExecuteNonQuery();

                return (int)resultParameter.Value;
            }
        }

        public void SetLogin(ClientSession clientSession, string ipAddress)
        {
            using (SqlConnection sqlConnection = new SqlConnection(this.sqlConnectionString))
            {
                sqlConnection.Open();
                // Timestamps come from the server's UTC clock. An unknown Code updates no row and
                // raises no error.
                using (SqlCommand command = new SqlCommand("UPDATE  MwAccessLogin SET IsLogged=1, ClientVersion=@ClientVersion, LastPollTime=GETUTCDATE()" +
                                                            ", IpAddress=@IpAddress, LoginTime=GETUTCDATE()" +
                                                            " WHERE Code=@Code;", sqlConnection))
                {
                    command.Parameters.Add(new SqlParameter("@Code", clientSession.BrokerName));
                    command.Parameters.Add(new SqlParameter("@ClientVersion", clientSession.ClientVersion));
                    command.Parameters.Add(new SqlParameter("@IpAddress", ipAddress));
                    command.ExecuteNonQuery();
                }
            }
        }

        public void SetLogout(ClientSession clientSession)
        {
            using (SqlConnection sqlConnection = new SqlConnection(this.sqlConnectionString))
            {
                sqlConnection.Open();
                // IsLogged is cleared, and both the poll time and the logout time are set to the
                // server's UTC time.
                using (SqlCommand command = new SqlCommand("UPDATE  MwAccessLogin SET IsLogged=0, LastPollTime=GETUTCDATE()" +
                                                            ", LogoutTime=GETUTCDATE()" +
                                                            " WHERE Code=@Code;", sqlConnection))
                {
                    command.Parameters.Add(new SqlParameter("@Code", clientSession.BrokerName));
                    command.ExecuteNonQuery();
                }
            }
        }

        public void SetLastPollTime(ClientSession clientSession)
        {
            using (SqlConnection sqlConnection = new SqlConnection(this.sqlConnectionString))
            {
                sqlConnection.Open();
                // Touches only LastPollTime and leaves the login state as it is.
                using (SqlCommand command = new SqlCommand("UPDATE  MwAccessLogin SET LastPollTime=GETUTCDATE() WHERE Code=@Code;", sqlConnection))
                {
                    command.Parameters.Add(new SqlParameter("@Code", clientSession.BrokerName));
                    command.ExecuteNonQuery();
                }
            }
        }

        // Used by Market Data
        public string GetFirmCode(string brokerName)
        {
            // Opens a connection only for this lookup and closes it on return.
            using (SqlConnection sqlConnection = new SqlConnection(this.sqlConnectionString))
            {
                sqlConnection.Open();
                return getFirmCode(sqlConnection, brokerName);
            }
        }

        // Used by Trades Codes in order to Export trades
        public static string GetFirmCode(SqlConnection sqlConnection, ClientSession clientSession)
        {
            // Uses the caller's open connection, as getAdapter and SqlFavoriteRecipient.Update do.
            return getFirmCode(sqlConnection, clientSession.BrokerName);
        }

        private static string getFirmCode(SqlConnection sqlConnection, string brokerName)
        {
            using (SqlCommand command = new SqlCommand("SELECT TOP 1 BrokerageFirmCode FROM MwAccessLogin WHERE Code=@Code;", sqlConnection))
            {
                command.Parameters.Add(new SqlParameter("@Code", brokerName));
                // The as cast maps a DBNull firm code to null, so a missing login and a login
                // without a firm both end in the FaultException.
                string result = command.ExecuteScalar() as string;
                if (string.IsNullOrEmpty(result))
                {
                    throw new FaultException("No firm code found for '" + brokerName + "' in the Norrizo database.");
                }

                return result;
            }
        }
    }
}
