// Stand-in for Spring.NET's HibernateDaoSupport (not served here): a DAO base holding the session
// factory; Session is the factory's current session, which the caller's unit of work has bound.
using NHibernate;

namespace Spring.Data.NHibernate.Generic.Support
{
    public abstract class HibernateDaoSupport
    {
        private HibernateTemplate hibernateTemplate;

        public ISessionFactory SessionFactory { get; set; }

        protected ISession Session
        {
            get { return SessionFactory.GetCurrentSession(); }
        }

        public HibernateTemplate HibernateTemplate
        {
            get { return hibernateTemplate ?? (hibernateTemplate = new HibernateTemplate(SessionFactory)); }
        }
    }
}
