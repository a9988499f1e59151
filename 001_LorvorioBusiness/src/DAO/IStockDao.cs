/*
 * Stock data access that adds a paged search by name, bin number, serial, status and import date,
 * and an order-point listing.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IStockDao : IDao<Stock>
    {
        IList<Stock> FindStock(string name, string binnumber, string serial, int? status, DateTime? importdate, int pageSize, int pageNo);
        IList<Stock> FindOrderPoint();
    }
}
