/*
 * Data access for PaymentType entities, adding nothing to DaoBase.
 */
using NHibernate;
using NHibernate.Criterion;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    public class PaymentTypeDao : DaoBase<PaymentType>, IPaymentTypeDao
    {
    }
}
