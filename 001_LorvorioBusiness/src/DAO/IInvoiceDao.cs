/*
 * Invoice data access: an example-based count, a paged search within a last-update window, a
 * sortable form of that search, and the highest serial stored for formal or informal invoices.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IInvoiceDao : IDao<Invoice>
    {
        int CountInvoicesByExample(Invoice invoice);
        IList<Invoice> GetInvoicesByExample(Invoice invoice, int pageSize, int pageNumber, DateTime lastUpdateStartDate, DateTime lastUpdateEndDate);
        long GetMaxSerialByFormal(bool isFormal);
        IList<Invoice> SortInvoice(Invoice invoice, int pageSize, int pageNumber, DateTime lastUpdateStartDate, DateTime lastUpdateEndDate, string param, bool asc);
    }
}
