/*
 * Persisted customer with a name, balance, formality flag and last-update time. Accounting and
 * Invoice rows point at it, and several services share its DAO.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class Customer
    {
        #region Fields

        private int _id;
        private string _name;
        /// <summary>
        /// Balance, IsFormal and LastUpdate are nullable, so each is null on a new Customer until
        /// set, unlike Accounting's non-nullable fields. Balance is a float? and rounds past about
        /// seven significant digits.
        /// </summary>
        private float? _balance;
        private bool? _isFormal;
        private DateTime? _lastUpdate;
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

        public virtual float? Balance
        {
            get { return _balance; }
            set { _balance = value; }
        }

        public virtual bool? IsFormal
        {
            get { return _isFormal; }
            set { _isFormal = value; }
        }

        public virtual DateTime? LastUpdate
        {
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        }
        #endregion
    }
}
