/*
 * Stock entry with a name, bin number, serial, description, quantity on hand, an order point and a
 * StockStatus, plus optional import and modify dates. IStockService.StockSaveOrUpadate builds one
 * from these values, StockUpdate sets a new quantity by id, and each StockHistory row refers back
 * to one Stock.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class Stock
    {
        #region Fields

        private int _id;
        private string _stockName;
        private string _binNumber;
        private string _serial;
        private string _description;
        private int _quantity;
        private int _orderPoint;
        /// <summary>
        /// Held as a reference to a StockStatus row, while StockSaveOrUpadate and FindStock receive
        /// the status as an int id.
        /// </summary>
        private StockStatus _stockStatus;
        /// <summary>
        /// ImportDate and ModifyStamp are nullable, matching the DateTime? arguments of
        /// StockSaveOrUpadate, so a date that was not given stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _importDate;
        private DateTime? _modifyStamp;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string StockName
        {
            get { return _stockName; }
            set { _stockName = value; }
        }

        public virtual string BinNumber
        {
            get { return _binNumber; }
            set { _binNumber = value; }
        }

        public virtual string Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public virtual int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        public virtual int OrderPoint
        {
            get { return _orderPoint; }
            set { _orderPoint = value; }
        }

        public virtual StockStatus StockStatus
        {
            get { return _stockStatus; }
            set { _stockStatus = value; }
        }

        public virtual DateTime? ImportDate
        {
            get { return _importDate; }
            set { _importDate = value; }
        }

        public virtual DateTime? ModifyStamp
        {
            get { return _modifyStamp; }
            set { _modifyStamp = value; }
        }
        #endregion
    }
}
