using System;
using System.Linq;
using Lorvorio.Business.Domain.Entity;
using Xunit;

namespace Lorvorio.Business.Tests
{
    public class SalesPersonAndAccountTests : BusinessTest
    {
        [Fact]
        public void SalesPeopleAreSavedFoundByTitleSortedAndDeleted()
        {
            foreach (string title in new[] { "Karimi", "Kamali", "Akbari" })
                Work(() => Business.SalesPersonService.SaveOrUpadate(new SalesPerson { Title = title, ModifyStamp = DateTime.Now }));

            Assert.Equal(new[] { "Kamali", "Karimi" }, Work(() => Business.SalesPersonService.FindByTitleLike("Ka")).Select(s => s.Title).OrderBy(t => t));
            Assert.Null(Work(() => Business.SalesPersonService.FindByTitle("Ka")));
            SalesPerson akbari = Work(() => Business.SalesPersonService.FindByTitle("Akbari"));
            Assert.Equal("Akbari", Work(() => Business.SalesPersonService.FindById(akbari.Id)).Title);
            Work(() => Business.SalesPersonService.Delete(akbari.Id));
            Assert.Equal(2, Work(() => Business.SalesPersonService.FindAll()).Count);
            Assert.Equal(new[] { "Karimi", "Kamali" }, Work(() => Business.SalesPersonService.SortSalesPerson("Title", false)).Select(s => s.Title));
        }

        [Fact]
        public void InternalAccountsAreStampedListedSortedAndDeleted()
        {
            DateTime before = DateTime.Now.AddSeconds(-1), old = new DateTime(2020, 1, 1);
            var cash = new InternalAccount { Title = "Cash box" };
            Work(() => Business.InternalAccountingService.NewInternalAccount(cash));
            var bank = new InternalAccount { Title = "Bank", CreateDate = old, ModifyStamp = old };
            Work(() => Business.InternalAccountService.SaveOrUpadate(bank));

            InternalAccount stored = Work(() => Business.InternalAccountingService.GetAccount(cash.Id));
            Assert.True(stored.CreateDate > before && stored.ModifyStamp > before);
            Assert.True(Work(() => Business.InternalAccountService.GetById(bank.Id)).ModifyStamp > before);
            Assert.Equal(2, Work(() => Business.InternalAccountingService.GetAccounts()).Count);
            Assert.Equal(new[] { "Bank", "Cash box" }, Work(() => Business.InternalAccountService.SortInternalAccount("Title", true)).Select(a => a.Title));
            Work(() => Business.InternalAccountService.DeleteAccount(bank.Id));
            Assert.Equal("Cash box", Work(() => Business.InternalAccountService.FindAllAccounts()).Single().Title);
        }
    }
}
