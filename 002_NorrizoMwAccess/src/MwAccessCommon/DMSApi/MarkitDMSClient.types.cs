/*
 * Defines the JSON shapes exchanged with the DMS API: the argument objects the client serializes,
 * the data objects it returns, and the internal response envelope. The envelope is deserialized
 * first, and its data member carries one of the result types.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Norrizo.MwAccess.MwAccessCommon.DMSApi
{
    public class MarkitDMSAuthResponse
    {
        /// <summary>
        /// Starts out as an empty object, so a new auth response never has a null accessResponse
        /// unless deserialization sets it to null.
        /// </summary>
        public MarkitDMSAccessResponse accessResponse = new MarkitDMSAccessResponse { };
    }

    public class MarkitDMSAccessResponse
    {
        public string accessToken { get; set; }
        public string refreshToken { get; set; }
        public string tokenType { get; set; }
        public long accessTokenExpiry { get; set; }
        public long refreshTokenExpiry { get; set; }
        public string warningMessage { get; set; }
    }

    public class MarkitDMSRefreshTokenArgs
    {
        public string refreshToken { get; set; }
    }

    public class MarkitDMSClearingPermissionsArgs
    {
        public string[] legalEntityBIC { get; set; }
        public string[] counterPartyLegalEntityBIC { get; set; }
    }

    [DataContract]
    public class MarkitDMSClearingPermissions
    {
        [DataMember]
        public MarkitDMSClearingPermission[] clearingPermissions { get; set; }
        [DataMember]
        public int totalRecordCount { get; set; }
    }

    [DataContract]
    public class MarkitDMSClearingPermission
    {
        [DataMember]
        public string legalEntityName { get; set; }
        [DataMember]
        public string legalEntityBIC { get; set; }
        [DataMember]
        public string counterPartyLegalEntityName { get; set; }
        [DataMember]
        public string counterPartyLegalEntityBIC { get; set; }
        [DataMember]
        public string productName { get; set; }
        [DataMember]
        public string indexFamily { get; set; }
        [DataMember]
        public string clearingHouseName { get; set; }
        [DataMember]
        public string clearingHouseBic { get; set; }
        /// <summary>
        /// Json.NET maps the JSON member "default" to this property through JsonProperty, because
        /// "default" is a C# keyword.
        /// </summary>
        [DataMember]
        [JsonProperty("default")]
        public bool _default { get; set; }
    }

    public class MarkitDMSCredential
    {
        public string clientUsername { get; set; }
        public string clientPassword { get; set; }
    }

    /// <summary>
    /// This type is internal and generic over the data type, and sendRequest deserializes every
    /// response into it before reading data, success and error.
    /// </summary>
    class MarkitDMSResponse<T>
    {
        public T data { get; set; }
        public bool success { get; set; }
        public MarkitDMSResponseError[] error { get; set; }

        /// <summary>
        /// Joins one "Code : Message" line per error and trims the final line break. For example,
        /// two errors give "E1 : bad", a newline, then "E2 : worse". A null or empty error list
        /// gives an empty string.
        /// </summary>
        public string GetErrorDescription()
        {
            string result = "";
            if (error != null && error.Length > 0)
            {
                foreach (var err in error)
                {
                    result = result + err.GetDescription() + Environment.NewLine;
                }
                result = result.TrimEnd();
            }
            return result;
        }
    }

    class MarkitDMSResponseError
    {
        public string Code { get; set; }
        public string Message { get; set; }

        public string GetDescription()
        {
            return this.Code + " : " + this.Message;
        }
    }

    public class MarkitDMSTradingPermissionsArgs
    {
        public string[] legalEntityBIC { get; set; }
        public string[] counterPartyLegalEntityBIC { get; set; }
        public string requestStatus { get; set; }
    }

    public class MarkitDMSTradingPermissions
    {
        public MarkitDMSTradingPermission[] tradingPermissions { get; set; }
    }

    public class MarkitDMSTradingPermission
    {
        public string requestId { get; set; }
        public string legalEntityName { get; set; }
        public string legalEntityBIC { get; set; }
        public string counterPartyName { get; set; }
        public string counterPartyShortCode { get; set; }
        public string counterPartyParticipantType { get; set; }
        public string counterPartyLegalEntityName { get; set; }
        public string counterPartyLegalEntityBIC { get; set; }
        public string lastUpdated { get; set; }
        public string requestStatus { get; set; }
    }

    public class MarkitDMSUsers
    {
        public MarkitDMSUser[] users { get; set; }
    }

    public class MarkitDMSUser
    {
        public string userName { get; set; }
    }
}
