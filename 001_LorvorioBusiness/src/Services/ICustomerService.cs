/*
 * Customer persistence and lookup; the tests show that the example Customer matches inside names,
 * ignores unset fields, and that pages count from zero.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface ICustomerService
    {
        int CountCustomers(Customer exampleCustomer);
        IList<Customer> GetCustomers(Customer exampleCustomer, int pageSize, int PageNumber);
        Customer FindCustomer(int id);
        void Persist(Customer customer);
        IList<Customer> SortCustomer(string param, bool asc);
    }
}
