// Stand-in for the application server that implements the finance contracts (the host). It is not
// rebuilt: each contract method answers only what the host's part (a test or the example) told it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Kingdee.BOS
{
    public static class AppServer
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<Tuple<Type, string>, Func<object[], object>> answers = new Dictionary<Tuple<Type, string>, Func<object[], object>>();
        private static readonly List<AppServerCall> calls = new List<AppServerCall>();

        /// <summary>
        /// Says how contract T answers the method of that name. The answer gets the call's
        /// arguments; setting the element of an out argument sets that out value.
        /// </summary>
        public static void Answer<T>(string method, Func<object[], object> answer)
        {
            lock (sync)
            {
                answers[Tuple.Create(typeof(T), method)] = answer;
            }
        }

        public static T Connect<T>(Context ctx)
        {
            object proxy = DispatchProxy.Create(typeof(T), typeof(AppServerConnection));
            ((AppServerConnection)proxy).Contract = typeof(T);
            return (T)proxy;
        }

        public static IList<AppServerCall> Calls
        {
            get
            {
                lock (sync)
                {
                    return calls.ToArray();
                }
            }
        }

        public static void Reset()
        {
            lock (sync)
            {
                answers.Clear();
                calls.Clear();
            }
        }

        internal static object Call(AppServerConnection connection, MethodInfo method, object[] args)
        {
            Func<object[], object> answer;
            lock (sync)
            {
                calls.Add(new AppServerCall(connection, method.Name, args));
                answers.TryGetValue(Tuple.Create(connection.Contract, method.Name), out answer);
            }
            if (answer == null)
            {
                throw new InvalidOperationException(connection.Contract.Name + "." + method.Name + " has no answer");
            }
            return answer(args);
        }
    }

    public class AppServerConnection : DispatchProxy, IDisposable
    {
        internal Type Contract { get; set; }

        internal bool Closed { get; private set; }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            return AppServer.Call(this, targetMethod, args);
        }

        public void Dispose()
        {
            Closed = true;
        }
    }

    public class AppServerCall
    {
        private readonly AppServerConnection connection;

        internal AppServerCall(AppServerConnection connection, string method, object[] arguments)
        {
            this.connection = connection;
            Contract = connection.Contract;
            Method = method;
            Arguments = arguments;
        }

        public Type Contract { get; private set; }

        public string Method { get; private set; }

        public object[] Arguments { get; private set; }

        public bool Closed
        {
            get { return connection.Closed; }
        }
    }
}
