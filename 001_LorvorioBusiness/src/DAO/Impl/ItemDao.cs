/*
 * Looks up Item rows by Name, returning either every name that starts with a prefix or the single
 * exact match.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    public class ItemDao : DaoBase<Item>, IItemDao
    {
        #region IItemDao Members

        public IList<Item> FindByNameLike(string name)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(Item));
            criteria.Add(Expression.Like("Name", name, MatchMode.Start));
            return criteria.List<Item>();
        }

        /// <summary>
        /// Exact matching makes this an equality test. UniqueResult gives null when no row matches
        /// and throws if several do.
        /// </summary>
        public Item FindByName(string name)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(Item));
            criteria.Add(Expression.Like("Name", name, MatchMode.Exact));
            return criteria.UniqueResult<Item>();
        }

        #endregion
    }
}
