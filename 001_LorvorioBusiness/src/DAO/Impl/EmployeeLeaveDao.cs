/*
 * Queries EmployeeLeave rows whose FromDate falls in an inclusive date range, optionally for one
 * employee, either as a count or as a page of rows. Both methods build the same filters, so the
 * count matches the rows the list pages through.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using NHibernate;
using NHibernate.Criterion;

namespace Lorvorio.Business.DAO.Impl
{
    public class EmployeeLeaveDao : DaoBase<EmployeeLeave>, IEmployeeLeaveDao
    {
        #region IEmployeeLeaveDao Members

        public int CountEmployeeLeaves(Employee employee, DateTime startDate, DateTime endDate)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(EmployeeLeave));
            criteria.Add(Expression.Ge("FromDate", startDate));
            // Every FromDate before the next day counts, so entries stamped later on the end date
            // still count.
            criteria.Add(Expression.Lt("FromDate", endDate.AddDays(1)));
            // A null employee drops this filter, so leaves of all employees are counted.
            if (employee != null)
                criteria.Add(Expression.Eq("Employee", employee));
            criteria.SetProjection(Projections.Count("Id"));
            return criteria.UniqueResult<int>();
        }

        public IList<EmployeeLeave> FindEmployeeLeaves(Employee employee, DateTime startDate, DateTime endDate, int pageSize, int pageNumber)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(EmployeeLeave));
            criteria.Add(Expression.Ge("FromDate", startDate));
            criteria.Add(Expression.Lt("FromDate", endDate.AddDays(1)));
            if (employee != null)
                criteria.Add(Expression.Eq("Employee", employee));
            // A pageSize of -1 returns every match; otherwise pageNumber is zero-based, e.g.
            // pageSize 20 with pageNumber 2 skips 40 rows and returns rows 41 to 60.
            if (pageSize != -1)
                criteria.SetMaxResults(pageSize).SetFirstResult(pageSize * pageNumber);
            return criteria.List<EmployeeLeave>();
        }

        #endregion
    }
}
