/*
 * Entity holding a single Date under an integer Id; EmployeeTests save, find, list and delete it
 * through PayDateDao on BusinessContext.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class PayDate
    {
        #region Fields

        private int _id;
        private DateTime _date;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        #endregion
    }
}
