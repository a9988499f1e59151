using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using System;
using NHibernate.Criterion;

namespace Lorvorio.Business.DAO.Impl
{
    /// <summary>
    /// Queries for invoices by example, with paging and a LastUpdate window, plus the per-series
    /// serial lookup used when numbering new invoices.
    /// </summary>
    public class InvoiceDao : DaoBase<Invoice>, IInvoiceDao
    {
        public int CountInvoicesByExample(Invoice invoice)
        {
            // Zero and null fields on the probe are ignored and string fields match as substrings,
            // so an empty Invoice counts every row.
            Example example = Example.Create(invoice).ExcludeZeroes().ExcludeNulls().EnableLike(MatchMode.Anywhere);
            NHibernate.ICriteria criteria = Session.CreateCriteria(typeof(Invoice));
            criteria.SetProjection(Projections.Count("Id"));
            return criteria.Add(example).UniqueResult<int>();
        }

        /// <summary>
        /// Paging is zero-based: with pageSize 20, pageNumber 2 skips 40 rows and returns up to 20.
        /// </summary>
        public IList<Invoice> GetInvoicesByExample(Invoice invoice, int pageSize, int pageNumber, DateTime lastUpdateStartDate, DateTime lastUpdateEndDate)
        {
            Example example = Example.Create(invoice).ExcludeZeroes().ExcludeNulls().EnableLike(MatchMode.Anywhere);
            NHibernate.ICriteria criteria = Session.CreateCriteria(typeof(Invoice));
            // Between is inclusive at both ends, so rows stamped exactly at either bound are
            // returned.
            criteria.Add(NHibernate.Criterion.Expression.Between("LastUpdate", lastUpdateStartDate, lastUpdateEndDate));
            return criteria.SetMaxResults(pageSize).SetFirstResult(pageSize * pageNumber).Add(example).List<Invoice>();
        }

        /// <summary>
        /// Formal and informal invoices keep separate serial sequences; the caller adds one to this
        /// maximum. An empty series has a null maximum, which UniqueResult reads as 0.
        /// </summary>
        public long GetMaxSerialByFormal(bool isFormal)
        {
            NHibernate.ICriteria criteria = Session.CreateCriteria(typeof(Invoice));
            criteria.Add(NHibernate.Criterion.Expression.Eq("IsFormal", isFormal));
            criteria.SetProjection(Projections.Max("Serial"));
            return criteria.UniqueResult<long>();
        }

        public IList<Invoice> SortInvoice(Invoice invoice, int pageSize, int pageNumber, DateTime lastUpdateStartDate, DateTime lastUpdateEndDate, String param, bool asc)
        {
            Order order = new Order(param, asc);
            Example example = Example.Create(invoice).ExcludeZeroes().ExcludeNulls().EnableLike(MatchMode.Anywhere);
            NHibernate.ICriteria criteria = Session.CreateCriteria(typeof(Invoice));
            // These inner-join aliases drop invoices with no Goods or no Customer, and let param
            // name a joined property such as "customer.Name". Both are single references, so each
            // invoice is one row and paging counts invoices.
            criteria.CreateAlias("Goods", "goods");
            criteria.CreateAlias("Customer", "customer");
            criteria.Add(NHibernate.Criterion.Expression.Between("LastUpdate", lastUpdateStartDate, lastUpdateEndDate));
            criteria.AddOrder(order);
            return criteria.SetMaxResults(pageSize).SetFirstResult(pageSize * pageNumber).Add(example).List<Invoice>();
        }
    }
}
