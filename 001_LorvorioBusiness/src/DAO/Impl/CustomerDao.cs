/*
 * Counts, pages and sorts Customer rows with NHibernate criteria queries. The count and the paged
 * search build the same example filter, so a count can size the pages that GetCustomerByExample
 * returns.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using NHibernate.Criterion;
using System;

namespace Lorvorio.Business.DAO.Impl
{
    public class CustomerDao : DaoBase<Customer>, ICustomerDao
    {
        public int CountCustomersByExample(Customer customer)
        {
            // Each non-null, non-zero property of customer becomes a filter, and string properties
            // match as substrings anywhere in the column.
            Example example = Example.Create(customer).ExcludeZeroes().ExcludeNulls().EnableLike(MatchMode.Anywhere);
            NHibernate.ICriteria criteria = Session.CreateCriteria(typeof(Customer));
            criteria.SetProjection(Projections.Count("Id"));
            return criteria.Add(example).UniqueResult<int>();
        }

        public IList<Customer> GetCustomerByExample(Customer customer, int pageSize, int pageNumber)
        {
            Example example = Example.Create(customer).ExcludeZeroes().ExcludeNulls().EnableLike(MatchMode.Anywhere);
            // pageNumber counts from zero: pageSize 20 and pageNumber 2 skip 40 rows and return
            // rows 41 to 60.
            return Session.CreateCriteria(typeof(Customer)).SetMaxResults(pageSize).SetFirstResult(pageSize * pageNumber).Add(example).List<Customer>();
        }

        public IList<Customer> SortCustomer(String param, bool asc)
        {
            // param must name a mapped Customer property, asc true sorts ascending, and all rows
            // come back unpaged.
            Order order = new Order(param, asc);
            NHibernate.ICriteria criteria = Session.CreateCriteria(typeof(Customer));
            criteria.AddOrder(order);
            return criteria.List<Customer>();
        }
    }
}
