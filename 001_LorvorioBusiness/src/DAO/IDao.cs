using System.Collections.Generic;

namespace Lorvorio.Business.DAO
{
    /// <summary>
    /// The operations every DAO offers over its entity type T.
    /// </summary>
    public interface IDao<T>
    {
        T FindById(object id);
        IList<T> FindAll();
        T SaveOrUpdate(T entity);
        void Delete(T entity);
    }
}
