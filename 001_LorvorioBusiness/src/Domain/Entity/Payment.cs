/*
 * Base payment record holding an amount, a payment date, a last-update time and a PaymentType. Its
 * key is PaymentId, where the other entities in these files use Id. PaymentCheque extends it with
 * cheque details, and IPaymentService returns PaymentCheque.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class Payment
    {
        #region Fields

        private int _paymentId;
        private float _amount;
        private DateTime _paymentDate;
        private DateTime _lastUpdate;
        private PaymentType _paymentType;
        #endregion

        #region Properties

        public virtual int PaymentId
        {
            get { return _paymentId; }
            set { _paymentId = value; }
        }

        /// <summary>
        /// Amount is a float, while IPaymentService.PaymentSaveOrUpadate receives the amount as an
        /// int.
        /// </summary>
        public virtual float Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public virtual DateTime PaymentDate
        {
            get { return _paymentDate; }
            set { _paymentDate = value; }
        }

        public virtual DateTime LastUpdate
        {
            get { return _lastUpdate; }
            set { _lastUpdate = value; }
        }

        public virtual PaymentType PaymentType
        {
            get { return _paymentType; }
            set { _paymentType = value; }
        }
        #endregion
    }
}
