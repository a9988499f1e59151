/*
 * Accounting-entry lookups filtered by a nullable customer id, formality and a nullable date
 * window, plus a variant that also takes a sort field and direction.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IAccountingDao : IDao<Accounting>
    {
        IList<Accounting> FindAccounts(int? customerId, bool isFormal, DateTime? startDate, DateTime? endDate);
        IList<Accounting> FindAccountsBySorting(int? customerId, bool isFormal, DateTime? startDate, DateTime? endDate, string param, bool asc);
    }
}
