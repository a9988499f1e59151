/*
 * Pages, searches and edits internal accounting entries and serves their lookups: accounts, items
 * and accounting types. Find pages through entries that match an example entry and an optional
 * date range, GetAll pages without a filter, and SortInternalAccounting adds an ordering to Find's
 * arguments. DeleteInternalAccounting accepts either the entity or its id, and
 * InternalAccountingReport filters by item, sales person, account, dates and an int array.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IInternalAccountingService
    {
        int GetCount();
        IList<InternalAccounting> GetAll(int pageSize, int pageNumber);
        IList<InternalAccounting> Find(int pageSize, int pageNumber, InternalAccounting example, DateTime? StartDate, DateTime? EndDate);
        /// <summary>
        /// Takes Find's example and dates without the page arguments, giving the total behind the
        /// same filter.
        /// </summary>
        int CountFind(InternalAccounting example, DateTime? StartDate, DateTime? EndDate);
        IList<InternalAccount> GetAccounts();
        InternalAccount GetAccount(int accountId);
        Item GetItem(int itemId);
        IList<Item> FindItemByNameLike(string name);
        Item FindItemByName(string name);
        InternalAccountingType GetInternalAccountingType(int accountingType);
        IList<InternalAccountingType> GetInternalAccountingTypes();
        IList<Item> GetItems();
        void PersistItem(Item item);
        void NewInternalAccounting(InternalAccounting accounting);
        void NewInternalAccount(InternalAccount internalAccount);
        void DeleteInternalAccounting(InternalAccounting accounting);
        void DeleteInternalAccounting(int accountingId);
        IList<InternalAccounting> InternalAccountingReport(Item item, SalesPerson salesPerson, InternalAccount account, DateTime? accountingStartDate, DateTime? accountingEndDate, int[] formal);
        IList<InternalAccounting> SortInternalAccounting(int pageSize, int pageNumber, InternalAccounting example, DateTime? StartDate, DateTime? EndDate, string param, bool asc);
        InternalAccounting GetInternalAccounting(int id);
    }
}
