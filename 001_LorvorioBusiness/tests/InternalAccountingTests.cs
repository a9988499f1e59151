using System;
using System.Linq;
using Lorvorio.Business.Domain.Entity;
using Xunit;

namespace Lorvorio.Business.Tests
{
    public class InternalAccountingTests : BusinessTest
    {
        private readonly InternalAccount account = new InternalAccount { Title = "Cash box" };
        private readonly Item item = new Item { Name = "Stationery" };
        private readonly InternalAccountingType sale = new InternalAccountingType { Title = "Sale" };
        private readonly InternalAccountingType refund = new InternalAccountingType { Title = "Refund" };
        /// <summary>
        /// Starts with a Balance of 100, which the balance assertions build on.
        /// </summary>
        private readonly SalesPerson person = new SalesPerson { Title = "Karimi", Balance = 100, ModifyStamp = Jan1 };

        public InternalAccountingTests()
        {
            Work(() => Business.InternalAccountingService.NewInternalAccount(account));
            Work(() => Business.InternalAccountingService.PersistItem(item));
            Stored(sale);
            Stored(refund);
            Work(() => Business.SalesPersonService.SaveOrUpadate(person));
        }

        private InternalAccounting Entry(float debit, float credit, bool paid, DateTime date, InternalAccountingType type)
        {
            // The sales person is loaded through the service so the entry refers to the stored
            // row.
            var entry = new InternalAccounting
            {
                Account = account, AccountingType = type, Item = item, Debit = debit, Credit = credit, Paid = paid, AccountingDate = date, ModifyStamp = date,
                SalesPerson = Work(() => Business.SalesPersonService.FindById(person.Id))
            };
            Work(() => Business.InternalAccountingService.NewInternalAccounting(entry));
            return entry;
        }

        /// <summary>
        /// Reads the sales person back each time so the asserted Balance is the stored one.
        /// </summary>
        private float Balance()
        {
            return Work(() => Business.SalesPersonService.FindById(person.Id)).Balance;
        }

        [Fact]
        public void UnpaidEntriesMoveTheSalesPersonsBalanceAndDeletingReversesThem()
        {
            InternalAccounting unpaid = Entry(500, 200, false, Jan1, sale);
            // Unpaid: 100 + 500 debit - 200 credit = 400.
            Assert.Equal(400f, Balance());
            InternalAccounting paid = Entry(50, 0, true, Jan1, sale);
            // A paid entry leaves the balance alone.
            Assert.Equal(400f, Balance());

            Work(() => Business.InternalAccountingService.DeleteInternalAccounting(unpaid.Id));
            // Deleting the unpaid entry by Id takes its 300 back out.
            Assert.Equal(100f, Balance());
            InternalAccounting later = Entry(30, 0, false, Jan1, sale);
            Assert.Equal(130f, Balance());
            InternalAccounting loaded = Work(() => Business.InternalAccountingService.GetInternalAccounting(later.Id));
            // Deleting through a loaded entity also reverses it, 130 back to 100; deleting the
            // paid one changes nothing.
            Work(() => Business.InternalAccountingService.DeleteInternalAccounting(loaded));
            Work(() => Business.InternalAccountingService.DeleteInternalAccounting(paid.Id));
            Assert.Equal(100f, Balance());
            Assert.Equal(0, Work(() => Business.InternalAccountingService.GetCount()));
        }

        [Fact]
        public void EntriesAreListedNewestFirstFoundByExampleReportedAndSorted()
        {
            Entry(10, 0, true, Jan1, sale);
            InternalAccounting second = Entry(20, 0, true, Jan1.AddDays(1), refund);
            Entry(30, 0, true, Jan1.AddDays(2), sale);
            var sales = new InternalAccounting { AccountingType = sale };

            Assert.Equal(3, Work(() => Business.InternalAccountingService.GetCount()));
            // Newest first by date, so page 0 of size 2 holds days 2 and 1.
            Assert.Equal(new float?[] { 30, 20 }, Work(() => Business.InternalAccountingService.GetAll(2, 0)).Select(e => e.Debit));
            // Null dates add no bound; the sale type alone matches two entries.
            Assert.Equal(2, Work(() => Business.InternalAccountingService.CountFind(sales, null, null)));
            // Equal start and end dates still return that day's entry.
            Assert.Equal(new float?[] { 10 }, Work(() => Business.InternalAccountingService.Find(10, 0, sales, Jan1, Jan1)).Select(e => e.Debit));
            // Day 2 falls outside Jan1 to day 1, leaving 10 and 20.
            Assert.Equal(new float?[] { 10, 20 }, Work(() => Business.InternalAccountingService.InternalAccountingReport(item, person, account, Jan1, Jan1.AddDays(1), new[] { sale.Id, refund.Id }))
                                                      .Select(e => e.Debit).OrderBy(d => d));
            // formal is matched against accounting type ids, and null filters are ignored.
            Assert.Equal(new float?[] { 20 }, Work(() => Business.InternalAccountingService.InternalAccountingReport(null, null, null, null, null, new[] { refund.Id })).Select(e => e.Debit));
            // Sorted by Debit descending within the sale type only.
            Assert.Equal(new float?[] { 30, 10 }, Work(() => Business.InternalAccountingService.SortInternalAccounting(10, 0, sales, null, null, "Debit", false)).Select(e => e.Debit));
            Assert.Equal(refund.Id, Work(() => Business.InternalAccountingService.GetInternalAccounting(second.Id)).AccountingType.Id);
        }

        [Fact]
        public void ItemsAndEntryTypesAreStoredAndFound()
        {
            foreach (string name in new[] { "Paper", "Pen" })
                Work(() => Business.InternalAccountingService.PersistItem(new Item { Name = name }));

            Assert.Equal(new[] { "Paper", "Pen" }, Work(() => Business.InternalAccountingService.FindItemByNameLike("P")).Select(i => i.Name).OrderBy(n => n));
            Item pen = Work(() => Business.InternalAccountingService.FindItemByName("Pen"));
            Assert.Equal("Pen", Work(() => Business.InternalAccountingService.GetItem(pen.Id)).Name);
            // Three items: the fixture's Stationery plus Paper and Pen.
            Assert.Equal(3, Work(() => Business.InternalAccountingService.GetItems()).Count);
            Assert.Equal("Refund", Work(() => Business.InternalAccountingService.GetInternalAccountingType(refund.Id)).Title);
            Assert.Equal(2, Work(() => Business.InternalAccountingService.GetInternalAccountingTypes()).Count);
        }
    }
}
