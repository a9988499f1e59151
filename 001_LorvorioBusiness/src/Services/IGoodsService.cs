/*
 * Goods persistence; in the tests the count and the paged list skip deleted goods with pages from
 * zero, while sorting returns all.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IGoodsService
    {
        int CountGoods();
        IList<Goods> GetGoods(int pageSize, int pageNumber);
        Goods GetGoods(int goodsId);
        void Persist(Goods goods);
        IList<Goods> SortGoods(string param, bool asc);
    }
}
