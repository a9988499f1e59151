/*
 * Persisted employee record holding personal details as strings, dates, yes/no flags, an extra-pay
 * amount, and references to JobTitle, EmployeePaymentFrequency and Education. Every member is a
 * virtual property over a private field, so NHibernate can proxy it. EmployeeService works on it
 * together with the DAOs for those three lookups, and the overtime payment service also holds its
 * DAO.
 */
using System;

namespace Lorvorio.Business.Domain.Entity
{
    public class Employee
    {
        #region Fields

        private int _id;
        private string _firstName;
        private string _lastName;
        private string _address;
        private string _phone;
        /// <summary>
        /// SSN, IdentityNumber and InsuranceNo are stored as text, so leading zeros and separators
        /// stay as entered; nothing here checks their format.
        /// </summary>
        private string _ssn;
        private string _bornPlace;
        private string _identityNumber;
        private string _insuranceNo;
        private string _description;
        /// <summary>
        /// BirthDay, JoinedDate and ModifyDate cannot be null, so an unset one is
        /// DateTime.MinValue; LeftDate is the only nullable date.
        /// </summary>
        private DateTime _birthDay;
        private DateTime _joinedDate;
        private DateTime _modifyDate;
        private DateTime? _leftDate;
        /// <summary>
        /// The bools start false on a new instance, so Insurance, IsActive, IsDeleted and IsFormal
        /// are all false until set.
        /// </summary>
        private bool _insurance;
        private bool _married;
        private bool _gender;
        private bool _isActive;
        private bool _isDeleted;
        private bool _isFormal;
        /// <summary>
        /// A float, exact only to about seven significant digits.
        /// </summary>
        private float _extraPay;
        /// <summary>
        /// Lookup references that are null on a new instance. BusinessContext gives EmployeeService
        /// the DAOs for all three alongside the employee DAO.
        /// </summary>
        private JobTitle _jobTitle;
        private EmployeePaymentFrequency _employeePaymentFrequency;
        private Education _education;
        #endregion

        #region Properties

        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public virtual string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public virtual string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public virtual string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public virtual string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        public virtual string SSN
        {
            get { return _ssn; }
            set { _ssn = value; }
        }

        public virtual string BornPlace
        {
            get { return _bornPlace; }
            set { _bornPlace = value; }
        }

        public virtual string IdentityNumber
        {
            get { return _identityNumber; }
            set { _identityNumber = value; }
        }

        public virtual string InsuranceNo
        {
            get { return _insuranceNo; }
            set { _insuranceNo = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public virtual DateTime BirthDay
        {
            get { return _birthDay; }
            set { _birthDay = value; }
        }

        /// <summary>
        /// One of the searchEmployee filters, together with the names, the id and IsFormal.
        /// </summary>
        public virtual DateTime JoinedDate
        {
            get { return _joinedDate; }
            set { _joinedDate = value; }
        }

        public virtual DateTime ModifyDate
        {
            get { return _modifyDate; }
            set { _modifyDate = value; }
        }

        public virtual DateTime? LeftDate
        {
            get { return _leftDate; }
            set { _leftDate = value; }
        }

        public virtual bool Insurance
        {
            get { return _insurance; }
            set { _insurance = value; }
        }

        public virtual bool Married
        {
            get { return _married; }
            set { _married = value; }
        }

        public virtual bool Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        public virtual bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        public virtual bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        /// <summary>
        /// Non-nullable here, while Customer.IsFormal is bool? and searchEmployee takes a nullable
        /// isFormal filter.
        /// </summary>
        public virtual bool IsFormal
        {
            get { return _isFormal; }
            set { _isFormal = value; }
        }

        public virtual float ExtraPay
        {
            get { return _extraPay; }
            set { _extraPay = value; }
        }

        public virtual JobTitle JobTitle
        {
            get { return _jobTitle; }
            set { _jobTitle = value; }
        }

        public virtual EmployeePaymentFrequency EmployeePaymentFrequency
        {
            get { return _employeePaymentFrequency; }
            set { _employeePaymentFrequency = value; }
        }

        public virtual Education Education
        {
            get { return _education; }
            set { _education = value; }
        }
        #endregion
    }
}
