/*
 * Persisted goods record with an id, a name and a deletion flag, served by GoodsService through
 * its DAO.
 */
namespace Lorvorio.Business.Domain.Entity
{
    public class Goods
    {
        #region Fields

        private int _id;
        private string _name;
        /// <summary>
        /// IsDeleted is a plain field; nothing in this class hides a goods row when it is true.
        /// </summary>
        private bool _isDeleted;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }
        #endregion
    }
}
