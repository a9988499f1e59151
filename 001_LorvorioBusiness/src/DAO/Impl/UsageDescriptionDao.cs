/*
 * Data access for UsageDescription, using only the generic DaoBase operations.
 */
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
   public class UsageDescriptionDao: DaoBase<UsageDescription> , IUsageDescriptionDao
    {

    }
}
