/*
 * Hires and edits employees and serves their lookup lists. In EmployeeTests, EmployeeSaveOrUpadate
 * inserts when empId is null or 0 and otherwise updates the row with that id. EmployeeUpadate
 * changes only the fields it lists and keeps the rest, such as Address. SearchEmployee treats
 * empty names and null values as no filter.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IEmployeeService
    {
        Employee EmployeeSaveOrUpadate(int? empId, int educationId, int paymentFrequencyId, int jobTitleId, DateTime birthDay, DateTime joinedDate, DateTime? leftDate, string firstName, string lastName, string address, string phone, string ssn, string bornPlace, string identityNumber, bool gender, bool insurance, bool married, bool isFormal, bool isActive, bool isDeleted, string description, float exteraPay, string insuranceNo, DateTime modifyDate);
        void EmployeeUpadate(int empId, DateTime? leftDate, string firstName, string lastName, bool insurance, bool isFormal, bool isActive, bool isDeleted, DateTime modifyDate);
        IList<Employee> SearchEmployee(string firstName, string lastName, int? empId, DateTime? joinedDate, bool? isFormal);
        Employee GetById(int employeeId);
        IList<JobTitle> FindAllJobTitle();
        IList<Education> FindAllEducation();
        IList<EmployeePaymentFrequency> FindAllPaymentFrequency();
    }
}
