using System.Collections.Generic;
using Lorvorio.Business.DAO;
using Lorvorio.Business.Domain.Entity;
using Spring.Transaction.Interceptor;

namespace Lorvorio.Business.Services.Impl
{
    public class CustomerService : ICustomerService
    {
        #region Fields
        private ICustomerDao customerDao;
        #endregion

        #region Properties
        /// <summary>
        /// CustomerSort reads this property while the other methods read the field. Both give the
        /// same reference.
        /// </summary>
        public ICustomerDao CustomerDao
        {
            get { return customerDao; }
            set { customerDao = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Counts the customers.
        /// </summary>
        /// <param name="exampleCustomer">The customer.</param>
        public int CountCustomers(Customer exampleCustomer)
        {
            // Pass the same example customer to GetCustomers so that the count and the pages
            // describe the same set.
            return customerDao.CountCustomersByExample(exampleCustomer);
        }

        /// <summary>
        /// Gets the customers.
        /// </summary>
        /// <param name="exampleCustomer">The customer.</param>
        /// <param name="pageSize">Size of the page.</param>
        /// <param name="PageNumber">The page number.</param>
        public IList<Customer> GetCustomers(Customer exampleCustomer,int pageSize,int PageNumber)
        {
            return customerDao.GetCustomerByExample(exampleCustomer,pageSize,PageNumber);
        }

        /// <summary>
        /// Finds the customer.
        /// </summary>
        /// <param name="id">The id.</param>
        public Customer FindCustomer(int id)
        {
            return customerDao.FindById(id);
        }

        /// <summary>
        /// Persists the specified customer.
        /// </summary>
        /// <param name="customer">The customer.</param>
        [TransactionAttribute(ReadOnly = false)]
        public void Persist(Customer customer)
        {
            // Inserts or updates, depending on SaveOrUpdate, inside the writable Spring
            // transaction declared above.
            customerDao.SaveOrUpdate(customer);
        }
        /// <summary>
        /// param must name a mapped Customer property. asc false sorts descending.
        /// </summary>
        public IList<Customer> SortCustomer(string param,bool asc)
        {
            return CustomerDao.SortCustomer(param, asc);
        }
        #endregion
    }
}
