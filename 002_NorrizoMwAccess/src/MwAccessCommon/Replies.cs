using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Norrizo.MwAccess.MwAccessCommon
{
    /// <summary>
    /// Result of sending a trade to Markitwire. MarkitwireError holds the validation or fault text
    /// (empty or null on success), ErrorCode the fault's numeric code when it has one, InfoXml the
    /// trade's info document as saved after the send.
    /// </summary>
    [DataContract]
    public class SendTradeReply
    {
        [DataMember]
        public string MarkitwireError;
        [DataMember]
        public int ErrorCode;
        [DataMember]
        public string InfoXml;

        public bool HasError
        {
            get { return !string.IsNullOrEmpty(MarkitwireError); }
        }
    }

    /// <summary>
    /// Answer to a client's poll: the broker deal ids Markitwire reports as modified, the
    /// Markitwire API session they belong to, and whether this client must log out (another login
    /// took its place).
    /// </summary>
    [DataContract]
    public class PollReply
    {
        [DataMember]
        public string[] ModifiedBrokerDealIds;
        [DataMember]
        public Guid CurrentMarkitwireApiSession;
        [DataMember]
        public bool ClientMustLogOut;
    }

    /// <summary>
    /// A Markitwire participant (bank): its BIC, code and name.
    /// </summary>
    [DataContract]
    public class Participant
    {
        [DataMember]
        public string Bic;
        [DataMember]
        public string BankCode;
        [DataMember]
        public string BankName;
    }

    /// <summary>
    /// Agreements found for a product and two legal entities. When NewAgreementsAddedToReferentialData
    /// is true, LegalEntityAgreementDataSetChangesAsXml carries the rows added to the
    /// LegalEntityAgreement data set. Error is null on success.
    /// </summary>
    [DataContract]
    public class GetAgreementsResponse
    {
        [DataMember]
        public bool NewAgreementsAddedToReferentialData;
        [DataMember]
        public List<string> AgreementNames;
        [DataMember]
        public string Error;
        [DataMember]
        public string LegalEntityAgreementDataSetChangesAsXml;
    }
}
