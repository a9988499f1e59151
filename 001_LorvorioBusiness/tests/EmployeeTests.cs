/*
 * Runs the employee services and the leave, partner and pay-date DAOs through BusinessContext,
 * each call in its own unit of work on a new schema. The constructor stores a job title, an
 * education and a payment frequency first, so their Ids are set before Hire passes them. Hire
 * fills every other argument with fixed values, so each test varies only the id, the first name
 * and formality.
 */
using System;
using System.Linq;
using Lorvorio.Business.Domain.Entity;
using Xunit;

namespace Lorvorio.Business.Tests
{
    public class EmployeeTests : BusinessTest
    {
        /// <summary>
        /// New rows for each test instance; their Ids are assigned when the constructor stores
        /// them.
        /// </summary>
        private readonly JobTitle clerk = new JobTitle { Title = "Clerk" };
        private readonly Education diploma = new Education { Title = "Diploma" };
        private readonly EmployeePaymentFrequency monthly = new EmployeePaymentFrequency { Title = "Monthly" };

        public EmployeeTests()
        {
            Stored(clerk);
            Stored(diploma);
            Stored(monthly);
        }

        private Employee Hire(int? empId, string firstName, bool isFormal)
        {
            return Work(() => Business.EmployeeService.EmployeeSaveOrUpadate(empId, diploma.Id, monthly.Id, clerk.Id, Jan1.AddYears(-30), Jan1, null,
                firstName, "Karimi", "Tehran", "021", "SSN-1", "Shiraz", "ID-1", true, true, false, isFormal, true, false, "", 10, "INS-1", Jan1));
        }

        [Fact]
        public void EmployeesAreHiredEditedSearchedAndPartlyUpdated()
        {
            Employee ali = Hire(null, "Ali", false);
            // Passing 0 as the id also creates an employee: after this call and the re-hire below,
            // exactly two rows exist.
            Hire(0, "Mina", true);
            // Hiring again with ali's id returns the same Id, so it updated the row rather than
            // inserting one.
            Assert.Equal(ali.Id, Hire(ali.Id, "Alireza", false).Id);
            // Reads the rows straight from the session, bypassing the service, so a duplicate
            // insert would show up.
            Assert.Equal(2, Work(() => Session.CreateCriteria<Employee>().List<Employee>()).Count);

            // Sets only names, left date, flags and modify date; the asserts below show Address
            // and the lookup references from the hire survive.
            Work(() => Business.EmployeeService.EmployeeUpadate(ali.Id, Jan1.AddMonths(6), "Ali", "Rahimi", false, false, false, false, Jan1.AddMonths(6)));
            Employee stored = Work(() => Business.EmployeeService.GetById(ali.Id));
            Assert.Equal(("Ali", "Rahimi", Jan1.AddMonths(6), false), (stored.FirstName, stored.LastName, stored.LeftDate, stored.IsActive));
            Assert.Equal(("Tehran", "Clerk", "Diploma", "Monthly"), (stored.Address, stored.JobTitle.Title, stored.Education.Title, stored.EmployeePaymentFrequency.Title));
            // "Al" and "Rah" match Ali Rahimi together with his id, the join date Jan1 and
            // isFormal false.
            Assert.Equal(ali.Id, Work(() => Business.EmployeeService.SearchEmployee("Al", "Rah", ali.Id, Jan1, false)).Single().Id);
            // Mina is formal but does not match "Al", and Ali is not formal, so nothing matches.
            Assert.Empty(Work(() => Business.EmployeeService.SearchEmployee("Al", "", null, null, true)));
            // Empty names and null filters match both employees.
            Assert.Equal(2, Work(() => Business.EmployeeService.SearchEmployee("", "", null, null, null)).Count);
            Assert.Equal("Clerk", Work(() => Business.EmployeeService.FindAllJobTitle()).Single().Title);
            Assert.Equal("Diploma", Work(() => Business.EmployeeService.FindAllEducation()).Single().Title);
            Assert.Equal("Monthly", Work(() => Business.EmployeeService.FindAllPaymentFrequency()).Single().Title);
        }

        [Fact]
        public void OvertimeIsRecordedForTheEmployee()
        {
            Employee ali = Hire(null, "Ali", false);
            // 3.5 hours from 17:00 to 20:30 on Jan1, not a holiday, nightly.
            Work(() => Business.OverTimeWorkPaymentService.OverTimeWorkSaveOrUpdate(ali.Id, 3.5f, Jan1.AddHours(17), Jan1.AddHours(20.5), false, true));

            OverTimeWork work = Work(() => Session.CreateCriteria<OverTimeWork>().List<OverTimeWork>()).Single();
            Assert.Equal((ali.Id, 3.5f, Jan1.AddHours(20.5), false, true), (work.Employee.Id, work.Hours, work.OverTimeWorkEndDate, work.Holiday, work.Nightly));
        }

        [Fact]
        public void EmployeePaymentsAreMadeChangedDeletedAndListedBetweenTwoDates()
        {
            Employee ali = Hire(null, "Ali", false);
            // Payments on days -1, 0, 5, 10 and 11 get the amounts 99, 100, 105, 110 and 111.
            var payments = new[] { -1, 0, 5, 10, 11 }.Select(day =>
                Work(() => Business.EmployeePaymentService.NewPayment(new EmployeePayment { Employee = ali, Amount = 100 + day, PaymentDate = Jan1.AddDays(day) }))).ToList();
            // The day-10 payment becomes 250 and the day-5 one is deleted before the query.
            payments[3].Amount = 250;
            Work(() => Business.EmployeePaymentService.UpdatePayment(payments[3]));
            Work(() => Business.EmployeePaymentService.DeletePayment(payments[2]));

            // The window from Jan1 to day 10 keeps day 0 (100) and day 10 (250), so both ends are
            // inclusive; days -1 and 11 fall outside and day 5 is gone.
            Assert.Equal(new[] { 100f, 250f }, Work(() => Business.EmployeePaymentService.GetEmployeePayments(Jan1, Jan1.AddDays(10))).Select(p => p.Amount).OrderBy(a => a));
        }

        [Fact]
        public void LeavesAreCountedAndPagedByEmployeeAndStartDate()
        {
            Employee ali = Hire(null, "Ali", false), mina = Hire(null, "Mina", false);
            // The 9.5 makes the tuples' day element a double, so AddDays receives fractional days;
            // ali's leaves start on days 0, 9.5, 10 and 11, and mina's on day 5.
            foreach (var (employee, day) in new[] { (ali, 0), (ali, 9.5), (mina, 5), (ali, 10), (ali, 11) })
                Work(() => Business.EmployeeLeaveDao.SaveOrUpdate(new EmployeeLeave { Employee = employee, FromDate = Jan1.AddDays(day), ToDate = Jan1.AddDays(day + 2) }));

            // Two of ali's four leaves fall in the window from Jan1 to day 9.
            Assert.Equal(2, Work(() => Business.EmployeeLeaveDao.CountEmployeeLeaves(ali, Jan1, Jan1.AddDays(9))));
            // A page size of -1 with page 0 returns every match, the same two that were counted.
            Assert.Equal(2, Work(() => Business.EmployeeLeaveDao.FindEmployeeLeaves(ali, Jan1, Jan1.AddDays(9), -1, 0)).Count);
            // A null employee drops the employee filter, adding mina's day-5 leave for a total of
            // three.
            Assert.Equal(3, Work(() => Business.EmployeeLeaveDao.FindEmployeeLeaves(null, Jan1, Jan1.AddDays(9), -1, 0)).Count);
            // Page 1 of size 2 holds only the third match, which fits pages counting from zero.
            Assert.Single(Work(() => Business.EmployeeLeaveDao.FindEmployeeLeaves(null, Jan1, Jan1.AddDays(9), 2, 1)));
        }

        [Fact]
        public void BusinessPartnersAndPayDatesAreSavedFoundListedAndDeleted()
        {
            // SaveOrUpdate returns the entity with its Id set, and FindById and Delete then use
            // it.
            BusinessPartner partner = Work(() => Business.BusinessPartnersDao.SaveOrUpdate(new BusinessPartner { Name = "Pars Co" }));
            PayDate payDate = Work(() => Business.PayDateDao.SaveOrUpdate(new PayDate { Date = Jan1 }));

            Assert.Equal("Pars Co", Work(() => Business.BusinessPartnersDao.FindById(partner.Id)).Name);
            Assert.Equal(Jan1, Work(() => Business.PayDateDao.FindById(payDate.Id)).Date);
            Assert.Single(Work(() => Business.BusinessPartnersDao.FindAll()));
            Assert.Single(Work(() => Business.PayDateDao.FindAll()));
            Work(() => Business.BusinessPartnersDao.Delete(partner));
            Work(() => Business.PayDateDao.Delete(payDate));
            Assert.Empty(Work(() => Business.BusinessPartnersDao.FindAll()));
            Assert.Empty(Work(() => Business.PayDateDao.FindAll()));
        }
    }
}
