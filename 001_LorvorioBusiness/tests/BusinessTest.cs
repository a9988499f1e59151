using System;
using Lorvorio.Example;
using NHibernate;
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
        protected static readonly DateTime Jan1 = new DateTime(2026, 1, 1);
        private static readonly UnitOfWork unitOfWork = new UnitOfWork();
        protected readonly BusinessContext Business;

        protected BusinessTest()
        {
            BusinessContext.CreateSchema(unitOfWork.Configuration, unitOfWork.SessionFactory);
            Business = new BusinessContext(unitOfWork.SessionFactory);
        }

        protected static ISession Session
        {
            get { return unitOfWork.SessionFactory.GetCurrentSession(); }
        }

        protected T Work<T>(Func<T> call)
        {
            return unitOfWork.Work(call);
        }

        protected void Work(Action call)
        {
            unitOfWork.Work(call);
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
