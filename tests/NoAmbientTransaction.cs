using System.Reflection;
using System.Transactions;
using Xunit.Sdk;

// Mono's WCF puts a transaction-flow element in every NetTcp and WSHttp binding, and opening a
// channel factory or a service host leaves a TransactionScope ambient on the opening thread. A
// later test on the same xunit thread would enlist its SQLite connections in that transaction and
// lock its own database file, so every test starts with no ambient transaction.
[assembly: Tests.NoAmbientTransaction]

namespace Tests
{
    public sealed class NoAmbientTransactionAttribute : BeforeAfterTestAttribute
    {
        // Mono keeps the ambient transaction in this thread-static field; the public setter
        // refuses to clear it once WCF has completed the scope on close.
        private static readonly FieldInfo ambient = typeof(Transaction).GetField("ambient", BindingFlags.NonPublic | BindingFlags.Static);

        public override void Before(MethodInfo methodUnderTest)
        {
            if (ambient != null)
            {
                ambient.SetValue(null, null);
            }
        }
    }
}
