/*
 * Employee payment data access that adds a lookup of payments between two dates.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IEmployeePaymentDao : IDao<EmployeePayment>
    {
        IList<EmployeePayment> FindEmployeePayments(DateTime startDate, DateTime endDate);
    }
}
