/*
 * Persisted education lookup with an id and a title; Employee refers to it, and EmployeeService
 * holds its DAO.
 */
namespace Lorvorio.Business.Domain.Entity
{
    public class Education
    {
        #region Fields

        private int _id;
        private string _title;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        #endregion
    }
}
