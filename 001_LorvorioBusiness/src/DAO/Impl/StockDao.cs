/*
 * Stock queries on top of the generic DAO: a filtered, paged search where each supplied criterion
 * narrows the result, and a list of stocks whose quantity has fallen below their order point.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using NHibernate;
using NHibernate.Criterion;
using Spring.Data.NHibernate.Generic;

namespace Lorvorio.Business.DAO.Impl
{
    public class StockDao : DaoBase<Stock>, IStockDao
    {
      #region IStockDao Members

        /// <summary>
        /// name, binnumber and serial must not be null, because .Length is read on each; an empty
        /// string skips that filter. At most pageSize matches are returned, after skipping
        /// pageSize*pageNo.
        /// </summary>
        public IList<Stock> FindStock(string name, string binnumber, string serial, int? status, Nullable<DateTime> importdate, int pageSize, int pageNo)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(Stock));

            // Name and bin number match as substrings (LIKE %value%), while serial below must
            // match exactly.
            if (name.Length > 0)
            {
                criteria.Add(Expression.Like("StockName", name, MatchMode.Anywhere));
            }
            if (binnumber.Length > 0)
            {
                criteria.Add(Expression.Like("BinNumber", binnumber, MatchMode.Anywhere));
            }
            if (serial.Length > 0)
            {
                criteria.Add(Expression.Eq("Serial", serial));
            }
            // A null status, or one of 0 or less, means any status.
            if (status.HasValue && status > 0)
            {
                criteria.Add(Expression.Eq("StockStatus.Id", status.Value));
            }
            if (importdate.HasValue)
            {
                // ImportDate must equal the given value exactly, time of day included.
                criteria.Add(Expression.Eq("ImportDate", importdate.Value));
            }
            criteria.SetMaxResults(pageSize).SetFirstResult(pageSize * pageNo);
            return criteria.List<Stock>();
        }

        /// <summary>
        /// The HQL compares two columns of the same row: OrderPoint 10 with Quantity 7 is returned,
        /// while equal values are not.
        /// </summary>
        public IList<Stock> FindOrderPoint()
        {
            return
                HibernateTemplate.Find<Stock>(
                    "from Stock as stock where stock.OrderPoint > stock.Quantity");
        }
       #endregion
    }
}
