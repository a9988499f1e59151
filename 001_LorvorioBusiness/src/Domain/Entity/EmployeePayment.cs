/*
 * Persisted payment of an amount to an employee on a date; EmployeePaymentDao selects these by
 * PaymentDate, and two services share that DAO.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class EmployeePayment
    {
        #region Fields

        private int _id;
        private Employee _employee;
        /// <summary>
        /// A float amount, which rounds past about seven significant digits: 16777217 becomes
        /// 16777216.
        /// </summary>
        private float _amount;
        private DateTime _paymentDate;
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

        public virtual float Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public virtual DateTime PaymentDate
        {
            get { return _paymentDate; }
            set { _paymentDate = value; }
        }
        #endregion
    }
}
