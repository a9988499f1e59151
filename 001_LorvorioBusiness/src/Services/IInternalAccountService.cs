/*
 * Manages InternalAccount rows: save or update, delete or fetch by id, list all, or list ordered
 * by param and asc.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IInternalAccountService
    {
        void SaveOrUpadate(InternalAccount account);
        void DeleteAccount(int Id);
        InternalAccount GetById(int Id);
        IList<InternalAccount> FindAllAccounts();
        IList<InternalAccount> SortInternalAccount(string param, bool asc);
    }
}
