/*
 * Records accounting entries against customers and passes ledger queries through to the accounting
 * DAO. The DAOs arrive through the public setters and must be set before any method runs. The
 * write method runs in a read-write transaction, while the two queries carry no transaction
 * attribute.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using Lorvorio.Business.DAO;
using Spring.Transaction.Interceptor;

namespace Lorvorio.Business.Services.Impl
{
    public class AccountingService : IAccountingService
    {
        #region Constructor

        private IPaymentDao iPaymentDao;
        private IAccountingDao iAccountingDao;
        private ICustomerDao iCustomerDao;

        public IPaymentDao IPaymentDao
        {
            get { return iPaymentDao; }
            set { iPaymentDao = value; }
        }

        public ICustomerDao ICustomerDao
        {
            get { return iCustomerDao; }
            set { iCustomerDao = value; }
        }

        public IAccountingDao IAccountingDao
        {
            get { return iAccountingDao; }
            set { iAccountingDao = value; }
        }
        #endregion
        #region AccountingService Members

        /// <summary>
        /// Each call builds a new Accounting, so this method only adds entries. The customer is
        /// loaded by id inside the same transaction before the save.
        /// </summary>
        [Transaction(ReadOnly = false)]
        public void AccountingSaveOrUpadate(int customerId, bool isFormal, float debit, float credit, string description, DateTime accountingDate, DateTime? createDate)
        {
            Accounting accounting = new Accounting();
            accounting.AccountingDate = accountingDate;
            accounting.CreateDate = createDate;
            accounting.Debit = debit;
            accounting.Credit = credit;
            accounting.Description = description;
            accounting.IsFormal = isFormal;
            accounting.Customer = ICustomerDao.FindById(customerId);
            IAccountingDao.SaveOrUpdate(accounting);
        }
        /// <summary>
        /// customerId, startDate and endDate are nullable and reach the DAO unchanged, so the DAO
        /// decides how a null affects the query.
        /// </summary>
        public IList<Accounting> FindAccounts(int? customerId, bool isFormal, DateTime? startDate, DateTime? endDate)
        {
            return IAccountingDao.FindAccounts(customerId, isFormal, startDate, endDate);
        }
        public IList<Accounting> FindAccountsBySorting(int? customerId, bool isFormal, DateTime? startDate, DateTime? endDate, String param, bool asc)
        {
            return IAccountingDao.FindAccountsBySorting(customerId, isFormal, startDate, endDate, param, asc);
        }

        #endregion
    }
}
