/*
 * Data access for EmployeePaymentFrequency entities with only the generic IDao operations.
 */
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IPaymentFrequencyDao : IDao<EmployeePaymentFrequency>
    {
    }
}
