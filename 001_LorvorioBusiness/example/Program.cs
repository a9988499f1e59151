using System;
using Lorvorio.Business;
using Lorvorio.Business.Domain.Entity;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Context;
using NHibernate.Dialect;
using NHibernate.Driver;

// Builds the session factory for PostgreSQL, creates the schema, then runs each service call as
// its own unit of work, as a web request did in production.
var configuration = new Configuration();
configuration.DataBaseIntegration(db =>
{
    db.Dialect<PostgreSQL83Dialect>();
    db.Driver<NpgsqlDriver>();
    db.ConnectionString = System.Environment.GetEnvironmentVariable("LORVORIO_DB")
        ?? "Host=localhost;Database=lorvorio;Username=lorvorio;Password=lorvorio";
});
configuration.SetProperty(NHibernate.Cfg.Environment.CurrentSessionContextClass, "thread_static");
configuration.AddAssembly(typeof(BusinessContext).Assembly);
ISessionFactory sessionFactory = configuration.BuildSessionFactory();
BusinessContext.CreateSchema(configuration, sessionFactory);
var business = new BusinessContext(sessionFactory);

T Work<T>(Func<T> call)
{
    using (ISession session = sessionFactory.OpenSession())
    using (ITransaction transaction = session.BeginTransaction())
    {
        CurrentSessionContext.Bind(session);
        try
        {
            T result = call();
            transaction.Commit();
            return result;
        }
        finally
        {
            CurrentSessionContext.Unbind(sessionFactory);
        }
    }
}

var debtor = new Customer { Name = "Arman Trading", Balance = 1000, IsFormal = false, LastUpdate = DateTime.Now };
var walkIn = new Customer { Name = "Sara Rahimi", Balance = 0, IsFormal = false, LastUpdate = DateTime.Now };
Work(() => { business.CustomerService.Persist(debtor); business.CustomerService.Persist(walkIn); return 0; });

var credit = new Invoice { Customer = debtor, IsFormal = false, TotalPrice = 300, LastUpdate = DateTime.Now };
Work(() => { business.InvoiceService.NewInvoice(credit, false); return 0; });
var cash = new Invoice { Customer = walkIn, IsFormal = false, TotalPrice = 120, OneTimeCustomer = "Sara Rahimi", LastUpdate = DateTime.Now };
Work(() => { business.InvoiceService.NewInvoice(cash, true); return 0; });

Customer stored = Work(() => business.CustomerService.FindCustomer(debtor.Id));
Console.WriteLine($"{stored.Name} balance: {stored.Balance}");
Console.WriteLine("Ledger:");
foreach (Accounting entry in Work(() => business.AccountingService.FindAccounts(debtor.Id, false, null, null)))
    Console.WriteLine($"  {entry.AccountingDate:yyyy-MM-dd} {entry.Description} debit {entry.Debit} credit {entry.Credit}");
Console.WriteLine($"Credit invoice serial {credit.Serial} ({Work(() => business.InvoiceService.FindInvoice(credit.Id)).PaymentType.Title}), " +
                  $"cash invoice serial {cash.Serial} ({Work(() => business.InvoiceService.FindInvoice(cash.Id)).PaymentType.Title})");
