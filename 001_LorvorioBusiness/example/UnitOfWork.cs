using System;
using Lorvorio.Business;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using NHibernate.Dialect;
using NHibernate.Driver;

namespace Lorvorio.Example
{
    /// <summary>
    /// What a caller of Lorvorio.Business does, as Spring's transaction interceptor and a web
    /// request's open session did: builds the session factory for PostgreSQL from the LORVORIO_DB
    /// setting, and runs each service call in a session bound as the current one, inside a
    /// transaction. The tests use it too.
    /// </summary>
    public class UnitOfWork
    {
        public UnitOfWork()
        {
            Configuration = new Configuration();
            Configuration.DataBaseIntegration(db =>
            {
                db.Dialect<PostgreSQL83Dialect>();
                db.Driver<NpgsqlDriver>();
                db.ConnectionString = System.Environment.GetEnvironmentVariable("LORVORIO_DB")
                    ?? "Host=localhost;Database=lorvorio;Username=lorvorio;Password=lorvorio";
            });
            Configuration.SetProperty(NHibernate.Cfg.Environment.CurrentSessionContextClass, "thread_static");
            Configuration.AddAssembly(typeof(BusinessContext).Assembly);
            SessionFactory = Configuration.BuildSessionFactory();
        }

        public Configuration Configuration { get; private set; }
        public ISessionFactory SessionFactory { get; private set; }

        public T Work<T>(Func<T> call)
        {
            using (ISession session = SessionFactory.OpenSession())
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
                    CurrentSessionContext.Unbind(SessionFactory);
                }
            }
        }

        public void Work(Action call)
        {
            Work(() => { call(); return 0; });
        }
    }
}
