/*
 * Lookup entity with an Id and Description text; IStockService.FindAllDescription lists them,
 * while StockHistory keeps its usage description as a plain string.
 */
namespace Lorvorio.Business.Domain.Entity
{
    public class UsageDescription
    {
        #region Fields

        private int _id;
        private string _description;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        #endregion
    }
}
