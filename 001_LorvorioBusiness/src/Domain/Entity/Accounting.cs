/*
 * Persisted ledger entry that ties debit and credit amounts, dates, a description and a formality
 * flag to one Customer. All members are virtual so NHibernate can create proxies, and
 * AccountingService and InvoiceService share its DAO.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class Accounting
    {
        #region Fields

        private int _id;
        private DateTime _accountingDate;
        /// <summary>
        /// AccountingDate is non-nullable, so an unset one is DateTime.MinValue; only CreateDate
        /// can be null.
        /// </summary>
        private DateTime? _createDate;
        /// <summary>
        /// Amounts are float, which is exact only to about seven significant digits: 16777217 is
        /// stored as 16777216.
        /// </summary>
        private float _debit;
        private float _credit;
        private string _description;
        private bool _isFormal;
        private Customer _customer;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual DateTime AccountingDate
        {
            get { return _accountingDate; }
            set { _accountingDate = value; }
        }

        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        public virtual float Debit
        {
            get { return _debit; }
            set { _debit = value; }
        }

        public virtual float Credit
        {
            get { return _credit; }
            set { _credit = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public virtual bool IsFormal
        {
            get { return _isFormal; }
            set { _isFormal = value; }
        }

        public virtual Customer Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }
        #endregion
    }
}
