/*
 * Employee leave data access: counts and lists one page of a single employee's leaves between a
 * start date and an end date.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IEmployeeLeaveDao : IDao<EmployeeLeave>
    {
        int CountEmployeeLeaves(Employee employee, DateTime startDate, DateTime endDate);
        IList<EmployeeLeave> FindEmployeeLeaves(Employee employee, DateTime startDate, DateTime endDate, int pageSize, int pageNumber);
    }
}
