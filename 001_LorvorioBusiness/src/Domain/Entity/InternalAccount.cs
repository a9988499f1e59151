/*
 * Persisted internal account with a title and creation and modification times. InternalAccounting
 * rows point at it, and InternalAccountService and InternalAccountingService share its DAO.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class InternalAccount
    {
        #region Fields

        private int _id;
        private string _title;
        /// <summary>
        /// Both dates are non-nullable, so they hold DateTime.MinValue until set.
        /// </summary>
        private DateTime _createDate;
        private DateTime _modifyStamp;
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

        public virtual DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        public virtual DateTime ModifyStamp
        {
            get { return _modifyStamp; }
            set { _modifyStamp = value; }
        }
        #endregion
    }
}
