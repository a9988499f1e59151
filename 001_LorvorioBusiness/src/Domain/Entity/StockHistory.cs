/*
 * Records one movement of a Stock item: its status at that time, the employee involved, usage and
 * free-text descriptions, and optional exit, return and modify dates.
 * IStockService.StockHistorySaveOrUpadate builds it from a stock id, an employee id and a status
 * id, and FindStockHistory searches on these values.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class StockHistory
    {
        #region Fields

        private int _id;
        private Stock _stock;
        private StockStatus _stockStatus;
        /// <summary>
        /// The employee is a bare int id, not an Employee reference as in OverTimeWork, so no
        /// employee object comes with a history row.
        /// </summary>
        private int _employeeID;
        /// <summary>
        /// A plain string, separate from the UsageDescription entity that FindAllDescription lists.
        /// </summary>
        private string _usageDescription;
        private string _description;
        private DateTime? _exitDate;
        private DateTime? _returnDate;
        private DateTime? _modifyStamp;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual Stock Stock
        {
            get { return _stock; }
            set { _stock = value; }
        }

        public virtual StockStatus StockStatus
        {
            get { return _stockStatus; }
            set { _stockStatus = value; }
        }

        public virtual int EmployeeID
        {
            get { return _employeeID; }
            set { _employeeID = value; }
        }

        public virtual string UsageDescription
        {
            get { return _usageDescription; }
            set { _usageDescription = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public virtual DateTime? ExitDate
        {
            get { return _exitDate; }
            set { _exitDate = value; }
        }

        public virtual DateTime? ReturnDate
        {
            get { return _returnDate; }
            set { _returnDate = value; }
        }

        public virtual DateTime? ModifyStamp
        {
            get { return _modifyStamp; }
            set { _modifyStamp = value; }
        }
        #endregion
    }
}
