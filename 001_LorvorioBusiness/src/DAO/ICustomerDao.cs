/*
 * Customer data access that adds query-by-example with a count, page-size and page-number paging,
 * and sorting by a named field.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface ICustomerDao : IDao<Customer>
    {
        int CountCustomersByExample(Customer customer);
        IList<Customer> GetCustomerByExample(Customer customer, int pageSize, int pageNumber);
        IList<Customer> SortCustomer(string param, bool asc);
    }
}
