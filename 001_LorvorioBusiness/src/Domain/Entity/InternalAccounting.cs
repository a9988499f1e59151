/*
 * Persisted internal ledger line linking an InternalAccount, an InternalAccountingType, an Item
 * and a SalesPerson, with optional debit, credit, paid flag and dates. InternalAccountingService
 * holds a DAO for each of those four types, and IInternalAccountingDao's report filters on the
 * item, sales person and account.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class InternalAccounting
    {
        #region Fields

        private int _id;
        private InternalAccount _account;
        private InternalAccountingType _accountingType;
        private Item _item;
        private SalesPerson _salesPerson;
        /// <summary>
        /// Debit, Credit and Paid are nullable, unlike Accounting's amounts, so Paid has three
        /// states: true, false and unset, and an amount can be absent rather than zero.
        /// </summary>
        private float? _debit;
        private float? _credit;
        private bool? _paid;
        /// <summary>
        /// AccountingDate is nullable too, so a row can exist with no accounting date.
        /// </summary>
        private DateTime? _accountingDate;
        private DateTime? _modifyStamp;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual InternalAccount Account
        {
            get { return _account; }
            set { _account = value; }
        }

        public virtual InternalAccountingType AccountingType
        {
            get { return _accountingType; }
            set { _accountingType = value; }
        }

        public virtual Item Item
        {
            get { return _item; }
            set { _item = value; }
        }

        public virtual SalesPerson SalesPerson
        {
            get { return _salesPerson; }
            set { _salesPerson = value; }
        }

        public virtual float? Debit
        {
            get { return _debit; }
            set { _debit = value; }
        }

        public virtual float? Credit
        {
            get { return _credit; }
            set { _credit = value; }
        }

        public virtual bool? Paid
        {
            get { return _paid; }
            set { _paid = value; }
        }

        public virtual DateTime? AccountingDate
        {
            get { return _accountingDate; }
            set { _accountingDate = value; }
        }

        public virtual DateTime? ModifyStamp
        {
            get { return _modifyStamp; }
            set { _modifyStamp = value; }
        }
        #endregion
    }
}
