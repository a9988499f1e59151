/*
 * Records one stretch of overtime for an Employee: the hours worked, the start and end times, and
 * holiday and nightly flags. IOverTimeWorkPaymentService.OverTimeWorkSaveOrUpdate builds it from
 * an employee id and these values, and EmployeeTests read 3.5 hours from 17:00 to 20:30, marked
 * nightly, back unchanged.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class OverTimeWork
    {
        #region Fields

        private int _id;
        private Employee _employee;
        /// <summary>
        /// Hours is stored as given, not computed from the start and end dates.
        /// </summary>
        private float _hours;
        private DateTime _overTimeWorkStartDate;
        private DateTime _overTimeWorkEndDate;
        private bool _holiday;
        private bool _nightly;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual Employee Employee
        {
            get { return _employee; }
            set { _employee = value; }
        }

        public virtual float Hours
        {
            get { return _hours; }
            set { _hours = value; }
        }

        public virtual DateTime OverTimeWorkStartDate
        {
            get { return _overTimeWorkStartDate; }
            set { _overTimeWorkStartDate = value; }
        }

        public virtual DateTime OverTimeWorkEndDate
        {
            get { return _overTimeWorkEndDate; }
            set { _overTimeWorkEndDate = value; }
        }

        public virtual bool Holiday
        {
            get { return _holiday; }
            set { _holiday = value; }
        }

        public virtual bool Nightly
        {
            get { return _nightly; }
            set { _nightly = value; }
        }
        #endregion
    }
}
