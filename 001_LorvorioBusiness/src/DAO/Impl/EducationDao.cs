/*
 * Exposes only the generic persistence operations inherited from DaoBase for Education.
 */
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    public class EducationDao : DaoBase<Education>, IEducationDao
    {
    }
}
