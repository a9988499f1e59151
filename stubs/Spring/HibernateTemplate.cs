// Stand-in for Spring.NET's generic HibernateTemplate (not served here): each call works on the
// factory's current session, and writes are flushed at once, as Spring's template does outside a
// transaction.
using System.Collections.Generic;
using NHibernate;

namespace Spring.Data.NHibernate.Generic
{
    public class HibernateTemplate
    {
        private readonly ISessionFactory sessionFactory;

        public HibernateTemplate(ISessionFactory sessionFactory)
        {
            this.sessionFactory = sessionFactory;
        }

        private ISession Session
        {
            get { return sessionFactory.GetCurrentSession(); }
        }

        public T Get<T>(object id)
        {
            return Session.Get<T>(id);
        }

        public IList<T> LoadAll<T>()
        {
            return Session.CreateCriteria(typeof(T)).List<T>();
        }

        public IList<T> Find<T>(string queryString)
        {
            return Session.CreateQuery(queryString).List<T>();
        }

        public void SaveOrUpdate(object entity)
        {
            Session.SaveOrUpdate(entity);
            Session.Flush();
        }

        public void Delete(object entity)
        {
            Session.Delete(entity);
            Session.Flush();
        }
    }
}
