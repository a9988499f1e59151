/*
 * Reads SalesPerson rows by title, either as a prefix search or as a single exact match. It can
 * also return all rows sorted by a named property.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    public class SalesPersonDao : DaoBase<SalesPerson>, ISalesPersonDao
    {
        #region ISalesPersonDao Members

        /// <summary>
        /// Returns every row ordered by the property named in param, ascending when asc is true and
        /// descending otherwise.
        /// </summary>
        public IList<SalesPerson> SortSalesPerson(string param, bool asc)
        {
            Order order = new Order(param, asc);
            ICriteria crit = Session.CreateCriteria(typeof (SalesPerson));
            crit.AddOrder(order);
            return crit.List<SalesPerson>();
        }

        public IList<SalesPerson> FindByTitleLike(string title)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(SalesPerson));
            // Prefix match: title "Ma" finds "Manager" but not "Area Manager".
            criteria.Add(Expression.Like("Title", title, MatchMode.Start));
            return criteria.List<SalesPerson>();
        }

        public SalesPerson FindByTitle(string title)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(SalesPerson));
            // UniqueResult yields null when nothing matches and throws if several rows share the
            // title.
            criteria.Add(Expression.Like("Title", title, MatchMode.Exact));
            return criteria.UniqueResult<SalesPerson>();
        }
        #endregion
    }
}
