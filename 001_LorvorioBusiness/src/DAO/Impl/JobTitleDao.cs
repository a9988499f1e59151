/*
 * Data access for JobTitle, using only the generic DaoBase operations.
 */
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    public class JobTitleDao : DaoBase<JobTitle>, IJobTitleDao
    {
    }
}
