/*
 * Builds NHibernate criteria queries over Accounting records on the inherited Session, with an
 * optional customer and date range and always the IsFormal flag. Both methods apply the same
 * filters, and FindAccountsBySorting adds an order on a property the caller names. Neither method
 * pages, so each returns every matching row.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using NHibernate;

namespace Lorvorio.Business.DAO.Impl
{
    public class AccountingDao : DaoBase<Accounting>,IAccountingDao
    {
        public IList<Accounting> FindAccounts(int? customerId, bool isFormal, DateTime? startDate, DateTime? endDate)
        {
            var criteria = Session.CreateCriteria(typeof(Accounting));
            // The alias joins Customer so the id filter can reach customer.Id, and as an inner
            // join it leaves out records that have no customer.
            criteria.CreateAlias("Customer", "customer");
            // A null or non-positive id adds no filter, so 0 returns the records of all customers;
            // both date bounds are inclusive.
            if(customerId > 0 && customerId != null) criteria.Add(NHibernate.Criterion.Expression.Eq("customer.Id", customerId));
            if(startDate != null) criteria.Add(NHibernate.Criterion.Expression.Ge("AccountingDate", startDate));
            if(endDate != null) criteria.Add(NHibernate.Criterion.Expression.Le("AccountingDate",endDate));
            criteria.Add(NHibernate.Criterion.Expression.Eq("IsFormal", isFormal));
            return criteria.List<Accounting>();
        }

        public IList<Accounting> FindAccountsBySorting(int? customerId, bool isFormal, DateTime? startDate, DateTime? endDate, string param, bool asc)
        {
            var criteria = Session.CreateCriteria(typeof(Accounting));
            criteria.CreateAlias("Customer", "customer");
            if (customerId > 0 && customerId != null) criteria.Add(NHibernate.Criterion.Expression.Eq("customer.Id", customerId));
            if (startDate != null) criteria.Add(NHibernate.Criterion.Expression.Ge("AccountingDate", startDate));
            if (endDate != null) criteria.Add(NHibernate.Criterion.Expression.Le("AccountingDate", endDate));

            // param names an Accounting property, or a customer property through the customer
            // alias, and asc true sorts ascending.
            NHibernate.Criterion.Order order = new NHibernate.Criterion.Order(param,asc);

            criteria.Add(NHibernate.Criterion.Expression.Eq("IsFormal", isFormal));
            criteria.AddOrder(order);
            return criteria.List<Accounting>();
        }
    }
}
