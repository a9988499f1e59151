/*
 * Counts, pages and sorts Goods through NHibernate criteria on the inherited Session. CountGoods
 * and GetGoods share the IsDeleted false filter, so the count matches the rows a pager walks
 * through.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using NHibernate;

namespace Lorvorio.Business.DAO.Impl
{
    public class GoodsDao:DaoBase<Goods>,IGoodsDao
    {
        public int CountGoods()
        {
            var criteria = Session.CreateCriteria(typeof(Goods));
            criteria.Add(NHibernate.Criterion.Expression.Eq("IsDeleted", false));
            criteria.SetProjection(NHibernate.Criterion.Projections.Count("Id"));
            return criteria.UniqueResult<int>();
        } 
        public IList<Goods> GetGoods(int pageSize, int pageNumber)
        {
            var criteria = Session.CreateCriteria(typeof(Goods));
            criteria.Add(NHibernate.Criterion.Expression.Eq("IsDeleted", false));
            // pageNumber is zero-based, so pageSize 20 and pageNumber 2 skip 40 rows and return
            // rows 41 to 60.
            return criteria.SetMaxResults(pageSize).SetFirstResult(pageSize*pageNumber).List<Goods>();
        }

        /// <summary>
        /// Applies no IsDeleted filter and no paging, so every Goods row is returned, ordered by
        /// the param property.
        /// </summary>
        public IList<Goods> SortGoods(string param, bool asc)
        {
            NHibernate.Criterion.Order order = new NHibernate.Criterion.Order(param, asc);
            var criteria = Session.CreateCriteria(typeof(Goods));
            criteria.AddOrder(order);
            return criteria.List<Goods>();
        }
    }
}
