/*
 * Sales person whose Title serves as its name, with a float Balance and a ModifyStamp.
 * ISalesPersonService saves, lists, sorts and deletes them and finds them by id or title, and
 * IInternalAccountingService.InternalAccountingReport accepts one as an argument.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class SalesPerson
    {
        #region Fields

        private int _id;
        private string _title;
        private float _balance;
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

        public virtual float Balance
        {
            get { return _balance; }
            set { _balance = value; }
        }

        /// <summary>
        /// Non-nullable, so an unset stamp reads as DateTime.MinValue.
        /// </summary>
        public virtual DateTime ModifyStamp
        {
            get { return _modifyStamp; }
            set { _modifyStamp = value; }
        }
        #endregion
    }
}
