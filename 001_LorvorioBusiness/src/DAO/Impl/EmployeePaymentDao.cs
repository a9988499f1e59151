/*
 * Answers the one query that IEmployeePaymentDao adds, using an NHibernate criteria built on the
 * Session inherited from DaoBase, which also supplies the generic IDao operations.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using NHibernate;
using NHibernate.Criterion;

namespace Lorvorio.Business.DAO.Impl
{
    public class EmployeePaymentDao : DaoBase<EmployeePayment>, IEmployeePaymentDao
    {
        #region IEmployeePaymentDao Members

        /// <summary>
        /// Payments whose PaymentDate lies between the two dates, both included.
        /// </summary>
        public IList<EmployeePayment> FindEmployeePayments(DateTime startDate, DateTime endDate)
        {
            ICriteria criteria = Session.CreateCriteria(typeof(EmployeePayment));
            // Because these are full DateTime values, an endDate at midnight leaves out payments
            // made later that same day. A startDate after endDate yields an empty list.
            criteria.Add(Expression.Ge("PaymentDate", startDate));
            criteria.Add(Expression.Le("PaymentDate", endDate));
            // No ordering is added, so rows come back in whatever order the database returns them.
            return criteria.List<EmployeePayment>();
        }

        #endregion
    }
}
