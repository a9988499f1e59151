/*
 * Data access for Payment, using only the generic DaoBase operations.
 */
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    public class PaymentDao: DaoBase<Payment>, IPaymentDao
    {
    }
}
