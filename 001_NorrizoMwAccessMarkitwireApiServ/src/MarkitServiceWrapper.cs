/*
 * Wraps a Markitwire API service client for one login. It opens a session lazily and routes every
 * public API call through execute, which connects, runs the call and retries on failure. Each
 * attempt fetches a client from MarkitwireApiServiceProcess, closes it on success and aborts it on
 * failure, while the shared sessionId field is reused across calls until an error class clears it.
 * Faulted channels, unreachable pipes and timeouts restart the service process and retry.
 * Markitwire codes -350 and -549 or an UnknowLoginGuid fault cause a fresh login, and code -507
 * triggers a restart unless one happened in the last 15 minutes. Disconnect, Dispose and Logout
 * set isDisposed, after which execute refuses to open a new session.
 */
using System;
using System.ServiceModel;
using System.IO;
using System.ServiceProcess;
using log4net;
using System.Reflection;


namespace Norrizo.MwAccess.MarkitwireApiServiceProxy
{
    /// <summary>
    /// Concurrent calls on one instance share sessionId; connectLocker serializes only the connect
    /// step, not the API calls themselves.
    /// </summary>
    public class MarkitServiceWrapper : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The timeout is passed on every Connect call. It is 500 when the setting is missing; a
        /// value that does not parse throws when the class is first used.
        /// </summary>
        private static readonly int markitTimeOutInSecond = MarkitwireApiServiceProcess.ParseInt(MarkitwireApiServiceProcess.GetAppSetting("MarkitTimeOutInSecond", null))??500;
        
        /// <summary>
        /// The credentials are kept for the instance's lifetime because every reconnect after a
        /// reset logs in again with them.
        /// </summary>
        private string login;
        private string password;

        public MarkitServiceWrapper(string login, string password)
        {
          this.login = login;
          this.password = password;
          // A null session means no login yet; the first execute call connects.
          sessionId = null;
        }


        /// <summary>
        /// Null means the next call must connect first. It is set under connectLocker in execute
        /// and Logout, but cleared without the lock in execute's catch branches, in Disconnect and
        /// in Logout's finally block.
        /// </summary>
        private Guid? sessionId;
        /// <summary>
        /// Volatile so that a flag set by Disconnect or Logout on one thread is seen by execute on
        /// another. Nothing sets it back to false, so a closed instance cannot log in again.
        /// </summary>
        private volatile bool isDisposed;
        private object connectLocker = new object();

        /// <summary>
        /// Receives the client opened for the current attempt and returns the call's result as
        /// object; calls with no result return null.
        /// </summary>
        private delegate object MSTask(MarkitServiceClient proxy);

        public void Disconnect()
        {
          // isDisposed is set before any check, so even with no session or no client the wrapper
          // stops opening sessions. The non-restarting client getter is used, so closing never
          // restarts the service process; when it returns null, sessionId is left as it was.
          // Errors are logged and swallowed, and if proxy.Disconnect throws, sessionId is not
          // cleared.
          try
          {
            isDisposed = true;
            if (sessionId != null)
            {
              MarkitServiceClient proxy = MarkitwireApiServiceProcess.GetMarkitServiceClientWithoutRestarting();
              if (proxy == null)
                return;
              log.Info("MarkitServiceWrapper.Disconnect()");
              proxy.Disconnect(sessionId.Value);
              log.Info("MarkitServiceWrapper.Disconnect: Ok");
              sessionId = null;
            }
          }
            catch (Exception ex)
          {
            log.Error(ex);
          }
        }

        public void Dispose()
        {
          try
          {
            // Disconnect catches its own errors, so Dispose does not throw from it.
            Disconnect();
          }
            catch (Exception ex)
          {
            log.Error(ex);
          }
        }

    /// <summary>
    /// Logout : disconnect only once.
    /// </summary>
    public void Logout()
        {
          // Unlike Disconnect, this logs in first when no session is held, so that a disconnect is
          // sent for this login either way. The finally block clears sessionId on every path,
          // including the early returns.
          try
          {
            isDisposed = true;
            MarkitServiceClient proxy = MarkitwireApiServiceProcess.GetMarkitServiceClientWithoutRestarting();
            if (proxy == null)
              return;
            // While this lock is held, execute cannot connect between this connect and the
            // disconnect below; after it, isDisposed makes execute refuse to connect at all.
            lock (connectLocker)
            {
              if (sessionId == null)
              {
                try
                {
                  log.Info("Logout() - connect in case of ghost session.");
                  sessionId = proxy.Connect(login, password, markitTimeOutInSecond);
                }
                catch (Exception ex)
                {
                  // A transport failure restarts the service process with the false flag and
                  // returns without disconnecting.
                  if (mustRestartAndRetry(ex) )
                  {
                    log.Info("Logout(): " + ex.Message);
                    MarkitwireApiServiceProcess.Restart(false);
                    return;
                  }
                  // A relogin-class error also returns without disconnecting. Any other error is
                  // logged and falls through with sessionId still null, so no Disconnect is sent.
                  if (mustReloginAndRetry(ex) )
                  {
                    log.Info("Logout(): " + ex.Message);
                    return;
                  }
                  log.Error(ex);
                }
              }
              if (sessionId != null)
              {
                log.Info("MarkitServiceWrapper.Disconnect()");
                proxy.Disconnect(sessionId.Value);
                log.Info("MarkitServiceWrapper.Disconnect: Ok");
              }
            }
          }
          catch (Exception ex)
          {
            log.Error(ex);
          }
          finally
          {
            // Runs after the early returns above as well, so Logout always leaves the wrapper
            // without a session.
            sessionId = null;
          }
        }




    /// <summary>
    /// Check login password, then disconnect
    /// </summary>
        public string CheckPassword()
        {
          // The login happens inside execute, so a bad login shows up as an exception from
          // Connect; on success the user info string from GetMyUserInfo is returned.
          return (string)execute("CheckPassword", (MarkitServiceClient proxy) => {
            return proxy.GetMyUserInfo(sessionId.Value);
          });
        }

        /// <summary>
        /// Runs task with a connected session and retries by error class. tryCount starts at 3 and
        /// the for loop decrements it on each continue, so ordinary retryable errors allow up to
        /// four attempts (3, 2, 1, 0); an error on the attempt where it is 0 is rethrown.
        /// </summary>
        private object execute(string methodName, MSTask task, bool logMethod = true)
        {
          // Adds the login unless the caller already built a name with arguments: "ValidateXML"
          // becomes "ValidateXML(login)", while "SubmitNewDeal(login, id)" is kept as is. A null
          // name stays null.
          if (methodName != null && !methodName.EndsWith(")"))
            methodName = methodName + "(" + login + ")";
          for (int tryCount = 3; ; tryCount -- )
          {
            // A client is fetched on every attempt rather than once per call, and each one is
            // closed or aborted before its attempt ends.
            MarkitServiceClient proxy = MarkitwireApiServiceProcess.GetAMarkitServiceClient();
            Guid? usedSessionId = null;
            try
            {
              lock (connectLocker)
              {
                // A null sessionId means the next attempt must log in first. The restart and
                // relogin branches below clear it, so each of those retries gets a new session.
                if (sessionId == null)
                {
                  // After Disconnect or Logout no new session is opened. The ApplicationException
                  // matches none of the retry classes below, so it reaches the caller.
                  if (isDisposed)
                    throw new ApplicationException("Markitwire Session closed.");
                  log.Info("MarkitServiceWrapper.Connect(" + login + "): start");
                  sessionId = proxy.Connect(login, password, markitTimeOutInSecond);
                  log.Info("MarkitServiceWrapper.Connect(" + login + "): Ok");
                }
                // usedSessionId records the session this attempt started with. The task lambdas
                // read the sessionId field itself, outside the lock.
                usedSessionId = sessionId;
              }
              if (logMethod)
                log.Debug("MarkitServiceWrapper." + methodName + ": enter");
              object result = task(proxy);
              if (logMethod)
                log.Debug("MarkitServiceWrapper." + methodName + ": Ok");
              // An exception from Close is caught below like a task failure, so the task can be
              // run again even though it completed.
              proxy.Close();
              return result;
            }

            catch (Exception ex)
            {

              try
              {
                // Errors from Abort are ignored, so the original exception is the one that is
                // classified and rethrown.
                proxy.Abort();
              }
              catch { }
              log.Info("MarkitServiceWrapper." + methodName + ": " + ex.Message);
              // This is checked before the tryCount test, so the login-limit path can still
              // restart the process on the last attempt before it rethrows.
              if (isMWLoginLimitReachedError(ex))
              {
                // Example: if the process restarted 5 minutes ago, the error is rethrown at once;
                // if it restarted 20 minutes ago, the process is restarted.
                if (DateTime.Now.Subtract( MarkitwireApiServiceProcess.LastRestartTimeStamp).TotalMinutes < 15 )
                {
                  // last restart is too recent. so we assume that the restart is not for this Login error.
                  log.Info("MarkitServiceWrapper." + methodName + ": rethrow since MarkitwireApiService.exe has started recently: " + ex.GetType().Name + " : " + ex.Message);
                  throw;
                }
                // we restart once and retry once
                log.Info("MarkitServiceWrapper." + methodName + ": Process.Restart: have catch " + ex.GetType().Name + " : " + ex.Message);
                // In this file, only this path passes true to Restart.
                MarkitwireApiServiceProcess.Restart(true);
                sessionId = null;
                if (tryCount <= 0)
                  throw;
                // Forces exactly one more attempt: the loop decrement turns 1 into 0, so any
                // failure on that attempt is rethrown. A second login-limit error either rethrows
                // at the 15-minute check or restarts and then rethrows because tryCount is 0.
                tryCount = 1;
                continue;
              }
              else if (tryCount <= 0)
              {
                log.Info("MarkitServiceWrapper." + methodName + ": Last Retry Throw " + ex.GetType().Name);
                throw;
              }
              else if (ex is InvalidOperationException && sessionId != usedSessionId)
              {
                // The session was reset by another call while this task ran, so retry with the current one.
                log.Info("MarkitServiceWrapper." + methodName + ": session changed, retry, have catch " + ex.GetType().Name + " : " + ex.Message);
                continue;
              }
              else if (mustRestartAndRetry(ex))
              {
                log.Info("MarkitServiceWrapper." + methodName + ": Process.Restart: have catch " + ex.GetType().Name + " : " + ex.Message);
                MarkitwireApiServiceProcess.Restart(false);
                sessionId = null;
                continue;
              }
              else if (mustReloginAndRetry(ex))
              {
                log.Info("MarkitServiceWrapper." + methodName + ":  ReloginAndRetry, have catch " + ex.GetType().Name + " : " + ex.Message);
                sessionId = null;
                continue;
              }
              // Any other error, including a FaultException with an unlisted code, is rethrown
              // even on the first attempt.
              log.Info("MarkitServiceWrapper." + methodName + ": Throw " + ex.GetType().Name);
              throw;
            }
          }
        }


        private bool isMWLoginLimitReachedError(Exception ex)
        {
          // Any code other than -507, or an exception that is not a MarkitWireException fault,
          // returns false.
          int? errorCode = GetMarkitWireErrorCode(ex);
          if (errorCode != null && errorCode == -507) // User currently logged in the maximum number of times.
            return true;
          return false;
        }


        private bool mustRestartAndRetry(Exception ex)
        {
          // These are transport-level failures: a faulted channel, a pipe that could not be
          // reached, or either TimeoutException type. execute and Logout answer them by restarting
          // the service process, not by logging in again.
          if (ex is CommunicationObjectFaultedException)
            return true;
          if (ex is CommunicationException && ex.InnerException is PipeException) // InnerException: Cannot connect to Markitwire ApiService: Could not find the pipe.
            return true;
          if (ex is System.ServiceProcess.TimeoutException || ex is System.TimeoutException)
            return true;
          return false;
        }


        private bool mustReloginAndRetry(Exception ex)
        {
          // These are session-level failures. execute answers them by clearing sessionId so that
          // the next attempt logs in again without a restart.
          int? errorCode = GetMarkitWireErrorCode(ex);
          if (errorCode != null)
          {
            if (errorCode == -350) // Invalid LoginId supplied.
              return true;
            if (errorCode == -549) // MarkitWireSession : the user has been discared when markiwire restarted.
              return true;
          }
          if (IsFaultExceptionOfCode(ex, "UnknowLoginGuid"))
            return true;
          return false;
        }

        /// <summary>
        /// True if is of type FaultException and FaultCode Name equals faultCodeName
        /// </summary>
        public static bool IsFaultExceptionOfCode(Exception ex, string faultCodeName)
        {
          // Both names are upper-cased before comparing, so a code named "unknowloginguid" matches
          // "UnknowLoginGuid".
          if (ex is FaultException)
          {
            var fault = ((FaultException)ex).Code;
            if (fault != null)
              if (fault.Name.ToUpper() == faultCodeName.ToUpper())
                return true;
          }
          return false;
        }

        /// <summary>
        /// get MarkitWire error code as Int32  if some
        /// </summary>
        public static int? GetMarkitWireErrorCode(Exception ex)
        {
          // A number is returned only for a fault whose code is MarkitWireException, in any letter
          // case, and that has a subcode. The subcode name is parsed, so a subcode named "-507"
          // gives -507.
          if (ex is FaultException)
          {
            var fault = ((FaultException)ex).Code;
            if (fault != null)
              if (fault.Name.ToUpper() == "MarkitWireException".ToUpper())
                if (fault.SubCode != null)
                  return MarkitwireApiServiceProcess.ParseInt(fault.SubCode.Name);
          }
          return null;
        }


		public string ValidateXML( string inputXML)
		{
            return (string)execute("ValidateXML", (MarkitServiceClient proxy) => 
            {
              // The input is attached to the fault's Data before rethrowing. execute then
              // classifies the same exception, so if it reaches the caller, the XML is attached.
              try { return proxy.ValidateXML(sessionId.Value, inputXML); }
              catch (FaultException fe)
              {
                fe.Data.Add("InputXML", inputXML);
                throw;
              }
            });
		}

		public string SubmitNewDeal( string brokerTradeId, string recipXML, string dealXML)
		{
          // The name already ends with ")", so execute does not append the login a second time.
          return (string)execute("SubmitNewDeal(" + login + ", " + brokerTradeId + ")", (MarkitServiceClient proxy) =>
              {
                // dealXML is stored under the Data key RealXML.
                try{ return proxy.SubmitNewDeal(sessionId.Value, recipXML, dealXML); }
                catch (FaultException fe)
                {
                  fe.Data.Add("BrokerTradeId", brokerTradeId);
                  fe.Data.Add("RealXML", dealXML);
                  fe.Data.Add("RecipXML", recipXML);
                  throw;
                }
              });
		}

		public string ReSubmitNewDeal( string brokerTradeId, string recipXML, string dealXML)
		{
          return (string)execute("ReSubmitNewDeal(" + login + ", " + brokerTradeId + ")", (MarkitServiceClient proxy) =>
          {
            // Same as SubmitNewDeal but calls ReSubmitNewDeal on the service, with the same Data
            // keys.
            try { return proxy.ReSubmitNewDeal(sessionId.Value, recipXML, dealXML); }
            catch (FaultException fe)
            {
              fe.Data.Add("BrokerTradeId", brokerTradeId);
              fe.Data.Add("RealXML", dealXML);
              fe.Data.Add("RecipXML", recipXML);
              throw;
            }
          });

		}

        /// <summary>
        /// Gets the copy MarkitWireServiceClient SessionId also.
        /// </summary>
        public void GetModifiedBrokerDealIds(out string[] returned, out Guid currentSessionId)
		{
            // Locals collect the lambda's results because a lambda cannot assign out parameters.
            // execute returns only after the lambda has succeeded, so both are set whenever this
            // method returns normally.
            string[] _returned = null;
            Guid _currentSessionId = Guid.Empty;
            // logMethod false suppresses the enter and Ok debug lines; connect and error logging
            // still happen.
            execute("GetModifiedBrokerDealIds", (MarkitServiceClient proxy) => 
            {
                _returned = proxy.GetModifiedBrokerDealIds(sessionId.Value);
                // Reports the session the call actually used, read right after the call.
                _currentSessionId = sessionId.Value;
                return null;
            }, logMethod:false);
            returned = _returned;
            currentSessionId = _currentSessionId;
		}



		
      public string GetModifiedBrokerDealInfo(string brokerDealID)
      {
        // brokerDealID is part of the log name, so execute does not append the login again.
        return (string)execute("GetModifiedBrokerDealInfo(" + login + ", " + brokerDealID + ")", (MarkitServiceClient proxy) => { return proxy.GetModifiedBrokerDealInfo(sessionId.Value, brokerDealID); });
      }

      public string GetModifiedBrokerDealInfo(string brokerDealID, string hashSetKey)
      {
        // Logs under the same name as the one-argument overload, but calls the TradeSet service
        // method with hashSetKey.
        return (string)execute("GetModifiedBrokerDealInfo(" + login + ", " + brokerDealID + ")", (MarkitServiceClient proxy) => { return proxy.GetModifiedBrokerDealInfoTradeSet(sessionId.Value, brokerDealID, hashSetKey); });
      }


		public string DealSinkGetSWML(string swmlVersion, long markitWireTradeId)
		{
            return (string)execute("DealSinkGetSWML", (MarkitServiceClient proxy) => { return proxy.DealSinkGetSWML(sessionId.Value, swmlVersion, markitWireTradeId); });
		}

		public string DealGetSWML(string swmlVersion, string dealVersionHandle)
		{
            return (string)execute("DealGetSWML", (MarkitServiceClient proxy) => { return proxy.DealGetSWML(sessionId.Value, swmlVersion, dealVersionHandle); });
		}

		public void SessionPing() 
		{
            // Returns nothing; a failure still goes through execute's retries, so a relogin-class
            // fault leads to a new login.
            execute("SessionPing", (MarkitServiceClient proxy) => { proxy.SessionPing(sessionId.Value); return null; });
		}



		public string GetActiveDealInfo()
        {
            return (string)execute("GetActiveDealInfo", (MarkitServiceClient proxy) => { return proxy.GetActiveDealInfo(sessionId.Value); });
		}

		public string DealWithdraw(string brokerDealID)
		{
            return (string)execute("DealWithdraw", (MarkitServiceClient proxy) => { return proxy.DealWithdraw(sessionId.Value, brokerDealID); });
		}

		public string DealGetDealState(string dealVersionHandle, string markitwireTradeId)
		{
            return (string)execute("DealGetDealState", (MarkitServiceClient proxy) => { return proxy.DealGetDealState(sessionId.Value, dealVersionHandle, markitwireTradeId); });
		}


		public string DealGetAllVersionHandles(long dealId)
        {
            return (string)execute("DealGetAllVersionHandles", (MarkitServiceClient proxy) => { return proxy.DealGetAllVersionHandles(sessionId.Value, dealId); });
		}

		public string DealTerminate(string brokerDealID)
		{
            return (string)execute("DealTerminate", (MarkitServiceClient proxy) => { return proxy.DealTerminate(sessionId.Value, brokerDealID); });
		}


        /// <summary>
        /// If timespan are equal to 0, we get only today's ended deals  ( not last 12 hours stuff, which is a bug in markit wire)
        /// </summary>
		public string GetEndedDealInfo(int endedTimeStartSpan, int endedTimeCloseSpan)
		{
          // Both spans are passed to the service unchanged.
          return (string)execute("GetEndedDealInfo", (MarkitServiceClient proxy) => { return proxy.GetEndedDealInfo(sessionId.Value, endedTimeStartSpan, endedTimeCloseSpan); });
          
		}
	  
		public string DealGetXML(string dealVersionHandle, string xmlVersion, string xmlType)
		{
          return (string)execute("DealGetXML", (MarkitServiceClient proxy) => { return proxy.DealGetXML(sessionId.Value, dealVersionHandle, xmlVersion, xmlType); });
		}
        


		public void SetCapability(string capability, int enable)
		{
            // enable is passed to the service as an int.
            execute("SetCapability", (MarkitServiceClient proxy) => { proxy.SetCapability(sessionId.Value, capability, enable); return null; });
		}

		public string BrokeredDealGetXML(string brokerDealID, int revisionNumber, int contractVersion)
		{
            return (string)execute("BrokeredDealGetXML", (MarkitServiceClient proxy) => { return proxy.BrokeredDealGetXML(sessionId.Value, brokerDealID, revisionNumber, contractVersion); });
		}

		public string GetStaticData(string dataCategory, string dataType)
		{
            return (string)execute("GetStaticData", (MarkitServiceClient proxy) => { return proxy.GetStaticData(sessionId.Value, dataCategory, dataType); });
		}

		public string GetParticipants(string queryXml)
		{
            return (string)execute("GetParticipants", (MarkitServiceClient proxy) => { return proxy.GetParticipants(sessionId.Value, queryXml); });
		}

		public string GetAddressList(string queryXml)
		{
            return (string)execute("GetAddressList", (MarkitServiceClient proxy) => { return proxy.GetAddressList(sessionId.Value, queryXml); });
		}

		public string GetLegalEntities(string queryXml)
		{
            return (string)execute("GetLegalEntities", (MarkitServiceClient proxy) => { return proxy.GetLegalEntities(sessionId.Value, queryXml); });
		}

		public string SubmitNewDirectDeal(string internalTradeId, string dealSWDML, string privateDataXML, string recipXML, string messageText)
		{
            // internalTradeId is used only in the log name and in Data; it is not sent to the
            // service.
            return (string)execute("SubmitNewDirectDeal(" + login + ", " + internalTradeId + ")", (MarkitServiceClient proxy) =>
            {
              try { return proxy.SubmitNewDirectDeal(sessionId.Value, dealSWDML, privateDataXML, recipXML, messageText); }
              catch (FaultException fe)
              {
                fe.Data.Add("internalTradeId", internalTradeId);
                fe.Data.Add("DealSWDML", dealSWDML);
                fe.Data.Add("PrivateDataXML", privateDataXML);
                fe.Data.Add("RecipXML", recipXML);
                fe.Data.Add("MessageText", messageText);
                throw;
              }
            });
		}

		public string PullDeal(string internalTradeId, string dealVersionHandler)
		{
            return (string)execute("PullDeal(" + login + ", " + internalTradeId + ")", (MarkitServiceClient proxy) =>
                                                                                           {
                                                                                              // As in SubmitNewDirectDeal, internalTradeId is not
                                                                                              // sent to the service; only dealVersionHandler is.
                                                                                              try { return proxy.PullDeal(sessionId.Value, dealVersionHandler); }
                                                                                              catch (FaultException fe)
                                                                                              {
                                                                                                fe.Data.Add("internalTradeId", internalTradeId);
                                                                                                fe.Data.Add("dealVersionHandler", dealVersionHandler);
                                                                                                throw;
                                                                                              }
                                                                                           });
		}

		public string AcknowledgeDeal(string internalTradeId, string dealVersionHandler)
		{
            return (string)execute("AcknowledgeDeal(" + login + ", " + internalTradeId + ")", (MarkitServiceClient proxy) =>
            {
              // internalTradeId only labels the log and the fault Data here.
              try { return proxy.AcknowledgeDeal(sessionId.Value, dealVersionHandler); }
              catch (FaultException fe)
              {
                fe.Data.Add("internalTradeId", internalTradeId);
                fe.Data.Add("dealVersionHandler", dealVersionHandler);
                throw;
              }
            });
		}

		public string ReleaseDeal(string internalTradeId, string dealVersionHandler, string privateDataXML)
		{
          // The log name includes privateDataXML, so the full XML appears in every log line for
          // this call.
          return (string)execute("ReleaseDeal(" + login + ", " + internalTradeId + ", " + privateDataXML + ")", (MarkitServiceClient proxy) =>
            {
              try { return proxy.ReleaseDeal(sessionId.Value, dealVersionHandler, privateDataXML); }
              catch (FaultException fe)
              {
                fe.Data.Add("internalTradeId", internalTradeId);
                fe.Data.Add("dealVersionHandler", dealVersionHandler);
                fe.Data.Add("privateDataXML", privateDataXML);
                throw;
              }
            });
		}

		public string RejectDeal(string markitTradeId, string dealVersionHandler, string messageText)
		{
          return (string)execute("RejecteDeal(" + login + ", " + markitTradeId + ", " + messageText + ")", (MarkitServiceClient proxy) =>
                {
                  // The Data keys match ReleaseDeal's: markitTradeId is stored under
                  // internalTradeId and messageText under privateDataXML.
                  try { return proxy.RejectDeal(sessionId.Value, dealVersionHandler, messageText); }
                  catch (FaultException fe)
                  {
                    fe.Data.Add("internalTradeId", markitTradeId);
                    fe.Data.Add("dealVersionHandler", dealVersionHandler);
                    fe.Data.Add("privateDataXML", messageText);
                    throw;
                  }
                });
		}

		public string AffirmDeal(string internalTradeId, string dealVersionHandler, string dealSWDML, string privateDataXML, string messageText)
		{
          return (string)execute("AffirmDeal(" + login + ", " + internalTradeId + ", " + dealVersionHandler + ")", (MarkitServiceClient proxy) =>
                                                                                { 
                                                                                  // internalTradeId is not sent to the service; the
                                                                                  // other arguments are passed in order after the
                                                                                  // session.
                                                                                  try { return proxy.AffirmDeal(sessionId.Value, dealVersionHandler, dealSWDML, privateDataXML, messageText); }
                                                                                  catch (FaultException fe)
                                                                                  {
                                                                                    fe.Data.Add("internalTradeId", internalTradeId);
                                                                                    fe.Data.Add("dealVersionHandler", dealVersionHandler);
                                                                                    fe.Data.Add("DealSWDML", dealSWDML);
                                                                                    fe.Data.Add("PrivateDataXML", privateDataXML);
                                                                                    fe.Data.Add("MessageText", messageText);
                                                                                    throw;
                                                                                  }
                                                                                });
		}

		public string AcceptAffirmDeal(string dealVersionHandler, string privateDataXML)
		{
          // The log name includes privateDataXML, so the full XML appears in every log line for
          // this call.
          return (string)execute("AcceptAffirmDeal(" + login + ", " + dealVersionHandler + ", " + privateDataXML + ")", (MarkitServiceClient proxy) => 
          {
            try { return proxy.AcceptAffirmDeal(sessionId.Value, dealVersionHandler, privateDataXML); }
            catch (FaultException fe)
            {
              fe.Data.Add("dealVersionHandler", dealVersionHandler);
              fe.Data.Add("PrivateDataXML", privateDataXML);
              throw;
            }
          });
		}

		public string PickupDeal(string dealVersionHandler, string privateDataXML)
		{
          // As in AcceptAffirmDeal, privateDataXML is part of the log name.
          return (string)execute("PickupDeal(" + login + ", " + dealVersionHandler + ", " + privateDataXML + ")", (MarkitServiceClient proxy) =>
          {
            try { return proxy.PickupDeal(sessionId.Value, dealVersionHandler, privateDataXML); }
            catch (FaultException fe)
            {
              fe.Data.Add("dealVersionHandler", dealVersionHandler);
              fe.Data.Add("PrivateDataXML", privateDataXML);
              throw;
            }
          });

		}


		public string GetMyUserInfo()
		{
            // Makes the same service call as CheckPassword.
            return (string)execute("GetMyUserInfo", (MarkitServiceClient proxy) => { return proxy.GetMyUserInfo(sessionId.Value); });
		}

		public string GetMyBooksAPI()
		{
            return (string)execute("GetMyBooksAPI", (MarkitServiceClient proxy) => { return proxy.GetMyBooksAPI(sessionId.Value); });
		}


		public string GetCapabilities()
		{
            // Like the other read calls, this adds no fault Data, so failures carry only what the
            // service returned.
            return (string)execute("GetCapabilities", (MarkitServiceClient proxy) => { return proxy.GetCapabilities(sessionId.Value); });
		}


    }

}
