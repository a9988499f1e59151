/*
 * Searches Employee rows using only the filters the caller supplies, joined with AND; with no
 * filters the query has no conditions.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using NHibernate.Criterion;
using System;

namespace Lorvorio.Business.DAO.Impl
{
    public class EmployeeDao : DaoBase<Employee>, IEmployeeDao
    {

        public IList<Employee> searchEmployee(String firstName, String lastName, int? empId, DateTime? joinedDate, bool? isFormal)
        {
            NHibernate.ICriteria criteria = Session.CreateCriteria(typeof(Employee));
            // firstName and lastName must not be null; an empty string skips that filter, and any
            // other value matches as a substring.
            if (firstName.Length > 0)
                criteria.Add(NHibernate.Criterion.Expression.Like("FirstName",firstName,NHibernate.Criterion.MatchMode.Anywhere));
            if (lastName.Length > 0)
                criteria.Add(NHibernate.Criterion.Expression.Like("LastName", lastName, NHibernate.Criterion.MatchMode.Anywhere));
            // A null argument adds no condition, and a value adds an exact match, so isFormal
            // false still filters.
            if ( empId != null)
                criteria.Add(NHibernate.Criterion.Expression.Eq("Id", empId.Value));
            if ( joinedDate != null)
                criteria.Add(NHibernate.Criterion.Expression.Eq("JoinedDate", joinedDate.Value));
            if ( isFormal != null)
                criteria.Add(NHibernate.Criterion.Expression.Eq("IsFormal", isFormal.Value));
            return criteria.List<Employee>();
        }
    }
}
