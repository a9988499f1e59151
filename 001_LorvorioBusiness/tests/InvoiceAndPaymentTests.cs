using System;
using System.Linq;
using Lorvorio.Business.Domain.Entity;
using Xunit;

namespace Lorvorio.Business.Tests
{
    public class InvoiceAndPaymentTests : BusinessTest
    {

        private Customer Customer(string name, float balance, bool isFormal)
        {
            var customer = new Customer { Name = name, Balance = balance, IsFormal = isFormal, LastUpdate = Jan1 };
            Work(() => Business.CustomerService.Persist(customer));
            return customer;
        }

        private Invoice NewInvoice(Customer customer, bool isFormal, float total, bool isCash, Goods goods = null)
        {
            var invoice = new Invoice { Customer = customer, Goods = goods, IsFormal = isFormal, TotalPrice = total, OneTimeCustomer = customer.Name, LastUpdate = DateTime.Now };
            Work(() => Business.InvoiceService.NewInvoice(invoice, isCash));
            return invoice;
        }

        [Fact]
        public void NewInvoiceNumbersEachSeriesFromItsOwnMaximum()
        {
            Customer customer = Customer("Arman Trading", 1000, false);
            Invoice first = NewInvoice(customer, false, 10, true);
            Invoice second = NewInvoice(customer, false, 10, true);
            Invoice formal = NewInvoice(customer, true, 10, true);

            Assert.Equal(new long?[] { 1, 2, 1 }, new[] { first, second, formal }.Select(i => Work(() => Business.InvoiceService.FindInvoice(i.Id)).Serial));
            Assert.Equal(1, Work(() => Business.InvoiceService.FindInvoice(second.Id)).Revision);
        }

        [Fact]
        public void CashInvoiceIsPaidAtOnceAndLeavesTheBalance()
        {
            Customer customer = Customer("Sara Rahimi", 50, false);
            Invoice invoice = NewInvoice(customer, false, 120, true);

            Assert.Equal(1, Work(() => Business.InvoiceService.FindInvoice(invoice.Id)).PaymentType.Id);
            PaymentCash payment = Work(() => Session.CreateCriteria<PaymentCash>().List<PaymentCash>()).Single();
            Assert.Equal(120f, payment.Amount);
            Assert.Equal(invoice.Id, payment.Invoice.Id);
            Assert.Equal(1, payment.PaymentType.Id);
            Assert.Equal(50f, Work(() => Business.CustomerService.FindCustomer(customer.Id)).Balance);
            Assert.Empty(Work(() => Business.AccountingService.FindAccounts(null, false, null, null)));
        }

        [Fact]
        public void CreditInvoiceBecomesTheCustomersDebt()
        {
            Customer customer = Customer("Arman Trading", 1000, false);
            Invoice invoice = NewInvoice(customer, false, 300, false);

            Assert.Equal(0, Work(() => Business.InvoiceService.FindInvoice(invoice.Id)).PaymentType.Id);
            Assert.Equal(700f, Work(() => Business.CustomerService.FindCustomer(customer.Id)).Balance);
            Accounting debt = Work(() => Business.AccountingService.FindAccounts(customer.Id, false, null, null)).Single();
            Assert.Equal((300f, 0f), (debt.Debit, debt.Credit));
            Assert.Empty(Work(() => Session.CreateCriteria<PaymentCash>().List<PaymentCash>()));
        }

        [Fact]
        public void InvoicesAreCountedFoundAndSortedWithinTheirLastUpdateWindow()
        {
            var goods = new Goods { Name = "Paper" };
            Work(() => Business.GoodsService.Persist(goods));
            Invoice arman = NewInvoice(Customer("Arman Trading", 0, false), false, 10, true, goods);
            NewInvoice(Customer("Baran Foods", 0, false), false, 10, true, goods);
            DateTime from = DateTime.Now.AddHours(-1), to = DateTime.Now.AddHours(1);

            Assert.Equal(1, Work(() => Business.InvoiceService.CountInvoices(new Invoice { OneTimeCustomer = "Arman" })));
            Assert.Equal(arman.Id, Work(() => Business.InvoiceService.FindInvoices(new Invoice { OneTimeCustomer = "Arman" }, 10, 0, from, to)).Single().Id);
            Assert.Empty(Work(() => Business.InvoiceService.FindInvoices(new Invoice(), 10, 0, to, to.AddHours(1))));
            Assert.Equal(new[] { "Baran Foods", "Arman Trading" },
                         Work(() => Business.InvoiceService.SortInvoice(new Invoice(), 10, 0, from, to, "customer.Name", false)).Select(i => i.Customer.Name));
            Assert.Equal("Cash", Work(() => Business.InvoiceService.GetPaymentType(1)).Title);
        }

        [Fact]
        public void LedgerIsFoundByCustomerSeriesAndInclusiveDates()
        {
            Customer arman = Customer("Arman Trading", 0, false), baran = Customer("Baran Foods", 0, false);
            Work(() => Business.AccountingService.AccountingSaveOrUpadate(arman.Id, false, 100, 0, "opening", Jan1, null));
            Work(() => Business.AccountingService.AccountingSaveOrUpadate(arman.Id, false, 0, 40, "paid", Jan1.AddDays(14), Jan1));
            Work(() => Business.AccountingService.AccountingSaveOrUpadate(arman.Id, false, 10, 0, "later", Jan1.AddDays(31), null));
            Work(() => Business.AccountingService.AccountingSaveOrUpadate(arman.Id, true, 5, 0, "formal", Jan1.AddDays(9), null));
            Work(() => Business.AccountingService.AccountingSaveOrUpadate(baran.Id, false, 7, 0, "other", Jan1.AddDays(9), null));

            Assert.Equal(new[] { "opening", "paid" },
                         Work(() => Business.AccountingService.FindAccounts(arman.Id, false, Jan1, Jan1.AddDays(14))).Select(a => a.Description).OrderBy(d => d));
            Assert.Equal(3, Work(() => Business.AccountingService.FindAccounts(null, false, Jan1, Jan1.AddDays(14))).Count);
            Assert.Equal(new[] { "later", "paid", "opening" },
                         Work(() => Business.AccountingService.FindAccountsBySorting(arman.Id, false, null, null, "AccountingDate", false)).Select(a => a.Description));
        }

        [Fact]
        public void ChequesAreRecordedPagedByTheCustomersSeriesAndPartlyUpdated()
        {
            Customer customer = Customer("Arman Trading", 0, false), formal = Customer("Baran Foods", 0, true);
            Work(() => Business.PaymentService.PaymentSaveOrUpadate(customer.Id, 0, 500, "CH-1", "Melli", "Central", "first", false, "Ali", Jan1, Jan1, Jan1));
            Work(() => Business.PaymentService.PaymentSaveOrUpadate(customer.Id, 0, 300, "CH-2", "Melli", "Central", "second", false, "Ali", Jan1, Jan1, Jan1));
            Work(() => Business.PaymentService.PaymentSaveOrUpadate(formal.Id, 0, 900, "CH-3", "Saderat", "North", "formal", true, "Reza", Jan1, Jan1, Jan1));

            var informal = Work(() => Business.PaymentService.FindAllPaymentByParam(false, 10, 0));
            Assert.Equal(new[] { "CH-1", "CH-2" }, informal.Select(p => p.ChequeNumber).OrderBy(n => n));
            Assert.Single(Work(() => Business.PaymentService.FindAllPaymentByParam(false, 1, 1)));
            Assert.Single(Work(() => Business.PaymentService.FindAllPaymentByParam(false, 1, 0)));
            int id = informal.Single(p => p.ChequeNumber == "CH-1").PaymentId;
            Work(() => Business.PaymentService.PaymentChequeUpdate(id, "Reza", Jan1.AddDays(3), "changed", DateTime.Now));
            PaymentCheque cheque = Work(() => Business.PaymentService.PaymentFindById(id));
            Assert.Equal(("Reza", Jan1.AddDays(3), "changed"), (cheque.PaidTo, cheque.PaidDate, cheque.Comment));
            Assert.Equal((500f, "Melli", false), (cheque.Amount, cheque.BankName, cheque.Cashed));
            Assert.Equal(new[] { "CH-3", "CH-2", "CH-1" }, Work(() => Business.PaymentService.SortPaymentCheque("ChequeNumber", false)).Select(p => p.ChequeNumber));
        }
    }
}
