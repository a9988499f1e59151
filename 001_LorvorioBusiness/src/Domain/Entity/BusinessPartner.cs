/*
 * Persisted business partner with just an id and a name. Its virtual properties let NHibernate
 * proxy it, and BusinessContext exposes its DAO directly.
 */
namespace Lorvorio.Business.Domain.Entity
{
    public class BusinessPartner
    {
        #region Fields

        private int _id;
        private string _name;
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
        #endregion
    }
}
