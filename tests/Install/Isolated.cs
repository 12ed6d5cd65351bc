using System;

namespace Ixtevik.Install.Tests
{
    /// <summary>
    /// Runs a case in a fresh AppDomain, so that the statics VersionChecker caches and
    /// ProductSettings reads once are read anew from what the test put in place.
    /// </summary>
    static class Isolated
    {
        /// <param name="body">A lambda that captures nothing, so that it crosses the domain.</param>
        public static T Run<T>(Func<object[], T> body, params object[] args)
        {
            AppDomain domain = AppDomain.CreateDomain("case", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("body", body);
                domain.SetData("args", args);
                domain.DoCallBack(Invoke);
                return (T)domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void Invoke()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            Delegate body = (Delegate)domain.GetData("body");
            domain.SetData("result", body.DynamicInvoke(new object[] { domain.GetData("args") }));
        }
    }
}
