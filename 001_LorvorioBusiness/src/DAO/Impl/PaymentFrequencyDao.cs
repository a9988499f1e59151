/*
 * Data access for EmployeePaymentFrequency entities, with nothing beyond DaoBase.
 */
using NHibernate;
using NHibernate.Criterion;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    public class PaymentFrequencyDao : DaoBase<EmployeePaymentFrequency>, IPaymentFrequencyDao
    {
    }
}
