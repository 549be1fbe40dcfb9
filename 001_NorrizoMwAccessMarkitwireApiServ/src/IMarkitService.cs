namespace Norrizo.MwAccess.MarkitwireApiServiceProxy {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Norrizo.MarkitwireServiceProvider", ConfigurationName="Norrizo.MarkitwireServiceWrapper.IMarkitService", SessionMode=System.ServiceModel.SessionMode.Allowed)]
    internal interface IMarkitService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/Ping", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/PingResponse")]
        string Ping();

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/Connect", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/ConnectResponse")]
        System.Guid Connect(string login, string password, int timeout);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/Disconnect", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DisconnectResponse")]
        void Disconnect(System.Guid sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/ValidateXML", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/ValidateXMLResponse")]
        string ValidateXML(System.Guid sessionId, string inputXML);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/SubmitNewDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/SubmitNewDealResponse")]
        string SubmitNewDeal(System.Guid sessionId, string recipXML, string dealXML);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/ReSubmitNewDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/ReSubmitNewDealResponse")]
        string ReSubmitNewDeal(System.Guid sessionId, string recipXML, string dealXML);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetModifiedBrokerDealIds", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetModifiedBrokerDealIdsResponse")]
        string[] GetModifiedBrokerDealIds(System.Guid sessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetModifiedBrokerDealInfo", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetModifiedBrokerDealInfoResponse")]
        string GetModifiedBrokerDealInfo(System.Guid sessionId, string brokerDealID);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetModifiedBrokerDealInfoTradeSet", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetModifiedBrokerDealInfoTradeSetResponse")]
        string GetModifiedBrokerDealInfoTradeSet(System.Guid sessionId, string brokerDealID, string hashSetKey);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealSinkGetSWML", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealSinkGetSWMLResponse")]
        string DealSinkGetSWML(System.Guid sessionId, string swmlVersion, long markitWireTradeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealGetSWML", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealGetSWMLResponse")]
        string DealGetSWML(System.Guid sessionId, string swmlVersion, string dealVersionHandle);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/SessionPing", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/SessionPingResponse")]
        void SessionPing(System.Guid sessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetActiveDealInfo", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetActiveDealInfoResponse")]
        string GetActiveDealInfo(System.Guid sessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealWithdraw", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealWithdrawResponse")]
        string DealWithdraw(System.Guid sessionId, string brokerDealID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealGetDealState", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealGetDealStateResponse")]
        string DealGetDealState(System.Guid sessionId, string dealVersionHandle, string markitwireTradeId);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealTerminate", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealTerminateResponse")]
        string DealTerminate(System.Guid sessionId, string brokerDealID);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetEndedDealInfo", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetEndedDealInfoResponse")]
        string GetEndedDealInfo(System.Guid sessionId, int endedTimeStartSpan, int endedTimeCloseSpan);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealGetXML", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealGetXMLResponse")]
        string DealGetXML(System.Guid sessionId, string dealVersionHandle, string xmlVersion, string xmlType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/SetCapability", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/SetCapabilityResponse")]
        void SetCapability(System.Guid sessionId, string capability, int enable);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/BrokeredDealGetXML", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/BrokeredDealGetXMLResponse")]
        string BrokeredDealGetXML(System.Guid sessionId, string brokerDealID, int revisionNumber, int contractVersion);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetStaticData", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetStaticDataResponse")]
        string GetStaticData(System.Guid sessionId, string dataCategory, string dataType);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetParticipants", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetParticipantsResponse")]
        string GetParticipants(System.Guid sessionId, string queryXml);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetAddressList", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetAddressListResponse")]
        string GetAddressList(System.Guid sessionId, string queryXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetLegalEntities", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetLegalEntitiesResponse")]
        string GetLegalEntities(System.Guid sessionId, string queryXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/SubmitNewDirectDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/SubmitNewDirectDealResponse")]
        string SubmitNewDirectDeal(System.Guid sessionId, string dealSWDML, string privateDataXML, string recipXML, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/PullDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/PullDealResponse")]
        string PullDeal(System.Guid sessionId, string dealVersionHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/AcknowledgeDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/AcknowledgeDealResponse")]
        string AcknowledgeDeal(System.Guid sessionId, string dealVersionHandle);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/ReleaseDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/ReleaseDealResponse")]
        string ReleaseDeal(System.Guid sessionId, string dealVersionHandle, string privateDataXml);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/RejectDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/RejectDealResponse")]
        string RejectDeal(System.Guid sessionId, string dealVersionHandle, string messageText);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/AffirmDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/AffirmDealResponse")]
        string AffirmDeal(System.Guid sessionId, string dealVersionHandle, string dealSWDML, string privateDataXML, string message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/AcceptAffirmDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/AcceptAffirmDealResponse")]
        string AcceptAffirmDeal(System.Guid sessionId, string dealVersionHandle, string privateDataXML);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/PickupDeal", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/PickupDealResponse")]
        string PickupDeal(System.Guid sessionId, string dealVersionHandle, string privateDataXML);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetMyUserInfo", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetMyUserInfoResponse")]
        string GetMyUserInfo(System.Guid sessionId);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetMyBooksAPI", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetMyBooksAPIResponse")]
        string GetMyBooksAPI(System.Guid sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealGetAllVersionHandles", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/DealGetAllVersionHandlesResponse")]
        string DealGetAllVersionHandles(System.Guid sessionId, long dealId);

        [System.ServiceModel.OperationContractAttribute(Action="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetCapabilities", ReplyAction="http://Norrizo.MarkitwireServiceProvider/IMarkitService/GetCapabilitiesResponse")]
        string GetCapabilities(System.Guid sessionId);
    }
}
