using System;
using System.Linq;
using Lorvorio.Business.Domain.Entity;
using Xunit;

namespace Lorvorio.Business.Tests
{
    public class StockTests : BusinessTest
    {
        private readonly StockStatus inStore = new StockStatus { Title = "In store" };
        private readonly StockStatus lent = new StockStatus { Title = "Lent" };

        public StockTests()
        {
            Stored(inStore);
            Stored(lent);
        }

        private Stock AddStock(string name, string bin, string serial, int quantity, StockStatus status)
        {
            Work(() => Business.StockService.StockSaveOrUpadate(name, bin, serial, quantity, 5, status.Id, "", Jan1, Jan1));
            return Work(() => Business.StockService.FindAll()).Single(s => s.Serial == serial);
        }

        [Fact]
        public void StockIsSavedSearchedUpdatedAndDeleted()
        {
            Stock bolt = AddStock("Hex bolt M8", "A-12", "S1", 10, inStore);
            Stock nut = AddStock("Hex nut M8", "B-03", "S2", 3, lent);

            Assert.Equal(2, Work(() => Business.StockService.FindAllState()).Count);
            Assert.Equal(new[] { "S1", "S2" }, Work(() => Business.StockService.FindStock("M8", "", "", 0, null, 10, 0)).Select(s => s.Serial).OrderBy(s => s));
            Assert.Equal("S1", Work(() => Business.StockService.FindStock("", "12", "", null, null, 10, 0)).Single().Serial);
            Assert.Empty(Work(() => Business.StockService.FindStock("", "", "S", null, null, 10, 0)));
            Assert.Single(Work(() => Business.StockService.FindStock("M8", "", "", null, null, 1, 1)));
            Assert.Equal("S2", Work(() => Business.StockService.FindStock("", "", "", lent.Id, Jan1, 10, 0)).Single().Serial);
            Work(() => Business.StockService.StockUpdate(bolt.Id, 4));
            Work(() => Business.StockService.Delete(nut.Id, nut.StockName));
            Stock left = Work(() => Business.StockService.FindAll()).Single();
            Assert.Equal(("S1", 4, "A-12"), (left.Serial, left.Quantity, left.BinNumber));
        }

        [Fact]
        public void OrderPointListsOnlyStockBelowIt()
        {
            AddStock("Bolt", "A", "S1", 4, inStore);
            AddStock("Nut", "B", "S2", 5, inStore);
            AddStock("Washer", "C", "S3", 6, inStore);

            Assert.Equal("S1", Work(() => Business.StockService.FindOrderPoint()).Single().Serial);
        }

        [Fact]
        public void StockHistoryIsRecordedAndFound()
        {
            Stock bolt = AddStock("Hex bolt M8", "A-12", "S1", 10, inStore);
            Stored(new UsageDescription { Description = "Repair" });
            foreach (int employeeId in new[] { 7, 8 })
                Work(() => Business.StockService.StockHistorySaveOrUpadate(bolt.Id, employeeId, lent.Id, Jan1, Jan1.AddDays(3), "Repair", "to workshop", Jan1));

            Assert.Equal(2, Work(() => Business.StockService.FindStockHistory("bolt", "A-", "S1", lent.Id, null, Jan1, Jan1.AddDays(3), 10, 0)).Count);
            StockHistory history = Work(() => Business.StockService.FindStockHistory("", "", "", null, 7, null, null, 10, 0)).Single();
            Assert.Equal((bolt.Id, 7, "Repair", "to workshop"), (history.Stock.Id, history.EmployeeID, history.UsageDescription, history.Description));
            Assert.Empty(Work(() => Business.StockService.FindStockHistory("", "", "", inStore.Id, null, null, null, 10, 0)));
            Assert.Single(Work(() => Business.StockService.FindStockHistory("", "", "", null, null, null, null, 1, 0)));
            Assert.Equal("Repair", Work(() => Business.StockService.FindAllDescription()).Single().Description);
        }
    }
}
