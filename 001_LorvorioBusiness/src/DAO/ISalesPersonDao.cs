/*
 * Sales person data access that adds sorting by a named field and lookups by title, as a list by
 * pattern or as a single match.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface ISalesPersonDao : IDao<SalesPerson>
    {
        IList<SalesPerson> SortSalesPerson(string param, bool asc);
        IList<SalesPerson> FindByTitleLike(string title);
        SalesPerson FindByTitle(string title);
    }
}
