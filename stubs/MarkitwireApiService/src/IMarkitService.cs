// Stand-in for the helper program MarkitwireApiService.exe (the trade-confirmation platform it wraps can't be had).
// The contract 001 calls (its own copy is internal), with the same names, namespace and parameter names, so the
// default actions http://Norrizo.MarkitwireServiceProvider/IMarkitService/<Op> match. Only the operations the server reaches.
using System;
using System.ServiceModel;

namespace Norrizo.MwAccess.MarkitwireApiService
{
    [ServiceContract(Namespace = "http://Norrizo.MarkitwireServiceProvider", SessionMode = SessionMode.Allowed)]
    public interface IMarkitService
    {
        [OperationContract] Guid Connect(string login, string password, int timeout);
        [OperationContract] void Disconnect(Guid sessionId);
        [OperationContract] string ValidateXML(Guid sessionId, string inputXML);
        [OperationContract] string SubmitNewDeal(Guid sessionId, string recipXML, string dealXML);
        [OperationContract] string ReSubmitNewDeal(Guid sessionId, string recipXML, string dealXML);
        [OperationContract] string[] GetModifiedBrokerDealIds(Guid sessionId);
        [OperationContract] string GetModifiedBrokerDealInfo(Guid sessionId, string brokerDealID);
        [OperationContract] string GetModifiedBrokerDealInfoTradeSet(Guid sessionId, string brokerDealID, string hashSetKey);
        [OperationContract] string DealGetSWML(Guid sessionId, string swmlVersion, string dealVersionHandle);
        [OperationContract] string GetActiveDealInfo(Guid sessionId);
        [OperationContract] string DealWithdraw(Guid sessionId, string brokerDealID);
        [OperationContract] string DealGetDealState(Guid sessionId, string dealVersionHandle, string markitwireTradeId);
        [OperationContract] string DealTerminate(Guid sessionId, string brokerDealID);
        [OperationContract] string GetEndedDealInfo(Guid sessionId, int endedTimeStartSpan, int endedTimeCloseSpan);
        [OperationContract] string DealGetXML(Guid sessionId, string dealVersionHandle, string xmlVersion, string xmlType);
        [OperationContract] void SetCapability(Guid sessionId, string capability, int enable);
        [OperationContract] string BrokeredDealGetXML(Guid sessionId, string brokerDealID, int revisionNumber, int contractVersion);
        [OperationContract] string GetStaticData(Guid sessionId, string dataCategory, string dataType);
        [OperationContract] string GetParticipants(Guid sessionId, string queryXml);
        [OperationContract] string GetAddressList(Guid sessionId, string queryXml);
        [OperationContract] string GetLegalEntities(Guid sessionId, string queryXml);
        [OperationContract] string SubmitNewDirectDeal(Guid sessionId, string dealSWDML, string privateDataXML, string recipXML, string message);
        [OperationContract] string AcknowledgeDeal(Guid sessionId, string dealVersionHandle);
        [OperationContract] string ReleaseDeal(Guid sessionId, string dealVersionHandle, string privateDataXml);
        [OperationContract] string RejectDeal(Guid sessionId, string dealVersionHandle, string messageText);
        [OperationContract] string AffirmDeal(Guid sessionId, string dealVersionHandle, string dealSWDML, string privateDataXML, string message);
        [OperationContract] string PickupDeal(Guid sessionId, string dealVersionHandle, string privateDataXML);
        [OperationContract] string GetMyUserInfo(Guid sessionId);
        [OperationContract] string GetMyBooksAPI(Guid sessionId);
        [OperationContract] string DealGetAllVersionHandles(Guid sessionId, long dealId);
    }
}
