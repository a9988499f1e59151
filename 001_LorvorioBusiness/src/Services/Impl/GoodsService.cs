/*
 * Thin service over the goods DAO for counting, paging, loading, saving and sorting goods. Only
 * Persist runs in a read-write transaction, and GoodsDao must be set before any call.
 */
using System;
using Lorvorio.Business.Domain.Entity;
using Lorvorio.Business.DAO;
using Spring.Transaction.Interceptor;
using System.Collections.Generic;

namespace Lorvorio.Business.Services.Impl
{
    public class GoodsService : IGoodsService
    {
        #region Constructor

        private IGoodsDao goodsDao; 
        public IGoodsDao GoodsDao
        {
            get { return goodsDao; }
            set { goodsDao = value; }
        }
        #endregion

        public int CountGoods()
        {
            return goodsDao.CountGoods();
        }

        public IList<Goods> GetGoods(int pageSize, int pageNumber)
        {
            return goodsDao.GetGoods(pageSize, pageNumber);
        }

        public Goods GetGoods(int goodsId)
        {
            return goodsDao.FindById(goodsId);
        }

        /// <summary>
        /// Saves the goods whether it is new or already stored, leaving that choice to
        /// SaveOrUpdate.
        /// </summary>
        [Transaction(ReadOnly = false)]
        public void Persist(Goods goods)
        {
            goodsDao.SaveOrUpdate(goods);
        }

        public IList<Goods> SortGoods(String param, bool asc)
        {
            return goodsDao.SortGoods(param, asc);
        }
    }
}
