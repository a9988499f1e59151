/*
 * Passes employee payment operations straight to the DAO in employeePaymentDao, which must be
 * assigned before any call. Creating and updating both use SaveOrUpdate, so they behave alike and
 * return what the DAO returns. The listing method selects payments between a start date and an end
 * date.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.DAO;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services.Impl
{
    public class EmployeePaymentService : IEmployeePaymentService
    {
        private IEmployeePaymentDao _employeePaymentDao;
        public IEmployeePaymentDao employeePaymentDao
        {
            get { return _employeePaymentDao; }
            set { _employeePaymentDao = value; }
        }

        #region IEmployeePaymentService Members

        public EmployeePayment NewPayment(EmployeePayment employeePayment)
        {
            return employeePaymentDao.SaveOrUpdate(employeePayment);
        }
        public EmployeePayment UpdatePayment(EmployeePayment employeePayment)
        {
            return employeePaymentDao.SaveOrUpdate(employeePayment);
        }

        /// <summary>
        /// Hands the given entity to the DAO for removal without loading it first.
        /// </summary>
        public void DeletePayment(EmployeePayment employeePayment)
        {
            employeePaymentDao.Delete(employeePayment);
        }

        public IList<EmployeePayment> GetEmployeePayments(DateTime startDate,DateTime endDate)
        {
            return employeePaymentDao.FindEmployeePayments(startDate, endDate);
        }
        #endregion
    }
}
