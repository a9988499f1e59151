/*
 * Payment subclass carrying cheque data: number, bank and branch, cheque date, payee and paid
 * date, a comment, the owning Customer and a Cashed flag. IPaymentService.PaymentSaveOrUpadate
 * fills these from separate arguments together with the inherited amount and dates, and
 * PaymentChequeUpdate takes new values only for PaidTo, PaidDate, Comment and the inherited
 * LastUpdate.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class PaymentCheque : Payment
    {
        #region Fields

        private Customer _customer;
        private string _chequeNumber;
        private string _bankName;
        private string _bankBranch;
        private string _comment;
        private string _paidTo;
        /// <summary>
        /// PaidDate and ChequeDate are non-nullable, so a cheque that was never given one reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _paidDate;
        private DateTime _chequeDate;
        private bool _cashed;
        #endregion

        #region Properties

        public virtual Customer Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        public virtual string ChequeNumber
        {
            get { return _chequeNumber; }
            set { _chequeNumber = value; }
        }

        public virtual string BankName
        {
            get { return _bankName; }
            set { _bankName = value; }
        }

        public virtual string BankBranch
        {
            get { return _bankBranch; }
            set { _bankBranch = value; }
        }

        public virtual string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        public virtual string PaidTo
        {
            get { return _paidTo; }
            set { _paidTo = value; }
        }

        public virtual DateTime PaidDate
        {
            get { return _paidDate; }
            set { _paidDate = value; }
        }

        public virtual DateTime ChequeDate
        {
            get { return _chequeDate; }
            set { _chequeDate = value; }
        }

        public virtual bool Cashed
        {
            get { return _cashed; }
            set { _cashed = value; }
        }
        #endregion
    }
}
