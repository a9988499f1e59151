using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    /// <summary>
    /// No queries beyond the shared DaoBase operations.
    /// </summary>
    public class EmployeePaymentDao : DaoBase<EmployeePayment>, IEmployeePaymentDao
    {
    }
}
