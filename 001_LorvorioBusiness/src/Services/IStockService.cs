/*
 * Stock and stock-history operations. FindStock and FindStockHistory take nullable filters plus
 * pageSize and pageNo, and the two save methods take the status as an int id with nullable dates.
 * StockUpdate changes only the quantity of a stock by id, and FindAllState and FindAllDescription
 * list lookup rows.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IStockService
    {
        IList<Stock> FindAll();
        IList<StockStatus> FindAllState();
        IList<Stock> FindStock(string name, string binnumber, string serial, int? status, DateTime? importdate, int pageSize, int pageNo);
        void StockSaveOrUpadate(string name, string binnumber, string serial, int quantity, int orderPoint, int status, string description, DateTime? importdate, DateTime? modifydate);
        void StockHistorySaveOrUpadate(int stockId, int employeeid, int status, DateTime? exitDate, DateTime? returnDate, string usageDescription, string description, DateTime? modifydate);
        void StockUpdate(int id, int quantity);
        IList<StockHistory> FindStockHistory(string name, string binnumber, string serial, int? status, int? employeeid, DateTime? exitDate, DateTime? returnDate, int pageSize, int pageNo);
        IList<UsageDescription> FindAllDescription();
        IList<Stock> FindOrderPoint();
        void Delete(int stockid, string name);
    }
}
