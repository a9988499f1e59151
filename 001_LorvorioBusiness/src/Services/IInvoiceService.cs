/*
 * Counts, finds and sorts invoices from an example Invoice and a required last-update date range
 * with paging; NewInvoice saves one and takes a cash flag.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IInvoiceService
    {
        int CountInvoices(Invoice exampleInvoice);
        PaymentType GetPaymentType(int id);
        IList<Invoice> FindInvoices(Invoice exampleInvoice, int pageSize, int pageNumber, DateTime lastUpdateStartDate, DateTime lastUpdateEndDate);
        Invoice FindInvoice(int id);
        void NewInvoice(Invoice invoice, bool isCash);
        IList<Invoice> SortInvoice(Invoice exampleInvoice, int pageSize, int pageNumber, DateTime lastUpdateStartDate, DateTime lastUpdateEndDate, string param, bool asc);
    }
}
