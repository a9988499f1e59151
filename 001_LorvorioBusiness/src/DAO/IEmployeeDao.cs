/*
 * Employee data access that adds one search over first name, last name, id, joined date and
 * formality.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IEmployeeDao : IDao<Employee>
    {
        IList<Employee> searchEmployee(string firstName, string lastName, int? empId, DateTime? joinedDate, bool? isFormal);
    }
}
