using System;
using Kingdee.BOS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kingdee.K3.FIN.ServiceHelper.Tests
{
    /// <summary>
    /// Base of the tests that do the host's part: each starts with no answers and no calls.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        protected readonly Context ctx = new Context();

        protected HostTest()
        {
            AppServer.Reset();
        }

        public void Dispose()
        {
            AppServer.Reset();
        }

        /// <summary>
        /// Contract T's method was called once, with these arguments, and its connection closed.
        /// </summary>
        protected static void AssertCall<T>(string method, params object[] arguments)
        {
            AppServerCall call = Assert.Single(AppServer.Calls, c => c.Contract == typeof(T) && c.Method == method);
            Assert.Equal(arguments, call.Arguments);
            Assert.True(call.Closed);
        }
    }
}
