using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;

namespace Norrizo.MwAccess.Client
{
    /// <summary>
    /// A WCF channel whose calls run without the caller's synchronization context. Under Mono,
    /// System.Net posts an HTTP request's continuation to the calling thread's synchronization
    /// context: the window thread is blocked in the call, so the continuation would never run.
    /// </summary>
    public class ChannelWithoutSynchronizationContext<T> : RealProxy
    {
        private readonly T channel;

        private ChannelWithoutSynchronizationContext(T channel) : base(typeof(T))
        {
            this.channel = channel;
        }

        public static T Wrap(T channel)
        {
            return (T)new ChannelWithoutSynchronizationContext<T>(channel).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return new ReturnMessage(call.MethodBase.Invoke(channel, call.Args), null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException exception)
            {
                return new ReturnMessage(exception.InnerException, call);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
