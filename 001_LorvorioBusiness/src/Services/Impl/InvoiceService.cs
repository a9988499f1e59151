/*
 * Creates invoices and records how each one is paid, and passes invoice counts, searches and sorts
 * to the invoice DAO. NewInvoice assigns the next serial and saves the invoice. It then writes
 * either a cash payment or a debt entry on the customer, all in one read-write transaction. The
 * DAO properties are injected and must be set before use.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.DAO;
using Lorvorio.Business.Domain.Entity;
using Spring.Transaction.Interceptor;

namespace Lorvorio.Business.Services.Impl
{
    public class InvoiceService : IInvoiceService
    {
        #region IInvoiceService Members

        private IInvoiceDao invoiceDao;

        public IInvoiceDao InvoiceDao
        {
            get { return invoiceDao; }
            set { invoiceDao = value; }
        }

        public int CountInvoices(Invoice exampleInvoice)
        {
            return invoiceDao.CountInvoicesByExample(exampleInvoice);
        }

        public PaymentType GetPaymentType(int id)
        {
            return PaymentTypeDao.FindById(id);
        }

        public IList<Invoice> FindInvoices(Invoice exampleInvoice, int pageSize, int pageNumber, DateTime lastUpdateStartDate, DateTime lastUpdateEndDate)
        {
            return invoiceDao.GetInvoicesByExample(exampleInvoice, pageSize, pageNumber, lastUpdateStartDate, lastUpdateEndDate);
        }

        public Invoice FindInvoice(int id)
        {
            return invoiceDao.FindById(id);
        }

        [Transaction(ReadOnly = false)]
        public void NewInvoice(Invoice invoice, bool isCash)
        {
            // Formal and informal invoices are numbered separately. If the highest formal serial
            // is 41, a new formal invoice gets 42, and the first invoice in a series gets 1.
            // IsFormal must have a value.
            long maxSerial = invoiceDao.GetMaxSerialByFormal(invoice.IsFormal.Value);
            maxSerial = maxSerial + 1;
            // Each new invoice starts at revision 1, and any Serial or Revision the caller set is
            // replaced.
            invoice.Revision = 1;
            invoice.Serial = maxSerial;
            if (isCash)
                invoice.PaymentType = PaymentTypeDao.FindById(1);
            else
                invoice.PaymentType = PaymentTypeDao.FindById(0);
            // The invoice is saved first, before the payment or accounting row that points to it.
            invoiceDao.SaveOrUpdate(invoice);
            if (isCash)
            {
                PaymentCash payment = new PaymentCash();
                // A cash invoice is paid in full at once: the payment amount equals TotalPrice,
                // and both dates are set to now.
                payment.Amount = invoice.TotalPrice.Value;
                payment.Invoice = invoice;
                payment.LastUpdate = DateTime.Now;
                payment.OneTimeCustomer = invoice.OneTimeCustomer;
                payment.PaymentDate = DateTime.Now;
                payment.PaymentType = PaymentTypeDao.FindById(1);
                PaymentDao.SaveOrUpdate(payment);
            }

            else
            {
                // A credit invoice books TotalPrice as a debit with zero credit. Its description
                // is a fixed text followed by the serial.
                Accounting accounting = new Accounting();
                accounting.AccountingDate = DateTime.Now;
                accounting.CreateDate = DateTime.Now;
                accounting.Credit = 0;
                accounting.Debit = invoice.TotalPrice.Value;
                accounting.Description = "بدهی فاکتور شماره " + invoice.Serial.ToString();
                accounting.IsFormal = invoice.IsFormal.Value;
                // Linked to the customer, so the debt shows in that customer's ledger.
                accounting.Customer = invoice.Customer;
                AccountingDao.SaveOrUpdate(accounting);
                Customer tempCustomer = invoice.Customer;
                // The customer's balance drops by the invoice total, so a balance of 500 and a
                // total of 120 leave 380. Balance and TotalPrice must have values.
                tempCustomer.Balance = tempCustomer.Balance.Value - invoice.TotalPrice.Value;
                tempCustomer.LastUpdate = DateTime.Now;
                CustomerDao.SaveOrUpdate(tempCustomer);
            }
        }

        public IList<Invoice> SortInvoice(Invoice exampleInvoice, int pageSize, int pageNumber, DateTime lastUpdateStartDate, DateTime lastUpdateEndDate, string param, bool asc)
        {
            return InvoiceDao.SortInvoice(exampleInvoice, pageSize, pageNumber, lastUpdateStartDate, lastUpdateEndDate, param, asc);
        }


        public IPaymentTypeDao PaymentTypeDao
        {
            get;
            set;
        }

        public ICustomerDao CustomerDao
        {
            get;
            set;
        }

        public IPaymentDao PaymentDao
        {
            get;
            set;
        }

        public IAccountingDao AccountingDao
        {
            get;
            set;
        }
        #endregion
    }
}
