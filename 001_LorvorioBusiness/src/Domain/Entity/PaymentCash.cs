/*
 * A Payment subclass that adds a free-text one-time customer and a linked Invoice, with virtual
 * properties that NHibernate can proxy for lazy loading.
 */
namespace Lorvorio.Business.Domain.Entity
{
    public class PaymentCash : Payment
    {
        #region Fields

        private string _oneTimeCustomer;
        private Invoice _invoice;
        #endregion

        #region Properties
        public virtual string OneTimeCustomer
        {
            get { return _oneTimeCustomer; }
            set { _oneTimeCustomer = value; }
        }

        public virtual Invoice Invoice
        {
            get { return _invoice; }
            set { _invoice = value; }
        }
        #endregion

    }
}
