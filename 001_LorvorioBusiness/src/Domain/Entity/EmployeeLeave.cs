/*
 * Persisted leave period for one employee, running from FromDate to ToDate; IEmployeeLeaveDao
 * counts and pages these per employee and date range.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class EmployeeLeave
    {
        #region Fields

        private int _id;
        private Employee _employee;
        /// <summary>
        /// Both dates are non-nullable, and nothing here checks that FromDate is not after ToDate.
        /// </summary>
        private DateTime _fromDate;
        private DateTime _toDate;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual Employee Employee
        {
            get { return _employee; }
            set { _employee = value; }
        }

        public virtual DateTime FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }

        public virtual DateTime ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }
        #endregion
    }
}
