/*
 * Records overtime worked by an employee. The DAOs are supplied through the settable properties
 * before use. The save method loads the Employee by id, then stores a newly built OverTimeWork
 * inside one writable transaction.
 */
using System;
using Lorvorio.Business.DAO;
using Lorvorio.Business.Domain.Entity;
using Spring.Transaction.Interceptor;

namespace Lorvorio.Business.Services.Impl
{
    public class OverTimeWorkPaymentService : IOverTimeWorkPaymentService
    {
        private IOverTimeWorkDao iOverTimeWorkDao;

        public IOverTimeWorkDao IOverTimeWorkDao
        {
            get { return iOverTimeWorkDao; }
            set { iOverTimeWorkDao = value; }
        }

        private IEmployeePaymentDao iEmployeePaymentDao;

        public IEmployeePaymentDao IEmployeePaymentDao
        {
            get { return iEmployeePaymentDao; }
            set { iEmployeePaymentDao = value; }
        }

        private IEmployeeDao iEmployeeDao;

        public IEmployeeDao IEmployeeDao
        {
            get { return iEmployeeDao; }
            set { iEmployeeDao = value; }
        }

        /// <summary>
        /// Spring wraps the employee lookup and the save in one writable transaction. Each call
        /// builds a fresh OverTimeWork, so no earlier record is read or merged here.
        /// </summary>
        [TransactionAttribute(ReadOnly = false)]
        public void OverTimeWorkSaveOrUpdate(int employeeId, float hours, DateTime overTimeWorkStartDate, DateTime overTimeWorkEndDate, bool holiday, bool nightly)
        {
            OverTimeWork overTimeWork = new OverTimeWork();
            overTimeWork.Holiday = holiday;
            overTimeWork.Hours = hours;
            overTimeWork.Nightly = nightly;
            overTimeWork.OverTimeWorkEndDate = overTimeWorkEndDate;
            overTimeWork.OverTimeWorkStartDate = overTimeWorkStartDate;
            overTimeWork.Employee = IEmployeeDao.FindById(employeeId);
            IOverTimeWorkDao.SaveOrUpdate(overTimeWork);
        }
    }
}
