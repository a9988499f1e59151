/*
 * Cheque payment data access that adds a paged listing by formality, a lookup by payment id, and
 * sorting by a named field.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IPaymentChequeDao : IDao<PaymentCheque>
    {
        IList<PaymentCheque> FindAllPaymentByParam(bool isFormal, int pageSize, int pageNo);
        PaymentCheque FindPaymentById(int paymentId);
        IList<PaymentCheque> SortPaymentCheque(string param, bool asc);
    }
}
