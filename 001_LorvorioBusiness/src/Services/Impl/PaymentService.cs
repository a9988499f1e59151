/*
 * Records cheque payments for customers and later updates a cheque's payee, paid date and comment.
 * Lookups, paging and sorting pass through to the cheque DAO. The four DAOs are injected and must
 * be set before use, and both writes run in read-write transactions.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using Lorvorio.Business.DAO;
using Spring.Transaction.Interceptor;

namespace Lorvorio.Business.Services.Impl
{
     public class PaymentService :IPaymentService
    {
        #region Constructor
        private ICustomerDao iCustomerDao;
        private IPaymentTypeDao iPaymentTypeDao;
        private IPaymentChequeDao iPaymentChequeDao;
        private IPaymentDao iPaymentDao;
        public ICustomerDao ICustomerDao
        {
            get { return iCustomerDao; }
            set { iCustomerDao = value; }
        }
        public IPaymentTypeDao IPaymentTypeDao
        {
            get { return iPaymentTypeDao; }
            set { iPaymentTypeDao = value; }
        }
        public IPaymentChequeDao IPaymentChequeDao
        {
            get { return iPaymentChequeDao; }
            set { iPaymentChequeDao = value; }
        }
        public IPaymentDao IPaymentDao
        {
            get { return iPaymentDao; }
            set { iPaymentDao = value; }
        }
        #endregion
        #region Members
        /// <summary>
        /// Always builds a new PaymentCheque, so this method adds cheques rather than editing one.
        /// The customer and payment type are loaded by id in the same transaction.
        /// </summary>
        [Transaction(ReadOnly = false)]
        public void PaymentSaveOrUpadate(int customerId, int paymentTypeId, int amount, String chequeNumber, String bankName, String bankBranch, String comment, bool cashed, String paidTo, DateTime paidDate, DateTime paymentDate,DateTime lastUpdate)
        {
            PaymentCheque paymentCheque = new PaymentCheque();
            paymentCheque.LastUpdate = lastUpdate;
            paymentCheque.Amount = amount;
            paymentCheque.PaymentDate = paymentDate;
            paymentCheque.Customer = ICustomerDao.FindById(customerId);
            paymentCheque.PaymentType = IPaymentTypeDao.FindById(paymentTypeId);
            paymentCheque.PaidDate = paidDate;
            paymentCheque.BankBranch = bankBranch;
            paymentCheque.BankName = bankName;
            paymentCheque.ChequeNumber = chequeNumber;
            paymentCheque.Comment = comment;
            paymentCheque.PaidTo = paidTo;
            // ChequeDate takes the current local time rather than a caller value, while
            // PaymentDate, PaidDate and LastUpdate come from the arguments.
            paymentCheque.ChequeDate = DateTime.Now;
            paymentCheque.Cashed = cashed;
            // New cheques are saved through the general payment DAO, while PaymentChequeUpdate
            // saves through the cheque DAO.
            IPaymentDao.SaveOrUpdate(paymentCheque);
        }
        /// <summary>
        /// Only PaidTo, PaidDate, LastUpdate and Comment change. Amount, bank details, customer and
        /// Cashed keep their stored values, and paymentId must refer to an existing cheque.
        /// </summary>
        [Transaction(ReadOnly = false)]
        public void PaymentChequeUpdate(int paymentId, String paidTo, DateTime paidDate, String comment,DateTime lastUpdate)
        {
            PaymentCheque paymentCheque = IPaymentChequeDao.FindById(paymentId);
            paymentCheque.PaidTo = paidTo;
            paymentCheque.PaidDate = paidDate;
            paymentCheque.LastUpdate = lastUpdate;
            paymentCheque.Comment = comment;
            IPaymentChequeDao.SaveOrUpdate(paymentCheque);
        }
        public PaymentCheque PaymentFindById(int paymentid)
        {
            return IPaymentChequeDao.FindPaymentById(paymentid);
        }
        /// <summary>
        /// isFormal, pageSize and pageNo reach the cheque DAO unchanged, so the DAO defines how
        /// pages are counted.
        /// </summary>
        public IList<PaymentCheque> FindAllPaymentByParam(bool isFormal, int pageSize, int pageNo)
        {
            return IPaymentChequeDao.FindAllPaymentByParam(isFormal, pageSize, pageNo);
        }
        public IList<PaymentCheque> SortPaymentCheque(String param, bool asc)
        {
          return IPaymentChequeDao.SortPaymentCheque(param, asc);
        }
        #endregion
    }
}
