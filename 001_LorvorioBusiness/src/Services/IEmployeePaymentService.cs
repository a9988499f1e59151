/*
 * Creates, updates and deletes employee payments and lists them by date; EmployeeTests show that
 * both the start and the end date are included.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IEmployeePaymentService
    {
        EmployeePayment NewPayment(EmployeePayment employeePayment);
        EmployeePayment UpdatePayment(EmployeePayment employeePayment);
        void DeletePayment(EmployeePayment employeePayment);
        IList<EmployeePayment> GetEmployeePayments(DateTime startDate, DateTime endDate);
    }
}
