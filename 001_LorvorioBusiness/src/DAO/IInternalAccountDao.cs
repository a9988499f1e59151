/*
 * Internal account data access that adds sorting by a named field.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IInternalAccountDao : IDao<InternalAccount>
    {
        IList<InternalAccount> SortInternalAccount(string param, bool asc);
    }
}
