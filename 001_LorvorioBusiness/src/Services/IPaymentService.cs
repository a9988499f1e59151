/*
 * Saves cheque payments from separate fields, edits only payee, paid date, comment and last
 * update, finds by id, and lists by formality with paging or sorted by param.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IPaymentService
    {
        void PaymentSaveOrUpadate(int customerId, int paymentTypeId, int amount, string chequeNumber, string bankName, string bankBranch, string comment, bool cashed, string paidTo, DateTime paidDate, DateTime paymentDate, DateTime lastUpdate);
        void PaymentChequeUpdate(int paymentId, string paidTo, DateTime paidDate, string comment, DateTime lastUpdate);
        PaymentCheque PaymentFindById(int paymentid);
        IList<PaymentCheque> FindAllPaymentByParam(bool isFormal, int pageSize, int pageNo);
        IList<PaymentCheque> SortPaymentCheque(string param, bool asc);
    }
}
