/*
 * A service layer over the sales person DAO in the ISalesPersonDao property, which must be set
 * before use. Save and delete carry Spring's TransactionAttribute with ReadOnly false. Lookups by
 * id, exact title and title pattern, sorting and the full list go through unchanged.
 */
using System.Collections.Generic;
using Lorvorio.Business.DAO;
using Lorvorio.Business.Domain.Entity;
using Spring.Transaction.Interceptor;

namespace Lorvorio.Business.Services.Impl
{
    public class SalesPersonService : ISalesPersonService
    {
        private ISalesPersonDao iSalesPersonDao;
        public ISalesPersonDao ISalesPersonDao
        {
            get { return iSalesPersonDao; }
            set { iSalesPersonDao = value; }
        }

        #region ISalesPersonService Members
        /// <summary>
        /// Returns the same instance the caller passed in, not a value from the DAO.
        /// </summary>
        [TransactionAttribute(ReadOnly = false)]
        public SalesPerson SaveOrUpadate(SalesPerson salesPerson)
        {
            ISalesPersonDao.SaveOrUpdate(salesPerson);
            return salesPerson;
        }

        public IList<SalesPerson> FindAll()
        {
            return ISalesPersonDao.FindAll();
        }

        public SalesPerson FindById(int salesPersonId)
        {
            return ISalesPersonDao.FindById(salesPersonId);
        }
        public IList<SalesPerson> FindByTitleLike(string title)
        {
            return ISalesPersonDao.FindByTitleLike(title);
        }

        public SalesPerson FindByTitle(string title)
        {
            return ISalesPersonDao.FindByTitle(title);
        }

        /// <summary>
        /// Loading by id and deleting happen in one transaction, so the entity that is read is the
        /// one removed.
        /// </summary>
        [TransactionAttribute(ReadOnly = false)]
        public void Delete(int salesPersonId)
        {
            ISalesPersonDao.Delete(ISalesPersonDao.FindById(salesPersonId));
        }

        public IList<SalesPerson> SortSalesPerson(string param,bool asc)
        {
            return ISalesPersonDao.SortSalesPerson(param, asc);
        }

        #endregion
    }
}
