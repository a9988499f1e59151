/*
 * Creates, updates and looks up employees, resolving the job title, payment frequency and
 * education references by id through their own DAOs. The four DAOs are injected through the public
 * setters and must be set before use. The two write methods run in read-write transactions, so the
 * lookups and the save share one transaction, while the read methods pass straight through to the
 * DAOs.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;
using Lorvorio.Business.DAO;
using Spring.Transaction.Interceptor;

namespace Lorvorio.Business.Services.Impl
{
    public class EmployeeService : IEmployeeService
    {
        #region Constructor
        private IJobTitleDao iJobTitleDao;
        private IPaymentFrequencyDao iPaymentFerquencyDao;
        private IEducationDao iEducationDao;
        private IEmployeeDao iEmployeeDao;
        public IJobTitleDao IJobTitleDao
        {
            get { return iJobTitleDao; }
            set { iJobTitleDao = value; }
        }
        public IPaymentFrequencyDao IPaymentFerquencyDao
        {
            get { return iPaymentFerquencyDao; }
            set { iPaymentFerquencyDao = value; }
        }
        public IEducationDao IEducationDao
        {
            get { return iEducationDao; }
            set { iEducationDao = value; }
        }
        public IEmployeeDao IEmployeeDao
        {
            get { return iEmployeeDao; }
            set { iEmployeeDao = value; }
        }
        #endregion

        #region Members

        /// <summary>
        /// A null or non-positive empId, such as 0, creates a new Employee. Any positive id, such
        /// as 5, loads that employee and overwrites every field from the arguments. The result of
        /// SaveOrUpdate goes back to the caller.
        /// </summary>
        [Transaction(ReadOnly = false)]
        public Employee EmployeeSaveOrUpadate(int? empId, int educationId, int paymentFrequencyId, int jobTitleId, DateTime birthDay, DateTime joinedDate, DateTime? leftDate, String firstName, String lastName, String address, String phone, String ssn, String bornPlace, String identityNumber, bool gender, bool insurance, bool married, bool isFormal, bool isActive, bool isDeleted, String description, float exteraPay, String insuranceNo, DateTime modifyDate)
        {
            Employee employee = new Employee();
            if (empId != null && empId > 0)
            {
                employee = IEmployeeDao.FindById(empId);
            }
            employee.Address = address;
            employee.BirthDay = birthDay;
            employee.Description = description;
            employee.FirstName = firstName;
            employee.LastName = lastName;
            employee.Phone = phone;
            employee.SSN = ssn;
            employee.BornPlace = bornPlace;
            employee.LeftDate = leftDate;
            employee.Insurance = insurance;
            employee.IdentityNumber = identityNumber;
            employee.Married = married;
            employee.Gender = gender;
            employee.IsActive = isActive;
            employee.IsDeleted = isDeleted;
            employee.IsFormal = isFormal;
            employee.JoinedDate = joinedDate;
            employee.ExtraPay = exteraPay;
            employee.InsuranceNo = insuranceNo;
            employee.ModifyDate = modifyDate;
            // All three references are replaced on each call with the entities loaded by the given
            // ids, so an update must pass the current ids even when they do not change.
            employee.JobTitle = IJobTitleDao.FindById(jobTitleId);
            employee.EmployeePaymentFrequency = IPaymentFerquencyDao.FindById(paymentFrequencyId);
            employee.Education = IEducationDao.FindById(educationId);
            return IEmployeeDao.SaveOrUpdate(employee);
        }
        /// <summary>
        /// Changes only the names, leave date, insurance flag, the formal, active and deleted
        /// flags, and the modify date. All other fields keep their stored values. empId must refer
        /// to an existing employee.
        /// </summary>
        [Transaction(ReadOnly = false)]
        public void EmployeeUpadate(int empId, DateTime? leftDate, String firstName, String lastName, bool insurance, bool isFormal, bool isActive, bool isDeleted, DateTime modifyDate)
        {
            Employee employee = IEmployeeDao.FindById(empId);
            employee.FirstName = firstName;
            employee.LastName = lastName;
            employee.LeftDate = leftDate;
            employee.Insurance = insurance;
            employee.IsActive = isActive;
            employee.IsDeleted = isDeleted;
            employee.IsFormal = isFormal;
            employee.ModifyDate = modifyDate;
            IEmployeeDao.SaveOrUpdate(employee);
        }
        /// <summary>
        /// Filters combine with AND. The names must be non-null, and an empty string or a null
        /// value switches that filter off.
        /// </summary>
        public IList<Employee> SearchEmployee(String firstName, String lastName, int? empId, DateTime? joinedDate, bool? isFormal)
        {
            return IEmployeeDao.searchEmployee(firstName,lastName,empId,joinedDate,isFormal);
        }
        public Employee GetById(int employeeId)
        {
            return IEmployeeDao.FindById(employeeId);
        }
        /// <summary>
        /// These three lookups pass straight to FindAll on the job title, education and payment
        /// frequency DAOs, outside any declared transaction.
        /// </summary>
        public  IList<JobTitle> FindAllJobTitle()
        {
            return IJobTitleDao.FindAll();
        }
        public IList<Education> FindAllEducation()
        {
            return IEducationDao.FindAll();
        }
        public IList<EmployeePaymentFrequency> FindAllPaymentFrequency()
        {
            return IPaymentFerquencyDao.FindAll();
        }
       #endregion
    }
}
