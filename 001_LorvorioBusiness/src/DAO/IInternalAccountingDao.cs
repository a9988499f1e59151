/*
 * Internal accounting data access: a total count, an ordered paged listing, and a report filtered
 * by item, sales person, account, date range and an int array named formal. It also offers an
 * example-based find with a matching count and a sortable variant.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IInternalAccountingDao : IDao<InternalAccounting>
    {
        int Count();
        IList<InternalAccounting> GetAll(string orderby, bool desc, int pageSize, int pageNumber);
        IList<InternalAccounting> InternalAccountingReport(Item item, SalesPerson salesPerson, InternalAccount account,
                                                          DateTime? accountingStartDate, DateTime? accountingEndDate, int[] formal);
        IList<InternalAccounting> Find(string orderby, bool desc, InternalAccounting accounting,
                                       DateTime? StartDate, DateTime? EndDate, int pageSize, int pageNumber);
        /// <summary>
        /// CountFind takes Find's filter arguments without the ordering and paging ones.
        /// </summary>
        int CountFind(InternalAccounting accounting, DateTime? StartDate, DateTime? EndDate);
        /// <summary>
        /// Repeats Find's arguments and adds a sort field name and an asc flag alongside orderby
        /// and desc.
        /// </summary>
        IList<InternalAccounting> SortInternalAccounting(string orderby, bool desc, InternalAccounting accounting,
                                                         DateTime? StartDate, DateTime? EndDate, int pageSize, int pageNumber, string param, bool asc);
    }
}
