/*
 * Item data access that adds a list lookup by a name pattern and a single lookup by name.
 */
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.DAO
{
    public interface IItemDao : IDao<Item>
    {
        IList<Item> FindByNameLike(string name);
        Item FindByName(string name);
    }
}
