namespace Norrizo.MwAccess.MarkitwireApiServiceProxy {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class MarkitServiceClient : System.ServiceModel.ClientBase<IMarkitService>, IMarkitService {
        
        public MarkitServiceClient() {
        }
        
        public string Ping() {
            return base.Channel.Ping();
        }
        
        public System.Guid Connect(string login, string password, int timeout) {
            return base.Channel.Connect(login, password, timeout);
        }
        
        public void Disconnect(System.Guid sessionId) {
            base.Channel.Disconnect(sessionId);
        }
        
        public string ValidateXML(System.Guid sessionId, string inputXML) {
            return base.Channel.ValidateXML(sessionId, inputXML);
        }
        
        public string SubmitNewDeal(System.Guid sessionId, string recipXML, string dealXML) {
            return base.Channel.SubmitNewDeal(sessionId, recipXML, dealXML);
        }
        
        public string ReSubmitNewDeal(System.Guid sessionId, string recipXML, string dealXML) {
            return base.Channel.ReSubmitNewDeal(sessionId, recipXML, dealXML);
        }
        
        public string[] GetModifiedBrokerDealIds(System.Guid sessionId) {
            return base.Channel.GetModifiedBrokerDealIds(sessionId);
        }
        
        public string GetModifiedBrokerDealInfo(System.Guid sessionId, string brokerDealID) {
            return base.Channel.GetModifiedBrokerDealInfo(sessionId, brokerDealID);
        }
        
        public string GetModifiedBrokerDealInfoTradeSet(System.Guid sessionId, string brokerDealID, string hashSetKey) {
            return base.Channel.GetModifiedBrokerDealInfoTradeSet(sessionId, brokerDealID, hashSetKey);
        }

        public string DealSinkGetSWML(System.Guid sessionId, string swmlVersion, System.Int64 markitWireTradeId) {
            return base.Channel.DealSinkGetSWML(sessionId, swmlVersion, markitWireTradeId);
        }

        public string DealGetSWML(System.Guid sessionId, string swmlVersion, string dealVersionHandle) {
            return base.Channel.DealGetSWML(sessionId, swmlVersion, dealVersionHandle);
        }
        
        public void SessionPing(System.Guid sessionId) {
            base.Channel.SessionPing(sessionId);
        }

        public string GetActiveDealInfo(System.Guid sessionId) {
            return base.Channel.GetActiveDealInfo(sessionId);
        }
        
        public string DealWithdraw(System.Guid sessionId, string brokerDealID) {
            return base.Channel.DealWithdraw(sessionId, brokerDealID);
        }
        
        public string DealGetDealState(System.Guid sessionId, string dealVersionHandle, string markitwireTradeId) {
            return base.Channel.DealGetDealState(sessionId, dealVersionHandle, markitwireTradeId);
        }
        
        public string DealGetAllVersionHandles(System.Guid sessionId, System.Int64 dealId) {
            return base.Channel.DealGetAllVersionHandles(sessionId, dealId);
        }

        public string DealTerminate(System.Guid sessionId, string brokerDealID) {
            return base.Channel.DealTerminate(sessionId, brokerDealID);
        }
                
        public string GetEndedDealInfo(System.Guid sessionId, int endedTimeStartSpan, int endedTimeCloseSpan) {
            return base.Channel.GetEndedDealInfo(sessionId, endedTimeStartSpan, endedTimeCloseSpan);
        }

        public string DealGetXML(System.Guid sessionId, string dealVersionHandle, string xmlVersion, string xmlType) {
            return base.Channel.DealGetXML(sessionId, dealVersionHandle, xmlVersion, xmlType);
        }
        
        public void SetCapability(System.Guid sessionId, string capability, int enable) {
            base.Channel.SetCapability(sessionId, capability, enable);
        }

        public string BrokeredDealGetXML(System.Guid sessionId, string brokerDealID, int revisionNumber, int contractVersion) {
            return base.Channel.BrokeredDealGetXML(sessionId, brokerDealID, revisionNumber, contractVersion);
        }

        public string GetStaticData(System.Guid sessionId, string dataCategory, string dataType) {
            return base.Channel.GetStaticData(sessionId, dataCategory, dataType);
        }

        public string GetParticipants(System.Guid sessionId, string queryXml) {
            return base.Channel.GetParticipants(sessionId, queryXml);
        }
        
        public string GetAddressList(System.Guid sessionId, string queryXml) {
            return base.Channel.GetAddressList(sessionId, queryXml);
        }
        
        public string GetLegalEntities(System.Guid sessionId, string queryXml) {
            return base.Channel.GetLegalEntities(sessionId, queryXml);
        }

        public string SubmitNewDirectDeal(System.Guid sessionId, string dealSWDML, string privateDataXML, string recipXML, string message) {
            return base.Channel.SubmitNewDirectDeal(sessionId, dealSWDML, privateDataXML, recipXML, message);
        }

        public string PullDeal(System.Guid sessionId, string dealVersionHandle) {
            return base.Channel.PullDeal(sessionId, dealVersionHandle);
        }
        
        public string AcknowledgeDeal(System.Guid sessionId, string dealVersionHandle) {
            return base.Channel.AcknowledgeDeal(sessionId, dealVersionHandle);
        }
        
        public string ReleaseDeal(System.Guid sessionId, string dealVersionHandle, string privateDataXML) {
            return base.Channel.ReleaseDeal(sessionId, dealVersionHandle, privateDataXML);
        }
        
        public string RejectDeal(System.Guid sessionId, string dealVersionHandle, string messageText) {
            return base.Channel.RejectDeal(sessionId, dealVersionHandle, messageText);
        }
        
        public string AffirmDeal(System.Guid sessionId, string dealVersionHandle, string dealSWDML, string privateDataXML, string message) {
            return base.Channel.AffirmDeal(sessionId, dealVersionHandle, dealSWDML, privateDataXML, message);
        }
        
        public string AcceptAffirmDeal(System.Guid sessionId, string dealVersionHandle, string privateDataXML) {
            return base.Channel.AcceptAffirmDeal(sessionId, dealVersionHandle, privateDataXML);
        }
        
        public string PickupDeal(System.Guid sessionId, string dealVersionHandle, string privateDataXML) {
            return base.Channel.PickupDeal(sessionId, dealVersionHandle, privateDataXML);
        }
        
        public string GetMyUserInfo(System.Guid sessionId) {
            return base.Channel.GetMyUserInfo(sessionId);
        }
        
        public string GetMyBooksAPI(System.Guid sessionId) {
            return base.Channel.GetMyBooksAPI(sessionId);
        }

        public string GetCapabilities(System.Guid sessionId) {
            return base.Channel.GetCapabilities(sessionId);
        }
    }
}
