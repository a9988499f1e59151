using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    /// <summary>
    /// Sales person store: save or update returning the entity, list all or sorted, delete by id,
    /// and look up by id or by title.
    /// </summary>
    public interface ISalesPersonService
    {
        SalesPerson SaveOrUpadate(SalesPerson salesPerson);
        IList<SalesPerson> FindAll();
        SalesPerson FindById(int salesPersonId);
        IList<SalesPerson> FindByTitleLike(string title);
        SalesPerson FindByTitle(string title);
        void Delete(int salesPersonId);
        IList<SalesPerson> SortSalesPerson(string param, bool asc);
    }
}
