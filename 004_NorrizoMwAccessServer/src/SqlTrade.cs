/*
 * Reads, inserts, updates and retires rows of the Trade and TradeSet tables for the broker login
 * behind a ClientSession, and builds a date-bounded trade history. Each method opens its own
 * SqlConnection from the stored connection string and first resolves the firm code with
 * SqlLogin.GetFirmCode on that connection. It then runs its own parameterised statement, scoped to
 * that firm code and the session's BrokerName. Trade rows keep the raw XML documents (info,
 * recipients, swbml or swdml, private data) next to flat columns copied from TradeInfo or derived
 * by a TradeReader over the recipients and swbml strings. Creation dates are written as yyyy-MM-dd
 * strings from MwAccessServer.CurrentOperationDate, and several methods match a LocalId together
 * with such a date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Norrizo.MwAccess.MwAccessCommon;
using Norrizo.MwAccess.TradeVariability;
using System.Xml;

namespace Norrizo.MwAccess.Server
{
    /// <summary>
    /// Holds only the connection string and a static logger, so one instance can serve many
    /// sessions. Nothing is cached between calls; every row returned is read from the database at
    /// call time, and each write is committed by its own statement.
    /// </summary>
    public class SqlTrade
    {

        /// <summary>
        /// Used to build a fresh SqlConnection in every method. Unless the string turns pooling
        /// off, ADO.NET's default pooling lets these per-call connections reuse open physical
        /// connections.
        /// </summary>
        private readonly string sqlConnectionString;

        /// <summary>
        /// Stores the string without checking it, so a null or malformed value surfaces only when a
        /// method first opens a connection.
        /// </summary>
        public SqlTrade(string sqlConnectionString)
        {
            this.sqlConnectionString = sqlConnectionString;
        }

        /// <summary>
        /// Lists the trade rows of this login that are still open or were created within the last
        /// seven operation days, and returns each as raw XML strings plus its IsEnabled flag.
        /// Disabled rows are included, so a client can show soft-deleted trades as such. When
        /// nothing matches, the result is an empty array, not null.
        /// </summary>
        public TradePackage_UTS[] GetLoginTrades_UTS(ClientSession clientSession)
        {

            List<TradePackage_UTS> tradeList = new List<TradePackage_UTS>();

            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                // The table is keyed by firm code and login name rather than by session, so the
                // firm code is resolved first, on the same open connection.
                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);
                // Columns are read back by position, so this SELECT order (LocalId at 0 through
                // IsEnabled at 4) must stay in step with the GetString and GetBoolean indexes
                // below.
                using (SqlCommand sqlCommand = new SqlCommand(@"SELECT LocalId, XmlInfo, XmlRecipients, XmlSwbml, IsEnabled FROM Trade " +
                    @"WHERE " +
                    @" BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode " +
                    @" AND (IsTerminated=0 OR CreationDate>=@CreationDateLimit);", sqlConnection))
                {
                    // Cut-off for closed trades: the operation date minus seven days, as
                    // yyyy-MM-dd. A terminated trade is listed only if its CreationDate is on or
                    // after that day; an open trade is listed however old it is.
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDateLimit", MwAccessServer.CurrentOperationDate.AddDays(-7).ToString("yyyy-MM-dd")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            TradePackage_UTS tpkg = new TradePackage_UTS();
                            // GetString throws on a database NULL, so XmlInfo, XmlRecipients and
                            // XmlSwbml must be non-null for every row this query returns.
                            tpkg.InfoXmlString = sqlDataReader.GetString(1);

                            tpkg.RecipientsXmlString = sqlDataReader.GetString(2);
                            tpkg.SwbmlXmlString = sqlDataReader.GetString(3);

                            // The query does not filter on IsEnabled, so the flag is passed
                            // through; a row disabled by DeleteTrade comes back here with false.
                            tpkg.IsEnabled = sqlDataReader.GetBoolean(4);

                            tradeList.Add(tpkg);
                        }
                    }
                }
            }

            return tradeList.ToArray();
        }


        /// <summary>
        /// Same selection as GetLoginTrades_UTS over the same Trade table, but it fills
        /// DirectDealPackage_UTS and also returns XmlPrivateData. For direct deals the XmlSwbml
        /// column holds the swdml document, which is why it lands in SwdmlXmlString.
        /// </summary>
        public DirectDealPackage_UTS[] GetLoginDirectDeals_UTS(ClientSession clientSession)
        {

            List<DirectDealPackage_UTS> tradeList = new List<DirectDealPackage_UTS>();

            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);
                // XmlPrivateData is appended as column 5, after the five columns shared with
                // GetLoginTrades_UTS, so the earlier indexes are unchanged.
                using (SqlCommand sqlCommand = new SqlCommand(@"SELECT LocalId, XmlInfo, XmlRecipients, XmlSwbml, IsEnabled, XmlPrivateData  FROM Trade " +
                    @"WHERE " +
                    @" BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode " +
                    @" AND (IsTerminated=0 OR CreationDate>=@CreationDateLimit);", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDateLimit", MwAccessServer.CurrentOperationDate.AddDays(-7).ToString("yyyy-MM-dd")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            DirectDealPackage_UTS tpkg = new DirectDealPackage_UTS();
                            tpkg.InfoXmlString = sqlDataReader.GetString(1);

                            tpkg.RecipientsXmlString = sqlDataReader.GetString(2);
                            tpkg.SwdmlXmlString = sqlDataReader.GetString(3);

                            tpkg.IsEnabled = sqlDataReader.GetBoolean(4);
                            // Only CreateDirectDeal_UTS names XmlPrivateData in its INSERT, and
                            // the save only rewrites it when a non-empty value is given, so the
                            // column may be NULL. The IsDBNull test turns that into a null string
                            // instead of letting GetString throw.
                            tpkg.PrivateDataXmlString = sqlDataReader.IsDBNull(5) ? null : sqlDataReader.GetString(5);

                            tradeList.Add(tpkg);
                        }
                    }
                }
            }

            return tradeList.ToArray();
        }



        /// <summary>
        /// Listing with the same seven-day window as GetLoginTrades_UTS, but restricted to
        /// IsEnabled=1, so soft-deleted trades are hidden. Instead of an enabled flag, each package
        /// carries a directory-style name built from LocalId.
        /// </summary>
        public TradePackage[] GetLoginTrades(ClientSession clientSession)
        {

            List<TradePackage> tradeList = new List<TradePackage>();

            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);
                // IsEnabled=1 is what makes DeleteTrade and DeleteTrade_UTS take a trade out of
                // this list while it stays in the table.
                using (SqlCommand sqlCommand = new SqlCommand(@"SELECT LocalId, XmlInfo, XmlRecipients, XmlSwbml FROM Trade " +
                    @"WHERE " +
                    @" BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND IsEnabled=1 " +
                    @" AND (IsTerminated=0 OR CreationDate>=@CreationDateLimit);", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDateLimit", MwAccessServer.CurrentOperationDate.AddDays(-7).ToString("yyyy-MM-dd")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            TradePackage tpkg = new TradePackage();
                            // LocalId is padded to at least three digits: 7 becomes "#007", 42
                            // becomes "#042", and 1234 stays "#1234". GetInt32 requires the column
                            // to come back as an int.
                            tpkg.TradeDirectoryName = "#" + sqlDataReader.GetInt32(0).ToString("000");
                            tpkg.InfoString = sqlDataReader.GetString(1);
                            tpkg.RecipientsString = sqlDataReader.GetString(2);
                            tpkg.SwbmlString = sqlDataReader.GetString(3);

                            tradeList.Add(tpkg);
                        }
                    }
                }
            }

            return tradeList.ToArray();
        }

        /// <summary>
        /// Loads the info XML of one live trade (enabled and not terminated) by LocalId, parses it
        /// into a TradeInfo, and returns null when no such row exists. The match has no
        /// CreationDate, so if the same LocalId is open on several days, the first row the reader
        /// yields is used, and the query sets no order.
        /// </summary>
        public TradeInfo GetActiveTradeInfo(ClientSession clientSession, int brokerSpecificIntradayTradeId)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            { 
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                // IsTerminated=0 without the date window of the listings: a closed trade is never
                // returned here, even on its creation day.
                using (SqlCommand sqlCommand = new SqlCommand(@"SELECT XmlInfo FROM Trade " +
                    @"WHERE " +
                    @" BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND LocalId=@LocalId " +
                    @" AND IsEnabled=1 AND IsTerminated=0;", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeId));
                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                    {
                        if (sqlDataReader.Read())
                        {
                            // GetString throws on NULL and LoadXml throws XmlException on
                            // malformed text. Neither is caught, so both reach the caller after
                            // the using blocks have closed the reader and the connection.
                            string sqlTradeInfoAsString = sqlDataReader.GetString(0);
                            XmlDocument sqlTradeInfoAsDocument = new XmlDocument();
                            sqlTradeInfoAsDocument.LoadXml(sqlTradeInfoAsString);
                            return new TradeInfo(sqlTradeInfoAsDocument);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds an enabled trade by its MarkitwireTradeId and returns the broker deal id to
        /// present for it. Only IsEnabled is tested, so terminated trades still match. Returns null
        /// when no row matches or when the stored info has no usable BrokerTradeId.
        /// </summary>
        public string GetTradeBrokerDealId(ClientSession clientSession, string markitwireId)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            { 
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                using (SqlCommand sqlCommand = new SqlCommand(@"SELECT XmlInfo FROM Trade " +
                    @"WHERE " +
                    @" BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND MarkitwireTradeId=@MarkitwireTradeId " +
                    @" AND IsEnabled=1;", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    // markitwireId is bound as given; rows stored with an empty MarkitwireTradeId
                    // (the create methods store a null id as "") match an empty string here.
                    sqlCommand.Parameters.Add(new SqlParameter("@MarkitwireTradeId", markitwireId));
                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                    {
                        if (sqlDataReader.Read())
                        {
                            string sqlTradeInfoAsString = sqlDataReader.GetString(0);
                            XmlDocument sqlTradeInfoAsDocument = new XmlDocument();
                            sqlTradeInfoAsDocument.LoadXml(sqlTradeInfoAsString);
                            TradeInfo tradeInfo = new TradeInfo(sqlTradeInfoAsDocument);
                            // A leg of a trade set gets a composite XML id. For example,
                            // BrokerTradeId "B17" with TradeSetLegId "2" yields
                            // <swbMultiPartDealId><swbBrokerTradeId>B17</swbBrokerTradeId><swbBrokerLegId>2</swbBrokerLegId></swbMultiPartDealId>.
                            if (!string.IsNullOrWhiteSpace(tradeInfo.TradeSetLegId) && !string.IsNullOrWhiteSpace(tradeInfo.BrokerTradeId))
                            {
                                return "<swbMultiPartDealId><swbBrokerTradeId>" + tradeInfo.BrokerTradeId + "</swbBrokerTradeId><swbBrokerLegId>" + tradeInfo.TradeSetLegId + "</swbBrokerLegId></swbMultiPartDealId>";
                            }
                            else if (!string.IsNullOrWhiteSpace(tradeInfo.BrokerTradeId))
                            {
                                return tradeInfo.BrokerTradeId;
                            }
                            else
                            {
                                // A leg id without a broker trade id is not enough for either
                                // form, so the row yields null just as a missing row does.
                                return null;
                            }
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Same lookup as GetActiveTradeInfo, but CreationDate is part of the match, so the same
        /// LocalId on another day is not picked up. creationDate is compared as passed, so it must
        /// match the text the row was created with, yyyy-MM-dd from the create methods or the
        /// delivered date of a direct deal.
        /// </summary>
        public TradeInfo GetActiveTradeInfo_UTS(ClientSession clientSession, int brokerSpecificIntradayTradeId, string creationDate)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                // All five conditions must hold: right firm, right login, this LocalId on this
                // date, still enabled and not yet terminated.
                using (SqlCommand sqlCommand = new SqlCommand(@"SELECT XmlInfo FROM Trade " +
                    @"WHERE " +
                    @" BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND LocalId=@LocalId AND IsEnabled=1 AND IsTerminated=0 AND CreationDate=@CreationDate;", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeId));
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", creationDate));
                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                    {
                        if (sqlDataReader.Read())
                        {
                            string sqlTradeInfoAsString = sqlDataReader.GetString(0);
                            XmlDocument sqlTradeInfoAsDocument = new XmlDocument();
                            sqlTradeInfoAsDocument.LoadXml(sqlTradeInfoAsString);
                            return new TradeInfo(sqlTradeInfoAsDocument);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }





        /// <summary>
        /// Looks up a live trade (enabled and not terminated) by MarkitwireTradeId instead of
        /// LocalId, and returns the parsed info or null. Unlike GetTradeBrokerDealId, a terminated
        /// trade is not found here. If several live rows share the id, the first row read is used.
        /// </summary>
        public TradeInfo GetActiveDealInfo(ClientSession clientSession, string markitwireId)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            { 
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                // The same Markitwire id is matched across all creation dates of this login; no
                // date narrows the search.
                using (SqlCommand sqlCommand = new SqlCommand(@"SELECT XmlInfo FROM Trade " +
                    @"WHERE " +
                    @" BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND MarkitwireTradeId=@MarkitwireTradeId " +
                    @" AND IsEnabled=1 AND IsTerminated=0;", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@MarkitwireTradeId", markitwireId));
                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                    {
                        if (sqlDataReader.Read())
                        {
                            string sqlTradeInfoAsString = sqlDataReader.GetString(0);
                            XmlDocument sqlTradeInfoAsDocument = new XmlDocument();
                            sqlTradeInfoAsDocument.LoadXml(sqlTradeInfoAsString);
                            return new TradeInfo(sqlTradeInfoAsDocument);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the highest BrokerTradeId this login has stored on the current operation date,
        /// or 0 when it stored none that day. Earlier days are ignored, so the value starts again
        /// from 0 on each new operation date.
        /// </summary>
        public int GetMaxBrokerTradeIdFromDatabaseForThisUser(ClientSession clientSession)
        {
            int result = -1;

            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                // Only rows whose CreationDate equals today's operation date, in yyyy-MM-dd form,
                // take part in the maximum.
                string ttd_date_str = MwAccessServer.CurrentOperationDate.ToString("yyyy-MM-dd");

                string sql = @"SELECT max(BrokerTradeId) FROM Trade
							where CreationDate=@CreationDate
							and BrokerageFirmCode = @BrokerageFirmCode
							and BrokerLoginCode = @BrokerLoginCode";
                using (SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection))
                {

                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", ttd_date_str));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    // A null BrokerName is sent as an empty string. That matches the rows the
                    // create methods store for a null name, because they coalesce it the same way.
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName ?? ""));
                    object sqlObj = sqlCommand.ExecuteScalar();
                    // MAX over no rows yields SQL NULL, which ExecuteScalar returns as
                    // DBNull.Value and which is mapped to 0. Any other value is unboxed with
                    // (int), which succeeds only when the scalar comes back as an Int32.
                    result = (sqlObj == System.DBNull.Value) ? 0 : (int)sqlObj;
                }
            }

            return result;
        }

        /// <summary>
        /// Same per-day maximum as the method above, but over LocalId. For example, rows with
        /// LocalId 1, 2 and 5 today give 5, and no rows today give 0.
        /// </summary>
        public int GetMaxLocalIdFromDatabaseForThisUser(ClientSession clientSession)
        {
            int result = -1;

            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                string ttd_date_str = MwAccessServer.CurrentOperationDate.ToString("yyyy-MM-dd");

                // Same firm, login and date filter as the BrokerTradeId query, so both maxima
                // describe the same set of rows.
                string sql = @"SELECT max(LocalId) FROM Trade
							where CreationDate=@CreationDate
							and BrokerageFirmCode = @BrokerageFirmCode
							and BrokerLoginCode = @BrokerLoginCode";
                using (SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection))
                {

                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", ttd_date_str));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName ?? ""));
                    object sqlObj = sqlCommand.ExecuteScalar();
                    result = (sqlObj == System.DBNull.Value) ? 0 : (int)sqlObj;
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts a new trade row on today's operation date with the LocalId chosen by the caller
        /// and returns that same id. Flat columns are copied from tradeInfo or derived by
        /// TradeReader from the recipients and swbml XML, while the three XML documents are stored
        /// whole.
        /// </summary>
        public int CreateTrade(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradeInfo tradeInfo, string xmlRecipients, string xmlSwbml)
        {
            // The reader is built before any connection opens, so an exception from its
            // constructor stops the call before anything is written.
            TradeReader tradeReader = new TradeReader(xmlRecipients, xmlSwbml);
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            { 
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                // Thirty columns are listed with thirty parameters in the same order. SQL Server
                // binds parameters by name, so the order of the Add calls below does not matter,
                // but every name here needs a matching Add.
                using (SqlCommand sqlCommand = new SqlCommand(@"INSERT INTO Trade " +
                    @" (CreationDate, BrokerageFirmCode, LocalId, XmlInfo, XmlRecipients, XmlSwbml, TradeState, " +
                    @" BrokerLoginCode, BrokerTradeId, TradeSetLegId, MarkitwireTradeId, UnderlyingDescription, DealDescription, DocumentTypeCode, DerivativeType, Size, " +
                    @" PartyABank, PartyALegalEntityBIC, PartyATrader, PartyAFee, PartyAFeeCurrency, " +
                    @" PartyBBank, PartyBLegalEntityBIC, PartyBTrader, PartyBFee, PartyBFeeCurrency, " +
                    @" TradeDirection, SubmitErrorMessage, AcceptedByPartyA, AcceptedByPartyB) " +
                    @" VALUES " +
                    @" (@CreationDate, @BrokerageFirmCode, @LocalId, @XmlInfo, @XmlRecipients, @XmlSwbml, @TradeState, " +
                    @" @BrokerLoginCode, @BrokerTradeId, @TradeSetLegId, @MarkitwireTradeId, @UnderlyingDescription, @DealDescription, @DocumentTypeCode, @DerivativeType, @Size, " +
                    @" @PartyABank, @PartyALegalEntityBIC, @PartyATrader, @PartyAFee, @PartyAFeeCurrency, " +
                    @" @PartyBBank, @PartyBLegalEntityBIC, @PartyBTrader, @PartyBFee, @PartyBFeeCurrency, " +
                    @" @TradeDirection, @SubmitErrorMessage, @AcceptedByPartyA, @AcceptedByPartyB);", sqlConnection))
                {
                    // CreationDate is the server's operation date, not a value from tradeInfo. The
                    // per-day maximum queries and the date-scoped lookups and deletes compare
                    // against this same string.
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", MwAccessServer.CurrentOperationDate.ToString("yyyy-MM-dd")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeId));
                    // A size of -1 makes the parameter nvarchar(max), so large XML documents are
                    // sent whole rather than cut to a fixed length.
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlInfo", System.Data.SqlDbType.NVarChar, -1)).Value = tradeInfo.InfoXmlDocument.InnerXml;
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlRecipients", System.Data.SqlDbType.NVarChar, -1)).Value = xmlRecipients;
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlSwbml", System.Data.SqlDbType.NVarChar, -1)).Value = xmlSwbml;
                    // Missing text fields from tradeInfo and the reader are stored as empty
                    // strings rather than NULL, so later equality filters such as the
                    // MarkitwireTradeId lookups compare against "".
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeState", (tradeInfo.TradeState ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName ?? ""));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerTradeId", (tradeInfo.BrokerTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeSetLegId", (tradeInfo.TradeSetLegId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@MarkitwireTradeId", (tradeInfo.MarkitwireTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@UnderlyingDescription", (tradeInfo.UnderlyingDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DealDescription", (tradeInfo.DealDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DocumentTypeCode", (tradeInfo.DocumentTypeCode ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DerivativeType", (tradeReader.GetDerivativeType() ?? "")));
                    // GetSize() is converted to text here, so the Size column receives its string
                    // form, e.g. "1000000".
                    sqlCommand.Parameters.Add(new SqlParameter("@Size", (tradeReader.GetSize().ToString() ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyABank", (tradeReader.GetPartyBank(true) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyALegalEntityBIC", (tradeInfo.PartyALegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyATrader", (tradeReader.GetTrader(true) ?? "")));
                    // Fee and fee currency are passed as the reader returns them, without the
                    // empty-string fallback used for the text fields.
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyAFee", tradeReader.GetFee(true)));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyAFeeCurrency", tradeReader.GetFeeCurrency(true)));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBBank", (tradeReader.GetPartyBank(false) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBLegalEntityBIC", (tradeInfo.PartyBLegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBTrader", (tradeReader.GetTrader(false) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBFee", tradeReader.GetFee(false)));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBFeeCurrency", tradeReader.GetFeeCurrency(false)));
                    // TradeDirectionDiagram and ErrorMessage are passed as they are here; the save
                    // methods, by contrast, replace a null with "".
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeDirection", (tradeInfo.TradeDirectionDiagram)));
                    sqlCommand.Parameters.Add(new SqlParameter("@SubmitErrorMessage", tradeInfo.ErrorMessage));
                    // Only the exact lower-case string "true" stores true. "True", "1", an empty
                    // string or null all store false.
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyA", ("true"==tradeInfo.AcceptedByPartyA)));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyB", ("true" == tradeInfo.AcceptedByPartyB)));
                    
                    sqlCommand.ExecuteNonQuery();
                }
            }

            // The caller's id is echoed back; nothing is read from the database after the insert.
            return brokerSpecificIntradayTradeId;
        }


        /// <summary>
        /// Like CreateTrade, but the LocalId is allocated here by SqlLogin.GetNextTradeLocalId for
        /// today's date, firm and login, on the same connection. It is written into
        /// tradeInfo.BrokerSpecificIntradayTradeId as text, and because the method returns nothing,
        /// that property is how the caller learns the new id.
        /// </summary>
        public void CreateTrade_UTS(ClientSession clientSession, TradeInfo tradeInfo, string xmlRecipients, string xmlSwbml)
        {
            TradeReader tradeReader = new TradeReader(xmlRecipients, xmlSwbml);
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);
                // Computed once and used both for the id allocation and for the inserted
                // CreationDate, so both refer to the same day.
                string creationDate = MwAccessServer.CurrentOperationDate.ToString("yyyy-MM-dd");

                // Runs before the INSERT is prepared; the id it returns is the one bound to
                // @LocalId below.
                int localId = SqlLogin.GetNextTradeLocalId(sqlConnection, creationDate, firmCode, clientSession.BrokerName);
                tradeInfo.BrokerSpecificIntradayTradeId = localId.ToString();

                using (SqlCommand sqlCommand = new SqlCommand(@"INSERT INTO Trade " +
                    @" (CreationDate, BrokerageFirmCode, LocalId, XmlInfo, XmlRecipients, XmlSwbml, TradeState, " +
                    @" BrokerLoginCode, BrokerTradeId, TradeSetLegId, MarkitwireTradeId, UnderlyingDescription, DealDescription, DocumentTypeCode, DerivativeType, Size, " +
                    @" PartyABank, PartyALegalEntityBIC, PartyATrader, PartyAFee, PartyAFeeCurrency, " +
                    @" PartyBBank, PartyBLegalEntityBIC, PartyBTrader, PartyBFee, PartyBFeeCurrency, " +
                    @" TradeDirection, SubmitErrorMessage, AcceptedByPartyA, AcceptedByPartyB) " +
                    @" VALUES " +
                    @" (@CreationDate, @BrokerageFirmCode, @LocalId, @XmlInfo, @XmlRecipients, @XmlSwbml, @TradeState, " +
                    @" @BrokerLoginCode, @BrokerTradeId, @TradeSetLegId, @MarkitwireTradeId, @UnderlyingDescription, @DealDescription, @DocumentTypeCode, @DerivativeType, @Size, " +
                    @" @PartyABank, @PartyALegalEntityBIC, @PartyATrader, @PartyAFee, @PartyAFeeCurrency, " +
                    @" @PartyBBank, @PartyBLegalEntityBIC, @PartyBTrader, @PartyBFee, @PartyBFeeCurrency, " +
                    @" @TradeDirection, @SubmitErrorMessage, @AcceptedByPartyA, @AcceptedByPartyB);", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", creationDate));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", localId));
                    // The info XML is read after BrokerSpecificIntradayTradeId has been assigned
                    // above, so the order of these two steps decides which state of tradeInfo is
                    // stored.
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlInfo", System.Data.SqlDbType.NVarChar, -1)).Value = tradeInfo.InfoXmlDocument.InnerXml;
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlRecipients", System.Data.SqlDbType.NVarChar, -1)).Value = xmlRecipients;
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlSwbml", System.Data.SqlDbType.NVarChar, -1)).Value = xmlSwbml;
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeState", (tradeInfo.TradeState ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName ?? ""));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerTradeId", (tradeInfo.BrokerTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeSetLegId", (tradeInfo.TradeSetLegId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@MarkitwireTradeId", (tradeInfo.MarkitwireTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@UnderlyingDescription", (tradeInfo.UnderlyingDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DealDescription", (tradeInfo.DealDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DocumentTypeCode", (tradeInfo.DocumentTypeCode ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DerivativeType", (tradeReader.GetDerivativeType() ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@Size", (tradeReader.GetSize().ToString() ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyABank", (tradeReader.GetPartyBank(true) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyALegalEntityBIC", (tradeInfo.PartyALegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyATrader", (tradeReader.GetTrader(true) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyAFee", tradeReader.GetFee(true)));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyAFeeCurrency", tradeReader.GetFeeCurrency(true)));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBBank", (tradeReader.GetPartyBank(false) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBLegalEntityBIC", (tradeInfo.PartyBLegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBTrader", (tradeReader.GetTrader(false) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBFee", tradeReader.GetFee(false)));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBFeeCurrency", tradeReader.GetFeeCurrency(false)));
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeDirection", (tradeInfo.TradeDirectionDiagram)));
                    sqlCommand.Parameters.Add(new SqlParameter("@SubmitErrorMessage", tradeInfo.ErrorMessage));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyA", ("true" == tradeInfo.AcceptedByPartyA)));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyB", ("true" == tradeInfo.AcceptedByPartyB)));

                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts a direct deal into the same Trade table as ordinary trades. The swdml document
        /// is stored in the XmlSwbml column, and xmlPrivateData goes into XmlPrivateData, a column
        /// the other create methods do not set.
        /// </summary>
        public void CreateDirectDeal_UTS(ClientSession clientSession, TradeInfo tradeInfo, string xmlRecipients, string xmlSwdml, string xmlPrivateData)
        {
            TradeReader tradeReader = new TradeReader(xmlRecipients, xmlSwdml);
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);
                string creationDate = MwAccessServer.CurrentOperationDate.ToString("yyyy-MM-dd");

                //WARN: a la fin du jour CLS peut renvoyer un tradeEvent avec une creationDate a J+1.
                if (!string.IsNullOrEmpty(tradeInfo.CreationDateYear))
                {
                    // Override CreationDate system date with trade date delivered by autodealer.
                    creationDate = tradeInfo.CreationDate;
                    // Reached only when the delivered trade carries a creation year. The test
                    // reads CreationDateYear while the value used is CreationDate, and the
                    // override is logged at debug level so a deal filed under another day can be
                    // traced.
                    log.Debug("Creating trade '" + tradeInfo.MarkitwireTradeId + "' with CreationDate=" + creationDate);
                }

                // Allocated after the date override, so GetNextTradeLocalId receives the date the
                // row is actually stored under rather than the operation date.
                int localId = SqlLogin.GetNextTradeLocalId(sqlConnection, creationDate, firmCode, clientSession.BrokerName);
                tradeInfo.BrokerSpecificIntradayTradeId = localId.ToString();

                // The same thirty columns as CreateTrade plus XmlPrivateData, thirty-one in all,
                // each with a parameter of the same name.
                using (SqlCommand sqlCommand = new SqlCommand(@"INSERT INTO Trade " +
                    @" (CreationDate, BrokerageFirmCode, LocalId, XmlInfo, XmlRecipients, XmlSwbml, TradeState, " +
                    @" BrokerLoginCode, BrokerTradeId, TradeSetLegId, MarkitwireTradeId, UnderlyingDescription, DealDescription, DocumentTypeCode, DerivativeType, Size, " +
                    @" PartyABank, PartyALegalEntityBIC, PartyATrader, PartyAFee, PartyAFeeCurrency, " +
                    @" PartyBBank, PartyBLegalEntityBIC, PartyBTrader, PartyBFee, PartyBFeeCurrency, " +
                    @" TradeDirection, SubmitErrorMessage, AcceptedByPartyA, AcceptedByPartyB, XmlPrivateData) " +
                    @" VALUES " +
                    @" (@CreationDate, @BrokerageFirmCode, @LocalId, @XmlInfo, @XmlRecipients, @XmlSwbml, @TradeState, " +
                    @" @BrokerLoginCode, @BrokerTradeId, @TradeSetLegId, @MarkitwireTradeId, @UnderlyingDescription, @DealDescription, @DocumentTypeCode, @DerivativeType, @Size, " +
                    @" @PartyABank, @PartyALegalEntityBIC, @PartyATrader, @PartyAFee, @PartyAFeeCurrency, " +
                    @" @PartyBBank, @PartyBLegalEntityBIC, @PartyBTrader, @PartyBFee, @PartyBFeeCurrency, " +
                    @" @TradeDirection, @SubmitErrorMessage, @AcceptedByPartyA, @AcceptedByPartyB, @XmlPrivateData);", sqlConnection))
                {
                    // Uses the possibly overridden date, so the row, its LocalId and later
                    // date-scoped lookups such as GetActiveTradeInfo_UTS and SaveDirectDeal_UTS
                    // all refer to the delivered date.
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", creationDate));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", localId));
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlInfo", System.Data.SqlDbType.NVarChar, -1)).Value = tradeInfo.InfoXmlDocument.InnerXml;
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlRecipients", System.Data.SqlDbType.NVarChar, -1)).Value = xmlRecipients;
                    // The swdml text is bound under the @XmlSwbml name, so it fills the XmlSwbml
                    // column that GetLoginDirectDeals_UTS reads back as SwdmlXmlString.
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlSwbml", System.Data.SqlDbType.NVarChar, -1)).Value = xmlSwdml;
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeState", (tradeInfo.TradeState ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName ?? ""));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerTradeId", (tradeInfo.BrokerTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeSetLegId", (tradeInfo.TradeSetLegId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@MarkitwireTradeId", (tradeInfo.MarkitwireTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@UnderlyingDescription", (tradeInfo.UnderlyingDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DealDescription", (tradeInfo.DealDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DocumentTypeCode", (tradeInfo.DocumentTypeCode ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DerivativeType", (tradeReader.GetDerivativeType() ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@Size", (tradeReader.GetSize().ToString() ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyABank", (tradeReader.GetPartyBank(true) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyALegalEntityBIC", (tradeInfo.PartyALegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyATrader", (tradeReader.GetTrader(true) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyAFee", tradeReader.GetFee(true)));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyAFeeCurrency", tradeReader.GetFeeCurrency(true)));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBBank", (tradeReader.GetPartyBank(false) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBLegalEntityBIC", (tradeInfo.PartyBLegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBTrader", (tradeReader.GetTrader(false) ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBFee", tradeReader.GetFee(false)));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBFeeCurrency", tradeReader.GetFeeCurrency(false)));
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeDirection", (tradeInfo.TradeDirectionDiagram)));
                    sqlCommand.Parameters.Add(new SqlParameter("@SubmitErrorMessage", tradeInfo.ErrorMessage));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyA", ("true" == tradeInfo.AcceptedByPartyA)));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyB", ("true" == tradeInfo.AcceptedByPartyB)));
                    // Bound as nvarchar(max) like the other XML documents; GetLoginDirectDeals_UTS
                    // reads it back through an IsDBNull test.
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlPrivateData", System.Data.SqlDbType.NVarChar, -1)).Value = xmlPrivateData;

                    sqlCommand.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Rewrites an open trade row of this login from the current tradeInfo and, with terminated
        /// set to true, closes it in the same statement. The UPDATE text is assembled piece by
        /// piece: optional SET clauses appear only for the inputs that were given, and the
        /// parameters added below mirror them. There is no CreationDate test, so every open row of
        /// this login with that LocalId is updated.
        /// </summary>
        public void SaveActiveTrade(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradeInfo tradeInfo, string xmlRecipient, string xmlSwbml, bool terminated)
        {
            TradeReader tradeReader = null;
            // Derived columns need both documents, so the reader exists only when recipients and
            // swbml are both non-empty. With either one missing, DerivativeType, Size and the
            // bank, trader and fee columns keep their stored values.
            if(!string.IsNullOrEmpty(xmlRecipient) && !string.IsNullOrEmpty(xmlSwbml))
            {
                tradeReader = new TradeReader(xmlRecipient, xmlSwbml);
            }
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            { 
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                // XmlInfo is the only XML column replaced on every call; the other XML columns
                // depend on what was passed.
                string sql = "UPDATE Trade SET XmlInfo=@XmlInfo ";
                // A null or empty xmlRecipient leaves the stored XmlRecipients as it is instead of
                // blanking it, and xmlSwbml is handled the same way next.
                if (!string.IsNullOrEmpty(xmlRecipient))
                {
                    sql += ", XmlRecipients=@XmlRecipients";

                }
                if (!string.IsNullOrEmpty(xmlSwbml))
                {
                    sql += ", XmlSwbml=@XmlSwbml";
                }
                // IsTerminated is both set and tested. The WHERE below matches only
                // IsTerminated=0, so once a call with terminated=true has closed the row, later
                // saves for that LocalId match nothing and change nothing.
                sql += ", IsTerminated=@IsTerminated";
                sql += ", TradeState=@TradeState, BrokerTradeId=@BrokerTradeId, MarkitwireTradeId=@MarkitwireTradeId, UnderlyingDescription=@UnderlyingDescription";
                sql += ", DealDescription=@DealDescription, DocumentTypeCode=@DocumentTypeCode, PartyALegalEntityBIC=@PartyALegalEntityBIC, PartyBLegalEntityBIC=@PartyBLegalEntityBIC";
                sql += ", TradeDirection=@TradeDirection, SubmitErrorMessage=@SubmitErrorMessage, AcceptedByPartyA=@AcceptedByPartyA, AcceptedByPartyB=@AcceptedByPartyB ";
                if (tradeReader != null)
                {
                    sql += ", DerivativeType=@DerivativeType, Size=@Size";
                    sql += ", PartyABank=@PartyABank, PartyATrader=@PartyATrader,PartyAFee=@PartyAFee,PartyAFeeCurrency=@PartyAFeeCurrency";
                    sql += ", PartyBBank=@PartyBBank, PartyBTrader=@PartyBTrader,PartyBFee=@PartyBFee,PartyBFeeCurrency=@PartyBFeeCurrency";                    
                }
                sql += @" WHERE ";
                // A match of zero rows is not treated as an error; ExecuteNonQuery reports the
                // count and it is ignored.
                sql += @"  BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND LocalId=@LocalId AND IsTerminated=0;";

                using (SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeId));
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlInfo", System.Data.SqlDbType.NVarChar, -1)).Value = tradeInfo.InfoXmlDocument.InnerXml;
                    // Each conditional Add repeats the condition used when building the SQL text.
                    // A SET clause without its parameter makes SQL Server reject the statement for
                    // an undeclared variable.
                    if (!string.IsNullOrEmpty(xmlRecipient))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@XmlRecipients", System.Data.SqlDbType.NVarChar, -1)).Value = xmlRecipient;
                    }
                    if (!string.IsNullOrEmpty(xmlSwbml))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@XmlSwbml", System.Data.SqlDbType.NVarChar, -1)).Value = xmlSwbml;
                    }
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeState", (tradeInfo.TradeState ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerTradeId", (tradeInfo.BrokerTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@MarkitwireTradeId", (tradeInfo.MarkitwireTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@UnderlyingDescription", (tradeInfo.UnderlyingDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DealDescription", (tradeInfo.DealDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DocumentTypeCode", (tradeInfo.DocumentTypeCode ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyALegalEntityBIC", (tradeInfo.PartyALegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBLegalEntityBIC", (tradeInfo.PartyBLegalEntityBIC ?? "")));
                    // Here a null direction or error message is stored as an empty string, so a
                    // save clears an earlier value when tradeInfo no longer has one.
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeDirection", (tradeInfo.TradeDirectionDiagram ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@SubmitErrorMessage", (tradeInfo.ErrorMessage ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyA", ("true" == tradeInfo.AcceptedByPartyA)));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyB", ("true" == tradeInfo.AcceptedByPartyB)));
                    sqlCommand.Parameters.Add(new SqlParameter("@IsTerminated", terminated));

                    // Added only when the reader exists, which is exactly when the matching SET
                    // clauses were appended. These values go in without empty-string fallbacks,
                    // and Size keeps the type GetSize returns instead of being turned into text as
                    // in the create methods.
                    if (tradeReader != null)
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@DerivativeType", tradeReader.GetDerivativeType()));
                        sqlCommand.Parameters.Add(new SqlParameter("@Size", tradeReader.GetSize()));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyABank", tradeReader.GetPartyBank(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyATrader", tradeReader.GetTrader(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyAFee", tradeReader.GetFee(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyAFeeCurrency", tradeReader.GetFeeCurrency(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBBank", tradeReader.GetPartyBank(false)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBTrader", tradeReader.GetTrader(false)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBFee", tradeReader.GetFee(false)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBFeeCurrency", tradeReader.GetFeeCurrency(false)));
                    }
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same partial update as SaveActiveTrade, but the row is also matched by CreationDate,
        /// taken from tradeInfo.CreationDate. Only the open row with that LocalId on that day is
        /// touched, and if the date text differs from the stored one, no row is updated.
        /// </summary>
        public void SaveActiveTrade_UTS(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradeInfo tradeInfo, string xmlRecipient, string xmlSwbml, bool terminated)
        {
            string creationDate = tradeInfo.CreationDate;
            // Logged at info level before any database work, so the attempt is recorded even if
            // opening the connection or the update later throws.
            log.Info("SqlTrace.SaveActiveTrade_UTS " + clientSession.BrokerName + " creationDate=" + creationDate + " brokerSpecificIntradayTradeId =" + brokerSpecificIntradayTradeId.ToString());
            TradeReader tradeReader = null;
            if (!string.IsNullOrEmpty(xmlRecipient) && !string.IsNullOrEmpty(xmlSwbml))
            {
                tradeReader = new TradeReader(xmlRecipient, xmlSwbml);
            }
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                string sql = "UPDATE Trade SET XmlInfo=@XmlInfo ";
                if (!string.IsNullOrEmpty(xmlRecipient))
                {
                    sql += ", XmlRecipients=@XmlRecipients";

                }
                if (!string.IsNullOrEmpty(xmlSwbml))
                {
                    sql += ", XmlSwbml=@XmlSwbml";
                }
                sql += ", IsTerminated=@IsTerminated";
                sql += ", TradeState=@TradeState, BrokerTradeId=@BrokerTradeId, MarkitwireTradeId=@MarkitwireTradeId, UnderlyingDescription=@UnderlyingDescription";
                sql += ", DealDescription=@DealDescription, DocumentTypeCode=@DocumentTypeCode, PartyALegalEntityBIC=@PartyALegalEntityBIC, PartyBLegalEntityBIC=@PartyBLegalEntityBIC";
                sql += ", TradeDirection=@TradeDirection, SubmitErrorMessage=@SubmitErrorMessage, AcceptedByPartyA=@AcceptedByPartyA, AcceptedByPartyB=@AcceptedByPartyB ";
                if (tradeReader != null)
                {
                    sql += ", DerivativeType=@DerivativeType, Size=@Size";
                    sql += ", PartyABank=@PartyABank, PartyATrader=@PartyATrader,PartyAFee=@PartyAFee,PartyAFeeCurrency=@PartyAFeeCurrency";
                    sql += ", PartyBBank=@PartyBBank, PartyBTrader=@PartyBTrader,PartyBFee=@PartyBFee,PartyBFeeCurrency=@PartyBFeeCurrency";
                }
                sql += @" WHERE ";
                // Adding CreationDate keeps a LocalId that recurs on another day out of the
                // update.
                sql += @"  BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND LocalId=@LocalId AND IsTerminated=0 AND CreationDate=@CreationDate;";

                using (SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeId));
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", creationDate));
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlInfo", System.Data.SqlDbType.NVarChar, -1)).Value = tradeInfo.InfoXmlDocument.InnerXml;
                    if (!string.IsNullOrEmpty(xmlRecipient))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@XmlRecipients", System.Data.SqlDbType.NVarChar, -1)).Value = xmlRecipient;
                    }
                    if (!string.IsNullOrEmpty(xmlSwbml))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@XmlSwbml", System.Data.SqlDbType.NVarChar, -1)).Value = xmlSwbml;
                    }
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeState", (tradeInfo.TradeState ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerTradeId", (tradeInfo.BrokerTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@MarkitwireTradeId", (tradeInfo.MarkitwireTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@UnderlyingDescription", (tradeInfo.UnderlyingDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DealDescription", (tradeInfo.DealDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DocumentTypeCode", (tradeInfo.DocumentTypeCode ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyALegalEntityBIC", (tradeInfo.PartyALegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBLegalEntityBIC", (tradeInfo.PartyBLegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeDirection", (tradeInfo.TradeDirectionDiagram ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@SubmitErrorMessage", (tradeInfo.ErrorMessage ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyA", ("true" == tradeInfo.AcceptedByPartyA)));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyB", ("true" == tradeInfo.AcceptedByPartyB)));
                    sqlCommand.Parameters.Add(new SqlParameter("@IsTerminated", terminated));

                    if (tradeReader != null)
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@DerivativeType", tradeReader.GetDerivativeType()));
                        sqlCommand.Parameters.Add(new SqlParameter("@Size", tradeReader.GetSize()));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyABank", tradeReader.GetPartyBank(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyATrader", tradeReader.GetTrader(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyAFee", tradeReader.GetFee(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyAFeeCurrency", tradeReader.GetFeeCurrency(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBBank", tradeReader.GetPartyBank(false)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBTrader", tradeReader.GetTrader(false)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBFee", tradeReader.GetFee(false)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBFeeCurrency", tradeReader.GetFeeCurrency(false)));
                    }
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Direct-deal counterpart of SaveActiveTrade_UTS: the same date-scoped partial update,
        /// plus XmlPrivateData, which, like the recipients and swdml documents, is overwritten only
        /// when a non-empty value is passed.
        /// </summary>
        public void SaveDirectDeal_UTS(ClientSession clientSession, int brokerSpecificIntradayTradeId, TradeInfo tradeInfo, string xmlRecipient, string xmlSwdml, string xmlPrivateData, bool terminated)
        {
            string creationDate = tradeInfo.CreationDate;
            // Logged at info level with the login, the creation date and the LocalId before any
            // database work starts.
            log.Info("SqlTrace.SaveActiveTrade_UTS " + clientSession.BrokerName + " creationDate=" + creationDate + " brokerSpecificIntradayTradeId =" + brokerSpecificIntradayTradeId.ToString());
            TradeReader tradeReader = null;
            if (!string.IsNullOrEmpty(xmlRecipient) && !string.IsNullOrEmpty(xmlSwdml))
            {
                tradeReader = new TradeReader(xmlRecipient, xmlSwdml);
            }
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                string sql = "UPDATE Trade SET XmlInfo=@XmlInfo ";
                if (!string.IsNullOrEmpty(xmlRecipient))
                {
                    sql += ", XmlRecipients=@XmlRecipients";

                }
                if (!string.IsNullOrEmpty(xmlSwdml))
                {
                    // The placeholder is @XmlSwdml while the column is XmlSwbml. The Add below
                    // uses the same @XmlSwdml name, and the two must stay identical.
                    sql += ", XmlSwbml=@XmlSwdml";
                }
                // Checked on its own, so private data can be refreshed while the recipients or
                // swdml documents stay unchanged, and the other way round.
                if (!string.IsNullOrEmpty(xmlPrivateData))
                {
                    sql += ", XmlPrivateData=@XmlPrivateData";
                }
                sql += ", IsTerminated=@IsTerminated";
                sql += ", TradeState=@TradeState, BrokerTradeId=@BrokerTradeId, MarkitwireTradeId=@MarkitwireTradeId, UnderlyingDescription=@UnderlyingDescription";
                sql += ", DealDescription=@DealDescription, DocumentTypeCode=@DocumentTypeCode, PartyALegalEntityBIC=@PartyALegalEntityBIC, PartyBLegalEntityBIC=@PartyBLegalEntityBIC";
                sql += ", TradeDirection=@TradeDirection, SubmitErrorMessage=@SubmitErrorMessage, AcceptedByPartyA=@AcceptedByPartyA, AcceptedByPartyB=@AcceptedByPartyB ";
                if (tradeReader != null)
                {
                    sql += ", DerivativeType=@DerivativeType, Size=@Size";
                    sql += ", PartyABank=@PartyABank, PartyATrader=@PartyATrader,PartyAFee=@PartyAFee,PartyAFeeCurrency=@PartyAFeeCurrency";
                    sql += ", PartyBBank=@PartyBBank, PartyBTrader=@PartyBTrader,PartyBFee=@PartyBFee,PartyBFeeCurrency=@PartyBFeeCurrency";
                }
                sql += @" WHERE ";
                sql += @"  BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND LocalId=@LocalId AND IsTerminated=0 AND CreationDate=@CreationDate;";

                using (SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeId));
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", creationDate));
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlInfo", System.Data.SqlDbType.NVarChar, -1)).Value = tradeInfo.InfoXmlDocument.InnerXml;
                    if (!string.IsNullOrEmpty(xmlRecipient))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@XmlRecipients", System.Data.SqlDbType.NVarChar, -1)).Value = xmlRecipient;
                    }
                    if (!string.IsNullOrEmpty(xmlSwdml))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@XmlSwdml", System.Data.SqlDbType.NVarChar, -1)).Value = xmlSwdml;
                    }
                    if (!string.IsNullOrEmpty(xmlPrivateData))
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@XmlPrivateData", System.Data.SqlDbType.NVarChar, -1)).Value = xmlPrivateData;
                    }

                    sqlCommand.Parameters.Add(new SqlParameter("@TradeState", (tradeInfo.TradeState ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerTradeId", (tradeInfo.BrokerTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@MarkitwireTradeId", (tradeInfo.MarkitwireTradeId ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@UnderlyingDescription", (tradeInfo.UnderlyingDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DealDescription", (tradeInfo.DealDescription ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@DocumentTypeCode", (tradeInfo.DocumentTypeCode ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyALegalEntityBIC", (tradeInfo.PartyALegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@PartyBLegalEntityBIC", (tradeInfo.PartyBLegalEntityBIC ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@TradeDirection", (tradeInfo.TradeDirectionDiagram ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@SubmitErrorMessage", (tradeInfo.ErrorMessage ?? "")));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyA", ("true" == tradeInfo.AcceptedByPartyA)));
                    sqlCommand.Parameters.Add(new SqlParameter("@AcceptedByPartyB", ("true" == tradeInfo.AcceptedByPartyB)));
                    sqlCommand.Parameters.Add(new SqlParameter("@IsTerminated", terminated));

                    // The derived columns are refreshed only when both recipients and swdml were
                    // given, exactly as in the trade saves.
                    if (tradeReader != null)
                    {
                        sqlCommand.Parameters.Add(new SqlParameter("@DerivativeType", tradeReader.GetDerivativeType()));
                        sqlCommand.Parameters.Add(new SqlParameter("@Size", tradeReader.GetSize()));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyABank", tradeReader.GetPartyBank(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyATrader", tradeReader.GetTrader(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyAFee", tradeReader.GetFee(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyAFeeCurrency", tradeReader.GetFeeCurrency(true)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBBank", tradeReader.GetPartyBank(false)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBTrader", tradeReader.GetTrader(false)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBFee", tradeReader.GetFee(false)));
                        sqlCommand.Parameters.Add(new SqlParameter("@PartyBFeeCurrency", tradeReader.GetFeeCurrency(false)));
                    }
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// Soft delete: the row is kept with IsEnabled=0, so it disappears from GetLoginTrades but
        /// still appears in the _UTS listings and the history. Only open trades are affected, and
        /// the match is by LocalId on the creation date tradeDate, in the stored date format.
        /// </summary>
        public void DeleteTrade(ClientSession clientSession, string tradeDate, int brokerSpecificIntradayTradeId)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            { 
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                string sql = "UPDATE Trade SET IsEnabled=0 ";
                sql += @" WHERE ";
                sql += @"  BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND LocalId=@LocalId AND IsTerminated=0 AND CreationDate=@CreationDate;";
                using (SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeId));
                    // When no row matches, for example because the trade is already terminated or
                    // was created on another day, ExecuteNonQuery's count of zero is ignored and
                    // no error is raised.
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", tradeDate));
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs the same UPDATE as DeleteTrade with the same four-part match. Either entry point
        /// hides the trade from GetLoginTrades and from every lookup that requires IsEnabled=1:
        /// GetActiveTradeInfo, GetActiveTradeInfo_UTS, GetActiveDealInfo and GetTradeBrokerDealId.
        /// </summary>
        public void DeleteTrade_UTS(ClientSession clientSession, string tradeDate, int brokerSpecificIntradayTradeId)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                string sql = "UPDATE Trade SET IsEnabled=0 ";
                sql += @" WHERE ";
                sql += @"  BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND LocalId=@LocalId AND IsTerminated=0 AND CreationDate=@CreationDate;";
                using (SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeId));
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", tradeDate));
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts a trade set row dated with today's operation date, with a caller-chosen string
        /// LocalId, the broker trade set id, the info XML and the EQ data set XML. Unlike trades,
        /// no derived columns are filled and nothing is returned.
        /// </summary>
        public void CreateTradeSet(ClientSession clientSession, string brokerSpecificIntradayTradeSetId, TradeSetInfo tradeSetInfo, string xmlTradeSetEqDataSet)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                using (SqlCommand sqlCommand = new SqlCommand(@"INSERT INTO TradeSet " +
                @" (CreationDate, BrokerageFirmCode, BrokerLoginCode, LocalId, BrokerTradeId, XmlInfo, XmlTradeSetEqDataSet) " +
                @" VALUES " +
                @" (@CreationDate, @BrokerageFirmCode, @BrokerLoginCode, @LocalId, @BrokerTradeId, @XmlInfo, @XmlTradeSetEqDataSet);", sqlConnection))
                {
                    // The seven-day window in GetLoginTradeSets is measured against this stored
                    // date.
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDate", MwAccessServer.CurrentOperationDate.ToString("yyyy-MM-dd")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    // A trade set's LocalId is bound as a string, unlike the integer LocalId of
                    // trades; GetLoginTradeSets reads it back with GetString.
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeSetId));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerTradeId", tradeSetInfo.BrokerTradeSetId));
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlInfo", System.Data.SqlDbType.NVarChar, -1)).Value = tradeSetInfo.InfoXmlDocument.InnerXml;
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlTradeSetEqDataSet", System.Data.SqlDbType.NVarChar, -1)).Value = xmlTradeSetEqDataSet;
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Lists trade sets by the same rule as trades: open ones of any age plus closed ones
        /// created on or after the operation date minus seven days. There is no IsEnabled test;
        /// DeleteTradeSet removes rows outright.
        /// </summary>
        public TradeSetPackage[] GetLoginTradeSets(ClientSession clientSession)
        {

            List<TradeSetPackage> tradeList = new List<TradeSetPackage>();

            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            {
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);
                using (SqlCommand sqlCommand = new SqlCommand(@"SELECT LocalId, XmlInfo, XmlTradeSetEqDataSet FROM TradeSet " +
                    @"WHERE " +
                    @" BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode " +
                    @" AND (IsTerminated=0 OR CreationDate>=@CreationDateLimit);", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@CreationDateLimit", MwAccessServer.CurrentOperationDate.AddDays(-7).ToString("yyyy-MM-dd")));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                    {
                        while (sqlDataReader.Read())
                        {
                            TradeSetPackage tpkg = new TradeSetPackage();
                            // LocalId is read as text and prefixed as it is, without the zero
                            // padding used for trade names, so "12" becomes "#12".
                            tpkg.TradeSetDirectoryName = "#" + sqlDataReader.GetString(0);
                            tpkg.InfoString = sqlDataReader.GetString(1);

                            // GetString throws on NULL, so XmlInfo and XmlTradeSetEqDataSet must
                            // be filled for every trade set listed.
                            tpkg.TradeSet_EQ_String = sqlDataReader.GetString(2);

                            tradeList.Add(tpkg);
                        }
                    }
                }
            }

            return tradeList.ToArray();
        }


        /// <summary>
        /// Overwrites both XML documents of an open trade set and sets IsTerminated. A set that is
        /// already terminated matches no row and stays as it was. No CreationDate is tested, so
        /// every open set of this login with that LocalId is updated.
        /// </summary>
        public void SaveTradeSet(ClientSession clientSession, string brokerSpecificIntradayTradeSetId, TradeSetInfo tradeSetInfo, string xmlTradeSetEqDataSet, bool terminated)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            { 
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                // Both XML columns are always written, including empty strings, with none of the
                // skip-if-empty logic of the trade saves.
                using (SqlCommand sqlCommand = new SqlCommand(@"UPDATE TradeSet SET XmlInfo=@XmlInfo" +
                    @", XmlTradeSetEqDataSet=@XmlTradeSetEqDataSet" + 
                    @",IsTerminated=@IsTerminated" +
                    @" WHERE " +
                    @"  BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND LocalId=@LocalId AND IsTerminated=0;", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeSetId));
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlInfo", System.Data.SqlDbType.NVarChar, -1)).Value = tradeSetInfo.InfoXmlDocument.InnerXml;
                    sqlCommand.Parameters.Add(new SqlParameter("@XmlTradeSetEqDataSet", System.Data.SqlDbType.NVarChar, -1)).Value = xmlTradeSetEqDataSet;
                    sqlCommand.Parameters.Add(new SqlParameter("@IsTerminated", terminated));
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Physically deletes the open trade sets of this login with the given LocalId, unlike the
        /// soft delete used for trades; terminated sets are kept.
        /// </summary>
        public void DeleteTradeSet(ClientSession clientSession, string tradeSetDate, string brokerSpecificIntradayTradeSetId)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            { 
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                // DELETE without FROM is valid T-SQL. The IsTerminated=0 condition is what
                // protects closed sets.
                using (SqlCommand sqlCommand = new SqlCommand(@"DELETE TradeSet WHERE " +
                    @"  BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND LocalId=@LocalId AND IsTerminated=0;", sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@LocalId", brokerSpecificIntradayTradeSetId));
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Builds this login's history between two creation dates, both ends included, as flat
        /// HistoryTrade records read from the derived columns rather than from the XML. Pre-trades
        /// are left out, while disabled (soft-deleted) rows are included with their IsEnabled
        /// value. Rows come back oldest first by CreationDateTime, a column used only for ordering
        /// and not returned.
        /// </summary>
        public HistoryTrade[] GetHistory(ClientSession clientSession, string startDate, string endDate)
        {
            using (SqlConnection sqlConnection = new SqlConnection(sqlConnectionString))
            { 
                sqlConnection.Open();

                string firmCode = SqlLogin.GetFirmCode(sqlConnection, clientSession);

                // The PRETRADE text comes from the TradeState constant and is placed in quotes
                // inside the statement. startDate and endDate are bound as strings. The positions
                // 0 to 19 in this column list are the indexes the reads below use.
                string sqlStatement = "SELECT " +
                        "CreationDate, BrokerTradeId, TradeSetLegId, MarkitwireTradeId, " +
                        "UnderlyingDescription, DealDescription, DerivativeType, " +
                        "PartyABank, PartyALegalEntityBIC, PartyATrader, PartyAFee, PartyAFeeCurrency, " +
                        "PartyBBank, PartyBLegalEntityBIC, PartyBTrader, PartyBFee, PartyBFeeCurrency, "+
                        "TradeDirection, TradeState, IsEnabled" +
                        " FROM Trade " +
                        @"WHERE BrokerageFirmCode=@BrokerageFirmCode AND BrokerLoginCode=@BrokerLoginCode AND TradeState <> '" +
                        TradeState.PRETRADE + "'" +
                        " AND CreationDate >= @StartDate" +
                        " AND  CreationDate <= @EndDate" +
                        " ORDER BY CreationDateTime ASC";
                
                
                List<HistoryTrade> tradeList = new List<HistoryTrade>();

                using (SqlCommand sqlCommand = new SqlCommand(sqlStatement, sqlConnection))
                {
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerageFirmCode", firmCode));
                    sqlCommand.Parameters.Add(new SqlParameter("@BrokerLoginCode", clientSession.BrokerName));
                    sqlCommand.Parameters.Add(new SqlParameter("@StartDate", startDate));
                    sqlCommand.Parameters.Add(new SqlParameter("@EndDate", endDate));
                    // The loop copies every row into plain HistoryTrade objects, so the returned
                    // array does not depend on the reader or the connection once the method ends.
                    SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
                    while (sqlDataReader.Read())
                    {
                        HistoryTrade historyTrade = new HistoryTrade();
                        // Columns 0 to 18 are read through the Tools helpers, the text columns one
                        // way and the two fee columns as nullable decimals. IsEnabled at 19 uses
                        // GetBoolean directly, which throws on NULL.
                        historyTrade.CreationDate = Tools.SafeGetString(sqlDataReader, 0);
                        historyTrade.BrokerTradeId = Tools.SafeGetString(sqlDataReader, 1);
                        historyTrade.TradeSetLegId = Tools.SafeGetString(sqlDataReader, 2);
                        historyTrade.MarkitwireTradeId = Tools.SafeGetString(sqlDataReader, 3);
                        historyTrade.Underlying = Tools.SafeGetString(sqlDataReader, 4);
                        historyTrade.DealDescription = Tools.SafeGetString(sqlDataReader, 5);
                        historyTrade.DerivativeType = Tools.SafeGetString(sqlDataReader, 6);
                        historyTrade.PartyABank = Tools.SafeGetString(sqlDataReader, 7);
                        historyTrade.PartyALegalEntityBIC = Tools.SafeGetString(sqlDataReader, 8);
                        historyTrade.PartyATrader = Tools.SafeGetString(sqlDataReader, 9);
                        historyTrade.PartyAFee = Tools.GetNullableDecimal(sqlDataReader, 10);
                        historyTrade.PartyAFeeCurrency = Tools.SafeGetString(sqlDataReader, 11);
                        historyTrade.PartyBBank = Tools.SafeGetString(sqlDataReader, 12);
                        historyTrade.PartyBLegalEntityBIC = Tools.SafeGetString(sqlDataReader, 13);
                        historyTrade.PartyBTrader = Tools.SafeGetString(sqlDataReader, 14);
                        historyTrade.PartyBFee = Tools.GetNullableDecimal(sqlDataReader, 15);
                        historyTrade.PartyBFeeCurrency = Tools.SafeGetString(sqlDataReader, 16);
                        historyTrade.TradeDirection = Tools.SafeGetString(sqlDataReader, 17);
                        historyTrade.TradeState = Tools.SafeGetString(sqlDataReader, 18);
                        historyTrade.IsEnabled = sqlDataReader.GetBoolean(19);
                        tradeList.Add(historyTrade);
                    }
                }
                return tradeList.ToArray();
            }
        }

        /// <summary>
        /// Static log4net logger shared by all instances. Inside a static field initializer,
        /// MethodBase.GetCurrentMethod() returns the type's static initializer, so DeclaringType is
        /// SqlTrade and the logger is named after this class.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
