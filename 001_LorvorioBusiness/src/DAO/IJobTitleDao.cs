/*
 * JobTitle data access with only the generic IDao operations.
 */
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IJobTitleDao : IDao<JobTitle>
    {
    }
}
