/*
 * Adds to the base DAO a query returning every InternalAccount, unpaged, ordered by the property
 * named in param, ascending when asc is true and descending otherwise.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using NHibernate;
using NHibernate.Criterion;

namespace Lorvorio.Business.DAO.Impl
{
    public class InternalAccountDao : DaoBase<InternalAccount>, IInternalAccountDao
    {

        public IList<InternalAccount> SortInternalAccount(string param, bool asc)
        {
            Order order = new Order(param, asc);
            ICriteria crit = Session.CreateCriteria(typeof(InternalAccount));
            crit.AddOrder(order);
            return crit.List<InternalAccount>();
        }
    }
}
