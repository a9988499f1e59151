/*
 * Invoice record holding a serial, revision, formal flag, total price, last-update time and
 * payment type, linked to a Customer and to Goods, with a separate OneTimeCustomer string. Nearly
 * every field is nullable, so a value that was never assigned reads as null rather than 0 or
 * false. IInvoiceService counts and finds invoices from an example Invoice plus a last-update date
 * range, and NewInvoice saves one along with a cash flag.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class Invoice
    {
        #region Fields

        private int _id;
        /// <summary>
        /// Serial is a nullable long, a wider range than the int Id.
        /// </summary>
        private long? _serial;
        private int? _revision;
        private bool? _isFormal;
        /// <summary>
        /// TotalPrice is a nullable float, so fractional prices are held in binary floating point.
        /// </summary>
        private float? _totalPrice;
        private string _oneTimeCustomer;
        private DateTime? _lastUpdate;
        private Customer _customer;
        private Goods _goods;
        private PaymentType _paymentType;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual long? Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        public virtual int? Revision
        {
            get { return _revision; }
            set { _revision = value; }
        }

        public virtual bool? IsFormal
        {
            get { return _isFormal; }
            set { _isFormal = value; }
        }

        public virtual float? TotalPrice
        {
            get { return _totalPrice; }
            set { _totalPrice = value; }
        }

        public virtual string OneTimeCustomer
        {
            get { return _oneTimeCustomer; }
            set { _oneTimeCustomer = value; }
        }

        public virtual DateTime? LastUpdate
        {
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        }

        public virtual Customer Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        public virtual Goods Goods
        {
            get { return _goods; }
            set { _goods = value; }
        }

        public virtual PaymentType PaymentType
        {
            get { return _paymentType; }
            set { _paymentType = value; }
        }
        #endregion
    }
}
