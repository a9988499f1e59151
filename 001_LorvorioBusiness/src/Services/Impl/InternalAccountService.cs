/*
 * Saves, deletes, loads and sorts internal accounts through one injected DAO, with both writes in
 * read-write transactions.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using Lorvorio.Business.DAO;
using Spring.Transaction.Interceptor;


namespace Lorvorio.Business.Services.Impl
{
    public class InternalAccountService : IInternalAccountService
    {
        #region Constructor

        private IInternalAccountDao internalAccountDao;

        public IInternalAccountDao InternalAccountDao
        {
            get { return internalAccountDao; }
            set { internalAccountDao = value; }
        }

        #endregion
        #region Members
        /// <summary>
        /// ModifyStamp is overwritten with the local time on each save, so any value the caller set
        /// is lost.
        /// </summary>
        [Transaction(ReadOnly = false)]
        public void SaveOrUpadate(InternalAccount account)
        {
            account.ModifyStamp = DateTime.Now;
            internalAccountDao.SaveOrUpdate(account);
        }
        /// <summary>
        /// Loads the account by Id and deletes it within the same transaction.
        /// </summary>
        [Transaction(ReadOnly = false)]
        public void DeleteAccount(int Id)
        {
            internalAccountDao.Delete(internalAccountDao.FindById(Id));
        }
        public InternalAccount GetById(int Id)
        {
            return internalAccountDao.FindById(Id);
        }
        public IList<InternalAccount> FindAllAccounts()
        {
            return internalAccountDao.FindAll();
        }
        public IList<InternalAccount> SortInternalAccount(String param, bool asc)
        {
            return InternalAccountDao.SortInternalAccount(param, asc);
        }
        #endregion
    }
}
