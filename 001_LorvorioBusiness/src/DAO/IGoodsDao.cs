/*
 * Goods data access that adds a total count, a paged listing and sorting by a named field in
 * either direction.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IGoodsDao : IDao<Goods>
    {
        int CountGoods();
        IList<Goods> GetGoods(int pageSize, int pageNumber);
        IList<Goods> SortGoods(string param, bool asc);
    }
}
