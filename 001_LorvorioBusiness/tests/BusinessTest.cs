using System;
using Lorvorio.Business;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using NHibernate.Dialect;
using NHibernate.Driver;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lorvorio.Business.Tests
{
    /// <summary>
    /// Each test starts on a new schema and takes its services from BusinessContext, running every
    /// call as its own unit of work, as the library's callers do.
    /// </summary>
    public abstract class BusinessTest
    {
        private static readonly Configuration configuration = Configure();
        private static readonly ISessionFactory sessionFactory = configuration.BuildSessionFactory();
        protected readonly BusinessContext Business;

        protected BusinessTest()
        {
            BusinessContext.CreateSchema(configuration, sessionFactory);
            Business = new BusinessContext(sessionFactory);
        }

        private static Configuration Configure()
        {
            var cfg = new Configuration();
            cfg.DataBaseIntegration(db =>
            {
                db.Dialect<PostgreSQL83Dialect>();
                db.Driver<NpgsqlDriver>();
                db.ConnectionString = System.Environment.GetEnvironmentVariable("LORVORIO_DB")
                    ?? "Host=localhost;Database=lorvorio;Username=lorvorio;Password=lorvorio";
            });
            cfg.SetProperty(NHibernate.Cfg.Environment.CurrentSessionContextClass, "thread_static");
            return cfg.AddAssembly(typeof(BusinessContext).Assembly);
        }

        protected static ISession Session
        {
            get { return sessionFactory.GetCurrentSession(); }
        }

        protected T Work<T>(Func<T> call)
        {
            using (ISession session = sessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                CurrentSessionContext.Bind(session);
                try
                {
                    T result = call();
                    transaction.Commit();
                    return result;
                }
                finally
                {
                    CurrentSessionContext.Unbind(sessionFactory);
                }
            }
        }

        protected void Work(Action call)
        {
            Work(() => { call(); return 0; });
        }

        /// <summary>
        /// Stores reference rows (titles, statuses, types) that no service writes.
        /// </summary>
        protected T Stored<T>(T entity)
        {
            Work(() => Session.Save(entity));
            return entity;
        }
    }
}
