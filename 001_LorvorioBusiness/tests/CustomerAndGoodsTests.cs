/*
 * Checks the customer and goods services on a new schema for each test, with every service call in
 * its own unit of work. Customers are found, counted, paged and sorted with an example Customer as
 * the filter, and goods are saved with one of them marked deleted to show which lists leave it
 * out.
 */
using System.Linq;
using Lorvorio.Business.Domain.Entity;
using Xunit;

namespace Lorvorio.Business.Tests
{
    public class CustomerAndGoodsTests : BusinessTest
    {
        private Customer Customer(string name, bool isFormal)
        {
            var customer = new Customer { Name = name, Balance = 0, IsFormal = isFormal };
            Work(() => Business.CustomerService.Persist(customer));
            return customer;
        }

        [Fact]
        public void CustomersArePersistedFoundCountedPagedAndSorted()
        {
            Customer arman = Customer("Arman Trading", false);
            Customer("Baran Foods", true);
            Customer caspian = Customer("Caspian Arman", false);

            Assert.Equal("Arman Trading", Work(() => Business.CustomerService.FindCustomer(arman.Id)).Name);
            var probe = new Customer { Name = "Arman" };
            // The example name "Arman" matches "Arman Trading" and "Caspian Arman" but not "Baran
            // Foods", so a match is not limited to the start of a name.
            Assert.Equal(2, Work(() => Business.CustomerService.CountCustomers(probe)));
            // With page size 1, pages 0 and 1 each hold one match; the ids are sorted before
            // comparing because page order is not asserted.
            var pages = new[] { 0, 1 }.SelectMany(page => Work(() => Business.CustomerService.GetCustomers(probe, 1, page))).Select(c => c.Id);
            Assert.Equal(new[] { arman.Id, caspian.Id }, pages.OrderBy(id => id));
            // Sorting by "Name" with asc false gives descending order.
            Assert.Equal(new[] { "Caspian Arman", "Baran Foods", "Arman Trading" },
                         Work(() => Business.CustomerService.SortCustomer("Name", false)).Select(c => c.Name));
        }

        [Fact]
        public void ExampleSearchFiltersOnlyOnTheFieldsThatAreSet()
        {
            Customer("Arman Trading", false);
            Customer("Arman Formal", true);

            Assert.Equal(2, Work(() => Business.CustomerService.CountCustomers(new Customer())));
            // An example with only IsFormal set finds the one formal customer, while the empty
            // example above counts both.
            Assert.Equal("Arman Formal", Work(() => Business.CustomerService.GetCustomers(new Customer { IsFormal = true }, 10, 0)).Single().Name);
            Assert.Empty(Work(() => Business.CustomerService.GetCustomers(new Customer { Name = "Baran" }, 10, 0)));
        }

        [Fact]
        public void GoodsListsLeaveDeletedOnesOutAndPageFromZero()
        {
            var names = new[] { "Bolt", "Nut", "Washer" };
            foreach (string name in names)
                Work(() => Business.GoodsService.Persist(new Goods { Name = name, IsDeleted = name == "Nut" }));

            Assert.Equal(2, Work(() => Business.GoodsService.CountGoods()));
            var pages = new[] { 0, 1 }.Select(page => Work(() => Business.GoodsService.GetGoods(1, page)).Single()).ToList();
            Assert.Equal(new[] { "Bolt", "Washer" }, pages.Select(g => g.Name).OrderBy(n => n));
            Assert.Equal(pages[1].Name, Work(() => Business.GoodsService.GetGoods(pages[1].Id)).Name);
            // Sorting keeps the deleted "Nut", unlike CountGoods and GetGoods, so the descending
            // names are the input array reversed.
            Assert.Equal(names.Reverse(), Work(() => Business.GoodsService.SortGoods("Name", false)).Select(g => g.Name));
        }
    }
}
