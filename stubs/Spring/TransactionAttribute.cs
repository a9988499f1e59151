// Stand-in for Spring.NET's declarative transaction attribute (not served here). It only marks a
// method; the caller's unit of work holds the transaction that Spring's interceptor opened.
using System;

namespace Spring.Transaction.Interceptor
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public class TransactionAttribute : Attribute
    {
        public bool ReadOnly { get; set; }
    }
}
