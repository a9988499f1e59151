/*
 * Queries InternalAccounting rows through NHibernate criteria built on Session. Paged lists and
 * counts come in pairs. Find and CountFind apply the same example-plus-filter conditions, so a
 * caller can show one page from Find and the total from CountFind. A change to one filter set must
 * be copied to the other. Paging in each listing method is zero-based and skips pageSize times
 * pageNumber rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    public class InternalAccountingDao : DaoBase<InternalAccounting>, IInternalAccountingDao
    {
        #region IInternalAccountingDao Members
        /// <summary>
        /// Counts every row by projecting a count of Id; UniqueResult returns that single number.
        /// </summary>
        public int Count()
        {
            ICriteria criteria = Session.CreateCriteria(typeof(InternalAccounting));
            criteria.SetProjection(Projections.Count("Id"));
            return criteria.UniqueResult<int>();
        }

        /// <summary>
        /// orderby must name a mapped property, sorted descending when desc is true. With pageSize
        /// 20 and pageNumber 2 the query skips 40 rows and returns rows 41 to 60.
        /// </summary>
        public IList<InternalAccounting> GetAll(string orderby, bool desc, int pageSize, int pageNumber)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(InternalAccounting));
            if (desc)
                criteria.AddOrder(Order.Desc(orderby));
            else
                criteria.AddOrder(Order.Asc(orderby));
            return criteria.SetMaxResults(pageSize).SetFirstResult(pageSize * pageNumber).List<InternalAccounting>();
        }

        /// <summary>
        /// Each null argument skips its filter, so passing all nulls returns every row whose
        /// AccountingType.Id is in formal. Both date bounds are inclusive.
        /// </summary>
        public IList<InternalAccounting> InternalAccountingReport(Item item, SalesPerson  salesPerson,InternalAccount account,
                                                                 DateTime? accountingStartDate, DateTime? accountingEndDate,
                                                                 Int32[] formal)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(InternalAccounting));

            if (item != null)
                criteria.Add(Expression.Eq("Item", item));

            if (salesPerson != null)
               criteria.Add(Expression.Eq("SalesPerson", salesPerson));

            if (account != null)
                criteria.Add(Expression.Eq("Account", account));
        
            if (accountingStartDate !=null)
                criteria.Add(Expression.Ge("AccountingDate", accountingStartDate));

            if (accountingEndDate !=null)
                criteria.Add(Expression.Le("AccountingDate", accountingEndDate));

            // Unlike the filters above, this one is always added; formal holds the allowed
            // accounting type ids.
            criteria.Add(Expression.In("AccountingType.Id", formal));

            return criteria.List<InternalAccounting>();
        }

        /// <summary>
        /// Searches by example. Simple properties set on accounting become conditions, zero and
        /// null ones are ignored, and strings match as substrings, so a string property set to
        /// "rent" matches any value containing "rent". Query by example skips associations, so
        /// Account, AccountingType and SalesPerson are added below as explicit equality checks.
        /// </summary>
        public IList<InternalAccounting> Find(string orderby, bool desc,InternalAccounting accounting,
                                              DateTime? StartDate, DateTime? EndDate, int pageSize, int pageNumber)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(InternalAccounting));

            Example example = Example.Create(accounting)
                .ExcludeZeroes()
                .ExcludeNulls()
                .EnableLike(MatchMode.Anywhere);

            criteria.Add(example);

            if (accounting.Account != null)
                criteria.Add(Expression.Eq("Account", accounting.Account));

            if (accounting.AccountingType != null)
                criteria.Add(Expression.Eq("AccountingType", accounting.AccountingType));

            if (accounting.SalesPerson != null)
                criteria.Add(Expression.Eq("SalesPerson", accounting.SalesPerson));

            if (StartDate.HasValue)
                criteria.Add(Expression.Ge("AccountingDate", StartDate.Value));

            if (EndDate.HasValue)
                 criteria.Add(Expression.Le("AccountingDate", EndDate.Value));

            if (desc)
                 criteria.AddOrder(Order.Desc(orderby));
            else
                criteria.AddOrder(Order.Asc(orderby));

            return criteria.SetMaxResults(pageSize).SetFirstResult(pageSize * pageNumber).List<InternalAccounting>();
        }

        /// <summary>
        /// Counts the rows Find would match across all pages, using the same example and filters
        /// but no order or paging.
        /// </summary>
        public int CountFind(InternalAccounting accounting,
                                               DateTime? StartDate, DateTime? EndDate)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(InternalAccounting));
            Example example = Example.Create(accounting)
           .ExcludeZeroes()
           .ExcludeNulls()
           .EnableLike(MatchMode.Anywhere);

            criteria.Add(example);

            if (accounting.Account != null)
                criteria.Add(Expression.Eq("Account", accounting.Account));

            if (accounting.AccountingType != null)
                criteria.Add(Expression.Eq("AccountingType", accounting.AccountingType));

            if (accounting.SalesPerson != null)
                criteria.Add(Expression.Eq("SalesPerson", accounting.SalesPerson));

            if (StartDate.HasValue)
                criteria.Add(Expression.Ge("AccountingDate", StartDate.Value));

            if (EndDate.HasValue)
                criteria.Add(Expression.Le("AccountingDate", EndDate.Value));

            // Replacing the selected columns with a count turns the filtered query into a single
            // integer.
            criteria.SetProjection(Projections.Count("Id"));
            return criteria.UniqueResult<int>();
        }
        /// <summary>
        /// Works like Find, but the order comes from param, ascending when asc is true. param may
        /// use the aliases below, such as "salesPerson.Title".
        /// </summary>
        public IList<InternalAccounting> SortInternalAccounting(string orderby, bool desc, InternalAccounting accounting,
                                               DateTime? StartDate, DateTime? EndDate, int pageSize, int pageNumber,string param, bool asc)
        {

            Order order = new Order(param, asc);
            ICriteria criteria = Session.CreateCriteria(typeof(InternalAccounting));

            Example example = Example.Create(accounting)
                .ExcludeZeroes()
                .ExcludeNulls()
                .EnableLike(MatchMode.Anywhere);

            criteria.Add(example);

            // CreateAlias uses an inner join by default, so rows lacking an Item, SalesPerson or
            // Account drop out. The aliases let param sort on fields of those joined entities.
            criteria.CreateAlias("Item", "item");
            criteria.CreateAlias("SalesPerson", "salesPerson");
            criteria.CreateAlias("Account", "account");
            
            if (accounting.Account != null)
                criteria.Add(Expression.Eq("Account", accounting.Account));

            if (accounting.AccountingType != null)
                criteria.Add(Expression.Eq("AccountingType", accounting.AccountingType));

            if (accounting.SalesPerson != null)
                criteria.Add(Expression.Eq("SalesPerson", accounting.SalesPerson));

            if (StartDate.HasValue)
                criteria.Add(Expression.Ge("AccountingDate", StartDate.Value));

            if (EndDate.HasValue)
                criteria.Add(Expression.Le("AccountingDate", EndDate.Value));

            criteria.AddOrder(order);

            return criteria.SetMaxResults(pageSize).SetFirstResult(pageSize * pageNumber).List<InternalAccounting>();
        }


        #endregion
    }
}
