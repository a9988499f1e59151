/*
 * Service for stock items, their statuses, usage descriptions and history, turning plain arguments
 * into Stock and StockHistory entities and handing them to the DAOs. The four DAOs are set through
 * properties before use. Write methods run in Spring transactions; the find methods forward their
 * filters unchanged to the DAOs.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.DAO;
using Lorvorio.Business.Domain.Entity;
using Spring.Data.NHibernate.Generic;
using Spring.Transaction.Interceptor;

namespace Lorvorio.Business.Services.Impl
{
    public class StockService : IStockService
    {
        private IStockDao iStockDao;

        public IStockDao IStockDao
        {
            get { return iStockDao; }
            set { iStockDao = value; }
        }

        private IStockStatusDao iStockStatusDao;

        public IStockStatusDao IStockStatusDao
        {
            get { return iStockStatusDao; }
            set { iStockStatusDao = value; }
        }

        private IStockHistoryDao iStockHistoryDao;

        public IStockHistoryDao IStockHistoryDao
        {
            get { return iStockHistoryDao; }
            set { iStockHistoryDao = value; }
        }

        private IUsageDescriptionDao iUsageDescriptionDao;

        public IUsageDescriptionDao IUsageDescriptionDao
        {
            get { return iUsageDescriptionDao; }
            set { iUsageDescriptionDao = value; }
        }

        #region IStockService Members

        public IList<Stock> FindAll()
        {
            return IStockDao.FindAll();
        }

        public IList<StockStatus> FindAllState()
        {
            return IStockStatusDao.FindAll();
        }

        public IList<Stock> FindStock(string name, string binnumber, string serial, int? status, Nullable<DateTime> importdate, int pageSize, int pageNo)
        {
            // Forwarded unchanged, so name, binnumber and serial must be non-null as
            // StockDao.FindStock requires.
            return IStockDao.FindStock(name, binnumber, serial, status, importdate, pageSize, pageNo);
        }

        [Transaction(ReadOnly = false)]
        public void StockSaveOrUpadate(string name, string binnumber, string serial, int quantity, int orderPoint, int status, string description, Nullable<DateTime> importdate, Nullable<DateTime> modifydate)
        {
            // A new Stock is built from the arguments on each call; no stored row is loaded first,
            // so any field not set here keeps its default.
            Stock stock = new Stock();
            stock.StockName = name;
            stock.BinNumber = binnumber;
            stock.Serial = serial;
            stock.Quantity = quantity;
            stock.OrderPoint = orderPoint;
            // The status is resolved by id so the relation refers to a stored StockStatus row.
            stock.StockStatus = IStockStatusDao.FindById(status);
            stock.Description = description;
            stock.ImportDate = importdate;
            // ModifyStamp comes from the caller rather than the clock.
            stock.ModifyStamp = modifydate;
            IStockDao.SaveOrUpdate(stock);
        }

        [Transaction(ReadOnly = false)]
        public void StockHistorySaveOrUpadate(int stockId, int employeeid, int status, Nullable<DateTime> exitDate, Nullable<DateTime> returnDate, string usageDescription, string description, Nullable<DateTime> modifydate)
        {
            StockHistory stockHistory = new StockHistory();
            // Stock and status are both looked up by id inside the same transaction as the save.
            stockHistory.Stock = IStockDao.FindById(stockId);
            stockHistory.StockStatus = IStockStatusDao.FindById(status);
            stockHistory.ReturnDate = returnDate;
            stockHistory.UsageDescription = usageDescription;
            stockHistory.ExitDate = exitDate;
            // The employee is kept as a raw id, not a loaded entity.
            stockHistory.EmployeeID = employeeid;
            stockHistory.Description = description;
            stockHistory.ModifyStamp = modifydate;
            IStockHistoryDao.SaveOrUpdate(stockHistory);
        }

        [Transaction(ReadOnly = false)]
        public void StockUpdate(int id, int quantity)
        {
            // Loads the stored row and changes only Quantity, leaving the other columns as stored.
            Stock stock = IStockDao.FindById(id);
            stock.Quantity = quantity;
            stock.Id = id;
            IStockDao.SaveOrUpdate(stock);
        }

        public IList<StockHistory> FindStockHistory(string name, string binnumber, string serial, int? status, int? employeeid, DateTime? exitDate, DateTime? returnDate, int pageSize, int pageNo)
        {
            // Forwarded unchanged; null values of the optional filters are left to the DAO to
            // handle.
            return IStockHistoryDao.FindStockHistory(name, binnumber, serial, status, employeeid, exitDate, returnDate, pageSize, pageNo);
        }

        public IList<UsageDescription> FindAllDescription()
        {
            return IUsageDescriptionDao.FindAll();
        }
        public IList<Stock> FindOrderPoint()
        {
            // Forwards to the DAO's order-point query.
            return iStockDao.FindOrderPoint();
        }

        [Transaction(ReadOnly = false)]
        public void Delete(int stockid,string name)
        {
            // Delete is given a new Stock carrying only the id and name rather than a loaded
            // instance, so the row to remove is identified by stockid.
            Stock stock = new Stock();
            stock.Id = stockid;
            stock.StockName = name;
            IStockDao.Delete(stock);
           
        }


        #endregion
    }
}
