/*
 * Searches stock movement history with optional filters across the joined Stock and StockStatus,
 * then returns one page ordered by stock id. Each filter is left out when its argument is empty or
 * null, or for status when it is not positive. If every argument is left out, the whole history
 * comes back one page at a time.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using NHibernate;

namespace Lorvorio.Business.DAO.Impl
{
    public class StockHistoryDao:DaoBase<StockHistory>,IStockHistoryDao
    {
        #region IStockHistoryDao Members

        public IList<StockHistory> FindStockHistory(string name , string binnumber , string serial, int? status, int? employeeid, DateTime? exitDate, DateTime? returnDate, int pageSize, int pageNo)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(StockHistory));

            criteria.CreateAlias("Stock", "stock");
            criteria.CreateAlias("StockStatus", "stockStatus");

            // name, binnumber and serial must not be null because Length is read directly, and an
            // empty string skips that filter.
            if (name.Length > 0)
            {
                // MatchMode.Anywhere matches the text at any position, so "ab" finds "cabin".
                criteria.Add(NHibernate.Criterion.Expression.Like("stock.StockName", name, NHibernate.Criterion.MatchMode.Anywhere));
            }
            if (binnumber.Length > 0)
            {
                criteria.Add(NHibernate.Criterion.Expression.Like("stock.BinNumber", binnumber, NHibernate.Criterion.MatchMode.Anywhere));
            }

            if (serial.Length > 0)
            {
                // Unlike name and bin number, the serial must match in full.
                criteria.Add(NHibernate.Criterion.Expression.Eq("stock.Serial", serial));
            }
            
            if (status != null && status > 0)
            {
                criteria.Add(NHibernate.Criterion.Expression.Eq("stockStatus.Id", status.Value));
            }

            if (employeeid != null)
            {
                criteria.Add(NHibernate.Criterion.Expression.Eq("EmployeeID", employeeid.Value));
            }

            if (exitDate != null)
            {
                // Both dates are compared for equality, including any time part, and are not
                // treated as ranges.
                criteria.Add(NHibernate.Criterion.Expression.Eq("ExitDate", exitDate.Value));
            }

            if (returnDate != null)
            {
                criteria.Add(NHibernate.Criterion.Expression.Eq("ReturnDate", returnDate.Value));
            }

            // Returns at most pageSize rows after skipping pageSize*pageNo. For example, pageSize 25
            // and pageNo 3 skip 75.
            criteria.SetMaxResults(pageSize).SetFirstResult(pageSize*pageNo);
            // The order is part of the query, so the page is cut after sorting by descending stock
            // id.
            criteria.AddOrder(NHibernate.Criterion.Order.Desc("stock.Id"));
            return criteria.List<StockHistory>();
        }

        #endregion
    }
}
