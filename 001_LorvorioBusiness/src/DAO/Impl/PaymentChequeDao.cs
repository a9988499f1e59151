/*
 * Queries PaymentCheque records through NHibernate criteria joined to their Customer. The listing
 * method filters by the customer's IsFormal flag and returns one page, lookup fetches a payment by
 * PaymentId, and sorting returns all rows in an order the caller chooses.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO.Impl
{
    public class PaymentChequeDao: DaoBase<PaymentCheque>,IPaymentChequeDao
    {
        #region IPaymentChequeDao Members

        public IList<PaymentCheque> FindAllPaymentByParam(bool isFormal, int pageSize, int pageNo)
        {
            var criteria = Session.CreateCriteria(typeof (PaymentCheque));
            criteria.CreateAlias("Customer", "customer");
            // The flag tested belongs to the customer, not the payment, and the inner join on the
            // alias leaves out payments with no customer.
            criteria.Add(NHibernate.Criterion.Expression.Eq("customer.IsFormal", isFormal));
            // Returns at most pageSize rows after skipping pageSize*pageNo, for example 10 and 2 skip 20.
            criteria.SetMaxResults(pageSize).SetFirstResult(pageSize*pageNo);
            return criteria.List<PaymentCheque>();
        }

        public PaymentCheque FindPaymentById(int paymentId)
        {
            var criteria = Session.CreateCriteria(typeof(PaymentCheque));
            criteria.CreateAlias("Customer", "customer");
            criteria.Add(NHibernate.Criterion.Expression.Eq("PaymentId", paymentId));
            // Returns the first match, and with no match the empty list is indexed, so the call
            // fails instead of returning null.
            return criteria.List<PaymentCheque>()[0];
        }

        public IList<PaymentCheque> SortPaymentCheque(string param, bool asc)
        {
            // param must name a PaymentCheque property because this query defines no customer
            // alias.
            NHibernate.Criterion.Order order = new NHibernate.Criterion.Order(param, asc);
            var criteria = Session.CreateCriteria(typeof(PaymentCheque));
            criteria.AddOrder(order);
            return criteria.List<PaymentCheque>();
        }
        #endregion
    }
}
