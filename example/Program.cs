// Uses the library as a caller would: builds DTOs, validates them, prints the errors and prints DTOs as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Rechnung;
using Telrovik.BusinessObjects.Rechnung.WorkflowDefinition;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;

// Culture-sensitive formatting on this thread follows German conventions, such as a comma as the
// decimal separator in the values printed below.
CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");

// The same instance is set as the invoice's Verantwortlicher and is also printed directly in the
// heading line.
var verantwortlicher = new PersonListDto { Id = 1, Vorname = "Max", Nachname = "Mustermann", Titel = "Dr." };
var kostenstelle = new KostenstelleListDto { Id = 7, Nummer = "4711", Name = "Vertrieb" };
var kostenart = new KostenartListDto { Id = 9, Nummer = "6800", Name = "Porto" };

// The two Aufteilungen add up to 600 + 300 = 900 while Betrag is 1000, and the second one sets
// neither Kostenart nor Kostenstelle.
var rechnung = new RechnungDto
{
    Prüfung = new PrüfungInfo { Id = 3 },
    IdentNr = 70012,
    Name = "Müller GmbH",
    Rechnungsnummer = "R-1",
    Rechnungsdatum = new DateTime(2024, 3, 1),
    Verantwortlicher = verantwortlicher,
    Betrag = 1000m,
    Währung = "EUR",
    Zahlungsart = PaymentMethod.Überweisung,
    Zahlungsfrist = 14,
    Skontogrenzen = new[]
    {
        new SkontogrenzeDto { Tage = 10, SkontoProzent = 0.02m },
        new SkontogrenzeDto { Tage = 20, SkontoProzent = 0.03m },
    },
    Aufteilungen = new List<AufteilungDto>
    {
        new AufteilungDto { Betrag = 600m, Kostenart = kostenart, Kostenstelle = kostenstelle },
        new AufteilungDto { Betrag = 300m },
    },
};

// Runs before the loop below reads ValidationErrors, so the printed errors belong to the DTO as
// built above.
rechnung.Validate();
Console.WriteLine($"Rechnung {rechnung.Rechnungsnummer} von {rechnung.NameAndIdentNr}, verantwortlich: {verantwortlicher}");
foreach (var error in rechnung.ValidationErrors)
{
    Console.WriteLine($"  {error.PropertyName}: {error.Message}");
}

// nameof ties Property to the real Buchungstext member, so renaming that member cannot leave a
// stale string here.
var bedingung = new AufteilungConditionDto
{
    Scope = AufteilungScope.Single,
    Property = nameof(AufteilungDto.Buchungstext),
    Operator = ConditionOperator.Contains,
    Value = "Miete",
};
Console.WriteLine($"Bedingung: {bedingung}");
Console.WriteLine($"Kostenstelle: {kostenstelle}, Währung: {CurrencyInfo.GetCurrency(rechnung.Währung)}");
