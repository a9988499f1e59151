/*
 * Service layer for internal accounting entries, accounts, accounting types and items, passing
 * reads straight to the DAOs and wrapping writes in Spring transactions. The five DAOs are set
 * through the properties and must all be set before any method that uses them is called. Creating
 * or deleting an unpaid entry also moves the salesperson's Balance by the entry's debit minus
 * credit, and the two operations apply exactly opposite changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvorio.Business.DAO;
using Lorvorio.Business.Services;
using Lorvorio.Business.Domain.Entity;
using Spring.Transaction.Interceptor;


namespace Lorvorio.Business.Services.Impl
{
    public class InternalAccountingService: IInternalAccountingService
    {
        private IInternalAccountingDao internalAccountingDao;
        private IInternalAccountDao internalAccountsDao;
        private IInternalAccountingTypeDao internalAccountingTypeDao;
        private IItemDao itemDao;
        private ISalesPersonDao salesPersonDao;
        public IInternalAccountingDao InternalAccountingDao
        {
            get
            {
                return internalAccountingDao;
            }
            set
            {
                internalAccountingDao = value;
            }
        }

        public IInternalAccountDao InternalAccountsDao
        {
            get
            {
                return internalAccountsDao;
            }
            set
            {
                internalAccountsDao = value;
            }
        }
        public IItemDao ItemDao
        {
            get { return itemDao; }
            set { itemDao = value; }
        }

        public IInternalAccountingTypeDao InternalAccountingTypeDao
        {
            get { return internalAccountingTypeDao; }
            set { internalAccountingTypeDao = value; }
        }
        public ISalesPersonDao SalesPersonDao
        {
            get { return salesPersonDao; }
            set { salesPersonDao = value; }
        }

        public int GetCount()
        {
            return internalAccountingDao.Count();
        }

        public IList<InternalAccounting> GetAll(int pageSize, int pageNumber)
        {
            // ModifyStamp and true are fixed sort arguments for the DAO; pageSize and pageNumber
            // pass through unchanged.
            return internalAccountingDao.GetAll("ModifyStamp", true, pageSize, pageNumber);
        }

        public IList<InternalAccounting> Find(int pageSize, int pageNumber, InternalAccounting example,
            DateTime? StartDate, DateTime? EndDate)
        {
            // Uses the same fixed sort arguments; example and the optional dates are forwarded for
            // the DAO to filter on.
            return
                internalAccountingDao.Find("ModifyStamp", true, example, StartDate, EndDate,
                                          pageSize, pageNumber);
        }

        /// <summary>
        /// Pairs with Find to compute a page count from the same filters.
        /// </summary>
        public int CountFind(InternalAccounting example, DateTime? StartDate, DateTime? EndDate)
        {
            return internalAccountingDao.CountFind(example, StartDate, EndDate);
        }

        public IList<InternalAccount> GetAccounts()
        {
            return internalAccountsDao.FindAll();
        }

        public InternalAccount GetAccount(int accountId)
        {
            return internalAccountsDao.FindById(accountId);
        }

        public Item GetItem(int itemId)
        {
            return itemDao.FindById(itemId);
        }

        public IList<Item> FindItemByNameLike(string name)
        {
            return itemDao.FindByNameLike(name);
        }

        public Item FindItemByName(string name)
        {
            return itemDao.FindByName(name);
        }

        public InternalAccountingType GetInternalAccountingType(int accountingType)
        {
            return internalAccountingTypeDao.FindById(accountingType);
        }

        public IList<InternalAccountingType> GetInternalAccountingTypes()
        {
            return internalAccountingTypeDao.FindAll();
        }

        public IList<Item> GetItems()
        {
            return itemDao.FindAll();
        }

        /// <summary>
        /// Runs in a writable transaction, so the item's insert or update commits when the method
        /// returns without an exception.
        /// </summary>
        [Transaction(ReadOnly = false)]
        public void PersistItem(Item item)
        {
            itemDao.SaveOrUpdate(item);
        }

        [Transaction(ReadOnly = false)]
        public void NewInternalAccounting(InternalAccounting accounting)
        {
            // Paid is nullable, so a null value throws InvalidOperationException here before
            // anything is saved. Only unpaid entries change the balance.
            if (!accounting.Paid.Value)
            {
                // Example: debit 100 and credit 30 raise Balance by 70; an entry with more credit
                // than debit lowers it.
                accounting.SalesPerson.Balance += accounting.Debit.Value - accounting.Credit.Value;
                accounting.SalesPerson.ModifyStamp = DateTime.Now;
            }
            // The entry is saved after the balance change, inside the same transaction.
            internalAccountingDao.SaveOrUpdate(accounting);

        }

        [Transaction(ReadOnly = false)]
        public void NewInternalAccount(InternalAccount internalAccount)
        {
            // Both stamps take the current time at creation, overwriting any values the caller
            // set.
            internalAccount.CreateDate = DateTime.Now;
            internalAccount.ModifyStamp = DateTime.Now;
            internalAccountsDao.SaveOrUpdate(internalAccount);
        }

        [Transaction(ReadOnly = false)]
        public void DeleteInternalAccounting(InternalAccounting accounting)
        {
            if (!accounting.Paid.Value)
            {
                // Reverses the change made by NewInternalAccounting: the same debit 100, credit 30
                // entry lowers Balance by 70.
                accounting.SalesPerson.Balance -= accounting.Debit.Value - accounting.Credit.Value;
                accounting.SalesPerson.ModifyStamp = DateTime.Now;
                // The salesperson is saved before the entry is deleted, both in one transaction,
                // so an exception rolls both back.
                salesPersonDao.SaveOrUpdate(accounting.SalesPerson);
            }
            InternalAccountingDao.Delete(accounting);
        }

        [Transaction(ReadOnly = false)]
        public void DeleteInternalAccounting(int accountingId)
        {
            // Loads the entry by id and reuses the entity overload, so balance handling is the
            // same for both overloads.
            DeleteInternalAccounting(internalAccountingDao.FindById(accountingId));
        }
        public IList<InternalAccounting> InternalAccountingReport(Item item, SalesPerson salesPerson, InternalAccount account,
    DateTime? accountingStartDate, DateTime? accountingEndDate, int[] formal)
        {
            // All report filters, including the formal array, are forwarded as given.
            return InternalAccountingDao.InternalAccountingReport(item, salesPerson, account, accountingStartDate,
                accountingEndDate, formal);
        }

        public IList<InternalAccounting> SortInternalAccounting(int pageSize, int pageNumber, InternalAccounting example,
            DateTime? StartDate, DateTime? EndDate, string param, bool asc)
        {
            // Passes both the fixed ModifyStamp and true pair and the caller's param and asc to
            // the DAO.
            return
                InternalAccountingDao.SortInternalAccounting("ModifyStamp", true, example, StartDate, EndDate,
                                          pageSize, pageNumber, param, asc);
        }

        public InternalAccounting GetInternalAccounting(int id)
        {
            return internalAccountingDao.FindById(id);
        }
    }
}
