/*
 * Stock history data access that adds a paged search by name, bin number, serial, status, employee
 * id, exit date and return date.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IStockHistoryDao : IDao<StockHistory>
    {
        IList<StockHistory> FindStockHistory(string name, string binnumber, string serial, int? status, int? employeeid, DateTime? exitDate, DateTime? returnDate, int pageSize, int pageNo);
    }
}
