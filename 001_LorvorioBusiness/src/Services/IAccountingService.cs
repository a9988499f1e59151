/*
 * Writes and reads customer accounting entries: one save call takes debit, credit, description and
 * dates for a customer id, and both finders filter by an optional customer and date range, one of
 * them also sorting.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IAccountingService
    {
        void AccountingSaveOrUpadate(int customerId, bool isFormal, float debit, float credit, string description, DateTime accountingDate, DateTime? createDate);
        IList<Accounting> FindAccounts(int? customerId, bool isFormal, DateTime? startDate, DateTime? endDate);
        IList<Accounting> FindAccountsBySorting(int? customerId, bool isFormal, DateTime? startDate, DateTime? endDate, string param, bool asc);
    }
}
