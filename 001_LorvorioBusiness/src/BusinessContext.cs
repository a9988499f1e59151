/*
 * Wires the data layer to the services. The constructor gives every DAO the same session factory,
 * passes shared DAO instances to several services at once, and keeps the services and three
 * service-less DAOs as read-only properties. CreateSchema stands apart: it is static, opens its
 * own session, and must run once on a fresh database before any service is used.
 */
using System.IO;
using Lorvorio.Business.DAO;
using Lorvorio.Business.DAO.Impl;
using Lorvorio.Business.Domain.Entity;
using Lorvorio.Business.Services;
using Lorvorio.Business.Services.Impl;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;
using Spring.Data.NHibernate.Generic.Support;

namespace Lorvorio.Business
{
    /// <summary>
    /// Joins the DAOs and services as the Spring objects file did: every DAO works on the current
    /// session of the given factory, and every service gets all of its DAO properties. The caller
    /// binds a session and runs a transaction around each service call.
    /// </summary>
    public class BusinessContext
    {
        /// <summary>
        /// The only state the context keeps; every DAO built here receives this same factory.
        /// </summary>
        private readonly ISessionFactory sessionFactory;

        public BusinessContext(ISessionFactory sessionFactory)
        {
            // Assigned before any Dao call because Dao copies this field into each DAO; if it were
            // moved later, every DAO would get a null factory.
            this.sessionFactory = sessionFactory;
            // DAOs needed by more than one service are built once into locals, so those services
            // share one instance; customerDao, for example, goes to the accounting, customer,
            // invoice and payment services.
            var accountingDao = Dao(new AccountingDao());
            var customerDao = Dao(new CustomerDao());
            var educationDao = Dao(new EducationDao());
            var employeeDao = Dao(new EmployeeDao());
            var employeePaymentDao = Dao(new EmployeePaymentDao());
            var goodsDao = Dao(new GoodsDao());
            var internalAccountDao = Dao(new InternalAccountDao());
            var jobTitleDao = Dao(new JobTitleDao());
            var paymentDao = Dao(new PaymentDao());
            var paymentFrequencyDao = Dao(new PaymentFrequencyDao());
            var paymentTypeDao = Dao(new PaymentTypeDao());
            var salesPersonDao = Dao(new SalesPersonDao());
            var stockDao = Dao(new StockDao());
            var stockStatusDao = Dao(new StockStatusDao());

            AccountingService = new AccountingService { IPaymentDao = paymentDao, ICustomerDao = customerDao, IAccountingDao = accountingDao };
            CustomerService = new CustomerService { CustomerDao = customerDao };
            EmployeePaymentService = new EmployeePaymentService { employeePaymentDao = employeePaymentDao };
            EmployeeService = new EmployeeService { IJobTitleDao = jobTitleDao, IPaymentFerquencyDao = paymentFrequencyDao, IEducationDao = educationDao, IEmployeeDao = employeeDao };
            GoodsService = new GoodsService { GoodsDao = goodsDao };
            InternalAccountService = new InternalAccountService { InternalAccountDao = internalAccountDao };
            // The DAOs created inline here and in the service initializers below are each held
            // only by the service being built.
            InternalAccountingService = new InternalAccountingService
            {
                InternalAccountingDao = Dao(new InternalAccountingDao()),
                InternalAccountsDao = internalAccountDao,
                ItemDao = Dao(new ItemDao()),
                InternalAccountingTypeDao = Dao(new InternalAccountingTypeDao()),
                SalesPersonDao = salesPersonDao
            };
            InvoiceService = new InvoiceService { InvoiceDao = Dao(new InvoiceDao()), PaymentTypeDao = paymentTypeDao, CustomerDao = customerDao, PaymentDao = paymentDao, AccountingDao = accountingDao };
            OverTimeWorkPaymentService = new OverTimeWorkPaymentService { IOverTimeWorkDao = Dao(new OverTimeWorkDao()), IEmployeePaymentDao = employeePaymentDao, IEmployeeDao = employeeDao };
            PaymentService = new PaymentService { ICustomerDao = customerDao, IPaymentTypeDao = paymentTypeDao, IPaymentChequeDao = Dao(new PaymentChequeDao()), IPaymentDao = paymentDao };
            SalesPersonService = new SalesPersonService { ISalesPersonDao = salesPersonDao };
            StockService = new StockService { IStockDao = stockDao, IStockStatusDao = stockStatusDao, IStockHistoryDao = Dao(new StockHistoryDao()), IUsageDescriptionDao = Dao(new UsageDescriptionDao()) };

            // Built last and bound to the same factory, so in one unit of work they use the same
            // current session as the services.
            EmployeeLeaveDao = Dao(new EmployeeLeaveDao());
            BusinessPartnersDao = Dao(new BusinessPartnersDao());
            PayDateDao = Dao(new PayDateDao());
        }

        /// <summary>
        /// Set only in the constructor, so one context hands out the same service instances for its
        /// whole life.
        /// </summary>
        public IAccountingService AccountingService { get; private set; }
        public ICustomerService CustomerService { get; private set; }
        public IEmployeePaymentService EmployeePaymentService { get; private set; }
        public IEmployeeService EmployeeService { get; private set; }
        public IGoodsService GoodsService { get; private set; }
        public IInternalAccountService InternalAccountService { get; private set; }
        public IInternalAccountingService InternalAccountingService { get; private set; }
        public IInvoiceService InvoiceService { get; private set; }
        public IOverTimeWorkPaymentService OverTimeWorkPaymentService { get; private set; }
        public IPaymentService PaymentService { get; private set; }
        public ISalesPersonService SalesPersonService { get; private set; }
        public IStockService StockService { get; private set; }

        /// <summary>
        /// The DAOs that no service holds.
        /// </summary>
        public IEmployeeLeaveDao EmployeeLeaveDao { get; private set; }
        public IBusinessPartnersDao BusinessPartnersDao { get; private set; }
        public IPayDateDao PayDateDao { get; private set; }

        /// <summary>
        /// Drops and creates the schema that the embedded mappings describe, then stores the
        /// payment types that InvoiceService reads (0 credit, 1 cash) from PaymentTypes.csv.
        /// </summary>
        public static void CreateSchema(Configuration configuration, ISessionFactory sessionFactory)
        {
            // Create(false, true) does not echo the DDL to the console but does run it against the
            // database, so any existing data in the mapped tables is lost.
            new SchemaExport(configuration).Create(false, true);
            // Opens a plain session instead of a bound current one, so no caller-bound session is
            // needed. If the assembly has no PaymentTypes.csv resource, GetManifestResourceStream
            // returns null and the StreamReader constructor throws before any row is saved.
            using (ISession session = sessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            using (var reader = new StreamReader(typeof(BusinessContext).Assembly.GetManifestResourceStream("PaymentTypes.csv")))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Each line is id,title with no quoting: "7,Sample" gives Id 7 and Title
                    // "Sample". A title containing a comma keeps only the part before it, a blank
                    // line or one without a comma makes cells[1] throw, and a header row would
                    // make int.Parse throw.
                    string[] cells = line.Split(',');
                    session.Save(new PaymentType { Id = int.Parse(cells[0]), Title = cells[1] });
                }
                // There is one commit after the loop, so a bad line rolls back every payment type,
                // while the schema created above remains.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Sets the factory and returns the same instance it was given, so a DAO can be bound
        /// inline inside an object initializer. The HibernateDaoSupport constraint provides the
        /// SessionFactory setter.
        /// </summary>
        private T Dao<T>(T dao) where T : HibernateDaoSupport
        {
            dao.SessionFactory = sessionFactory;
            return dao;
        }
    }
}
