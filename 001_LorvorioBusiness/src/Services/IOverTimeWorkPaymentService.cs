/*
 * Records overtime for an employee by id; the test reads back a single OverTimeWork row holding
 * exactly the values passed.
 */
using System;
using System.Collections.Generic;
using Lorvorio.Business.Domain.Entity;

namespace Lorvorio.Business.Services
{
    public interface IOverTimeWorkPaymentService
    {
        void OverTimeWorkSaveOrUpdate(int employeeId, float hours, DateTime overTimeWorkStartDate, DateTime overTimeWorkEndDate, bool holiday, bool nightly);
    }
}
