/*
 * Generic base giving each entity DAO find-by-id, load-all, save-or-update and delete for T, each
 * delegated to the HibernateTemplate that HibernateDaoSupport supplies.
 */
using System.Collections.Generic;
using NHibernate;
using Spring.Data.NHibernate.Generic.Support;

namespace Lorvorio.Business.DAO
{
    public abstract class DaoBase<T> : HibernateDaoSupport, IDao<T>
    {
        #region IDao<T> Members

        public T FindById(object id)
        {
            return HibernateTemplate.Get<T>(id);
        }

        public IList<T> FindAll()
        {
            return HibernateTemplate.LoadAll<T>();
        }

        public T SaveOrUpdate(T entity)
        {
            HibernateTemplate.SaveOrUpdate(entity);
            // Returns the same instance that was passed in.
            return entity;
        }

        public void Delete(T entity)
        {
            HibernateTemplate.Delete(entity);
        }

        #endregion
    }
}
