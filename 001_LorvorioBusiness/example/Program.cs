/*
 * Sets up the database, then drives the business layer end to end: it stores two customers,
 * records one credit and one cash invoice, and prints the debtor's balance, ledger and each
 * invoice's payment type and serial. Every service call goes through UnitOfWork.Work, so each one
 * runs in its own session and transaction.
 */
using System;
using Lorvorio.Business;
using Lorvorio.Business.Domain.Entity;
using Lorvorio.Example;

// Creates the schema, then runs each service call as its own unit of work, as a web request did in
// production.
var unitOfWork = new UnitOfWork();
// Must come first, because it recreates the tables and stores the payment types that the invoice
// calls below rely on.
BusinessContext.CreateSchema(unitOfWork.Configuration, unitOfWork.SessionFactory);
var business = new BusinessContext(unitOfWork.SessionFactory);

var debtor = new Customer { Name = "Arman Trading", Balance = 1000, IsFormal = false, LastUpdate = DateTime.Now };
var walkIn = new Customer { Name = "Sara Rahimi", Balance = 0, IsFormal = false, LastUpdate = DateTime.Now };
// Separate Work calls commit separately, so if the second customer fails to persist, the first
// stays stored.
unitOfWork.Work(() => business.CustomerService.Persist(debtor));
unitOfWork.Work(() => business.CustomerService.Persist(walkIn));

var credit = new Invoice { Customer = debtor, IsFormal = false, TotalPrice = 300, LastUpdate = DateTime.Now };
// The second argument is false here and true for the walk-in's invoice, which also sets
// OneTimeCustomer. The titles printed at the end show which payment type each invoice got.
unitOfWork.Work(() => business.InvoiceService.NewInvoice(credit, false));
var cash = new Invoice { Customer = walkIn, IsFormal = false, TotalPrice = 120, OneTimeCustomer = "Sara Rahimi", LastUpdate = DateTime.Now };
unitOfWork.Work(() => business.InvoiceService.NewInvoice(cash, true));

Customer stored = unitOfWork.Work(() => business.CustomerService.FindCustomer(debtor.Id));
Console.WriteLine($"{stored.Name} balance: {stored.Balance}");
Console.WriteLine("Ledger:");
foreach (Accounting entry in unitOfWork.Work(() => business.AccountingService.FindAccounts(debtor.Id, false, null, null)))
    Console.WriteLine($"  {entry.AccountingDate:yyyy-MM-dd} {entry.Description} debit {entry.Debit} credit {entry.Credit}");
foreach (Invoice invoice in new[] { credit, cash })
    Console.WriteLine($"{unitOfWork.Work(() => business.InvoiceService.FindInvoice(invoice.Id)).PaymentType.Title} invoice serial {invoice.Serial}");
