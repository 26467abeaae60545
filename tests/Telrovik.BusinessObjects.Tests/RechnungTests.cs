/*
 * Tests invoice validation, the workflow attributes, the workflow state flags and the German
 * descriptions of workflow conditions. A helper builds a complete invoice inside the audit
 * workflow, with an amount of 1000, a 14-day payment term and two discount tiers. Each test passes
 * its own splits and payment method, or changes a field, to trigger specific rules. Errors runs
 * Validate and returns the ordered pairs, so tests that compare whole lists also fix the order in
 * which the rules report. The constructor sets the German culture because amounts, dates and hours
 * in the expected texts depend on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Rechnung;
using Telrovik.BusinessObjects.Rechnung.WorkflowDefinition;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;
using Xunit;

namespace Telrovik.BusinessObjects.Tests
{
    /// <summary>
    /// Invoices, their splits and the audit workflow.
    /// </summary>
    public class RechnungTests
    {
        /// <summary>
        /// Shared split targets reused by several tests; no test changes them.
        /// </summary>
        private static readonly KostenartListDto Kostenart = new KostenartListDto { Id = 9, Nummer = "6800", Name = "Porto" };
        private static readonly KostenstelleListDto Kostenstelle = new KostenstelleListDto { Id = 7, Nummer = "4711", Name = "Vertrieb" };

        public RechnungTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
        }

        /// <summary>
        /// A Prüfung with an Id places the invoice in the workflow, where required fields are
        /// checked. The tiers give 2 % at 10 days and 3 % at 20 days, so they break the descending
        /// and payment-term rules unless a test replaces them or the payment method forbids tiers.
        /// </summary>
        private static RechnungDto Rechnung(PaymentMethod zahlungsart, string iban, params AufteilungDto[] aufteilungen) => new RechnungDto
        {
            Prüfung = new PrüfungInfo { Id = 3 },
            IdentNr = 70012,
            Name = "Müller GmbH",
            Rechnungsnummer = "R-1",
            Rechnungsdatum = new DateTime(2024, 3, 1),
            Verantwortlicher = new PersonListDto { Id = 1, Nachname = "Mustermann" },
            Betrag = 1000m,
            Währung = "EUR",
            Zahlungsart = zahlungsart,
            IBAN = iban,
            Zahlungsfrist = 14,
            Skontogrenzen = new[]
            {
                new SkontogrenzeDto { Tage = 10, SkontoProzent = 0.02m },
                new SkontogrenzeDto { Tage = 20, SkontoProzent = 0.03m },
            },
            Aufteilungen = aufteilungen.ToList(),
        };

        private static List<(string, string)> Errors(RechnungDto rechnung)
        {
            rechnung.Validate();
            return rechnung.ValidationErrors.Select(e => (e.PropertyName, e.Message)).ToList();
        }

        [Fact]
        public void Validate_ReportsPaymentDiscountSumAndSplitErrors()
        {
            // Bank transfer without an IBAN, with splits of 600 + 300 = 900 against a total of
            // 1000. The second split lacks Kostenart and Kostenstelle and is named by its 1-based
            // position.
            var rechnung = Rechnung(PaymentMethod.Überweisung, null,
                new AufteilungDto { Betrag = 600m, Kostenart = Kostenart, Kostenstelle = Kostenstelle },
                new AufteilungDto { Betrag = 300m });
            // The rate rises from 2 % to 3 % as the days grow, which is not descending, and 20
            // days exceed the 14-day term.
            Assert.Equal(new[]
            {
                ("IBAN", "The IBAN field is required."),
                ("Skontogrenzen", "Die Staffelung der Skontogrenzen ist nicht absteigend."),
                ("Skontogrenzen", "Die Tageszahl keiner Skontogrenze darf die Zahlungsfrist von 14 Tagen überschreiten."),
                ("Aufteilungen", "Die Summe der Aufteilungen muss dem Gesamtbetrag entsprechen."),
                ("Aufteilungen", "Aufteilung 2: Kostenart und Kostenstelle müssen angegeben werden."),
            }, Errors(rechnung));
        }

        [Fact]
        public void Validate_ExternalPaymentProviderForbidsBankDataAndDiscounts()
        {
            // Sonstige counts as an external payment provider, so the IBAN, the payment term and
            // the helper's discount tiers are each rejected. The single split matches the total,
            // so no split error appears.
            var errors = Errors(Rechnung(PaymentMethod.Sonstige, "DE02120300000000202051",
                new AufteilungDto { Betrag = 1000m, Kostenart = Kostenart, Kostenstelle = Kostenstelle }));
            Assert.Equal(new[]
            {
                ("IBAN", "Das Feld \"IBAN\" darf nicht ausgefüllt werden, wenn ein externer Zahlungsdienstleister verwendet wird."),
                ("Zahlungsfrist", "Das Feld \"Zahlungsfrist\" darf nicht ausgefüllt werden, wenn ein externer Zahlungsdienstleister verwendet wird."),
                ("Skontogrenzen", "Es dürfen keine Skontogrenzen angegeben werden, wenn ein externer Zahlungsdienstleister verwendet wird."),
            }, errors);
        }

        [Fact]
        public void Validate_OutsideTheWorkflowOnlyChecksTheRules()
        {
            var rechnung = Rechnung(PaymentMethod.Überweisung, null, new AufteilungDto { Betrag = 300m });
            // Without a Prüfung, the workflow checks are skipped: the missing IBAN, the split
            // total of 300 and the split's missing Kostenart produce nothing.
            rechnung.Prüfung = null;
            // Two tiers with 10 days: 1.5 means 150 %, over the limit of 100; the rate rises, and
            // the day count repeats.
            rechnung.Skontogrenzen = new[] { new SkontogrenzeDto { Tage = 10, SkontoProzent = 0.03m }, new SkontogrenzeDto { Tage = 10, SkontoProzent = 1.5m } };
            Assert.Equal(new[]
            {
                ("Skontogrenzen", "Der Prozentsatz einer Skontogrenze darf nicht größer als 100 sein."),
                ("Skontogrenzen", "Die Staffelung der Skontogrenzen ist nicht absteigend."),
                ("Skontogrenzen", "Es dürfen nicht mehrere Skontogrenzen mit der gleichen Tageszahl festgelegt werden."),
            }, Errors(rechnung));
        }

        [Fact]
        public void Validate_ChecksTheTaxKeysOfTheSplitsAgainstANetInvoice()
        {
            // The Kostenart carries a net key with input tax at 19 %, while the split uses a
            // Kostenträger that is not taxable and a net key at 7 %.
            var kostenart = new RechnungKostenartListDto { Id = 1, Kostenträgerrelevanz = Kostenträgerrelevanz.Optional, Steuerschlüssel = new SteuerschlüsselDto { Id = 1, Typ = Steuertyp.NettoVSt, Steuersatz = 0.19m } };
            var rechnung = Rechnung(PaymentMethod.Überweisung, "DE02", new AufteilungDto
            {
                Betrag = 1000m,
                Kostenart = kostenart,
                Kostenstelle = Kostenstelle,
                Kostenträger = new KostenträgerWithSteuerbarkeitListDto { Id = 5, IsSteuerbar = false },
                Steuerschlüssel = new SteuerschlüsselDto { Id = 2, Typ = Steuertyp.Netto, Steuersatz = 0.07m },
            });
            // A net invoice without discount tiers leaves only the tax-key rule, and the IBAN is
            // set to satisfy the transfer.
            rechnung.IsNetto = true;
            rechnung.Skontogrenzen = null;
            // The message asks for a net key without input tax at the Kostenart's rate, printed as
            // "19 %".
            Assert.Equal(new[]
            {
                ("Aufteilungen", "Aufteilung 1: Für die Kostenart ist ein Netto-Steuerschlüssel mit Vorsteuerabzug mit 19 % hinterlegt. Es muss ein entsprechender Steuerschlüssel ohne Vorsteuerabzug mit dem gleichen Steuersatz angegeben werden."),
            }, Errors(rechnung));

            // Without a key on the split, a net invoice demands one.
            rechnung.Aufteilungen.Single().Steuerschlüssel = null;
            Assert.Contains(("Aufteilungen", "Aufteilung 1: In einer Nettorechnung muss ein Netto-Steuerschlüssel angegeben werden."), Errors(rechnung));

            // A gross invoice cannot use a Kostenart that fixes a key for net invoices.
            rechnung.IsNetto = false;
            Assert.Contains(("Aufteilungen", "Aufteilung 1: Die angegebene Kostenart legt einen Steuerschlüssel für Nettorechnungen fest und kann daher nicht in einer Bruttorechnung verwendet werden."), Errors(rechnung));
        }

        [Fact]
        public void Validate_ChecksTheKostenträgerrelevanzOfTheSplits()
        {
            // 500 + 500 matches the total. The third split is deleted and incomplete yet reports
            // nothing, so deleted splits are skipped.
            var rechnung = Rechnung(PaymentMethod.Überweisung, "DE02",
                new AufteilungDto { Betrag = 500m, Kostenart = new KostenartListDto { Id = 1, Kostenträgerrelevanz = Kostenträgerrelevanz.Erforderlich }, Kostenstelle = Kostenstelle },
                new AufteilungDto { Betrag = 500m, Kostenart = new KostenartListDto { Id = 2, Kostenträgerrelevanz = Kostenträgerrelevanz.Keine }, Kostenstelle = Kostenstelle, Kostenträger = new KostenträgerListDto { Id = 3 } },
                new AufteilungDto { Betrag = 0m, IsDeleted = true });
            rechnung.Skontogrenzen = null;
            Assert.Equal(new[]
            {
                ("Aufteilungen", "Aufteilung 1: Für die Kostenart ist ein Kostenträger erforderlich."),
                ("Aufteilungen", "Aufteilung 2: Für die Kostenart darf kein Kostenträger angegeben sein."),
            }, Errors(rechnung));
        }

        [Fact]
        public void Aufteilung_ValidatedWithoutItsRechnung_Throws()
        {
            // A split needs its invoice for validation. ToList forces the errors to be enumerated,
            // so the ArgumentException is thrown inside the lambda.
            Assert.Throws<ArgumentException>(() => new AufteilungDto { Betrag = 1m }.GetValidationErrors().ToList());
        }

        [Fact]
        public void RequiredForWorkflow_DecidesWhetherAFieldIsCompleteForTheWorkflow()
        {
            // RequiredForWorkflow treats an empty list as missing and a non-empty string as
            // present. With AllowDefaultValue false, 0 counts as missing too.
            var rechnung = new RechnungDto { Zahlungsart = PaymentMethod.Sonstige };
            Assert.False(new RequiredForWorkflowAttribute().IsValidWhenInWorkflow(new List<AufteilungDto>(), rechnung));
            Assert.True(new RequiredForWorkflowAttribute().IsValidWhenInWorkflow("R-1", rechnung));
            Assert.False(new RequiredForWorkflowAttribute { AllowDefaultValue = false }.IsValidWhenInWorkflow(0m, rechnung));

            // With the external method Sonstige, the optional form rejects a value and accepts
            // null. With Überweisung the value is accepted, and the form that is not optional
            // rejects null.
            var bic = new RechnungDto.InternalPaymentOnlyAttribute(isOptional: true);
            Assert.False(bic.IsValidWhenInWorkflow("COBADEFFXXX", rechnung));
            Assert.True(bic.IsValidWhenInWorkflow(null, rechnung));
            rechnung.Zahlungsart = PaymentMethod.Überweisung;
            Assert.True(bic.IsValidWhenInWorkflow("COBADEFFXXX", rechnung));
            Assert.False(new RechnungDto.InternalPaymentOnlyAttribute(isOptional: false).IsValidWhenInWorkflow(null, rechnung));
        }

        [Fact]
        public void WorkflowState_NewRestartColourAndCopiedSplits()
        {
            var rechnung = new RechnungDto();
            // A fresh invoice is new. A Prüfung, even the one for new invoices, or a RejectedInfo
            // makes it no longer new.
            Assert.True(rechnung.IsNew);
            rechnung.Prüfung = new PrüfungInfo { Id = PrüfungInfo.NewRechnungenId };
            Assert.False(rechnung.IsNew);
            Assert.False(new RechnungDto { RejectedInfo = new RejectedInfo() }.IsNew);

            // Restart equals the RestartPrüfungInfo singleton but not a plain PrüfungInfo.
            Assert.True(PrüfungInfo.Restart.Equals(RestartPrüfungInfo.Instance));
            Assert.False(PrüfungInfo.Restart.Equals(new PrüfungInfo()));
            // ColorValue is an ARGB int. 0xFF0000FF is opaque with only the blue channel set, and
            // it needs unchecked because it exceeds int.MaxValue.
            Assert.Equal(Color.Blue.ToArgb(), new PrüfungInfo { ColorValue = unchecked((int)0xFF0000FF) }.Color.ToArgb());

            // Clone copies amount, accounts and text but resets Id to 0, so the copy is a new
            // unsaved split that does not equal the original.
            var aufteilung = new AufteilungDto { Id = 8, Betrag = 250m, Kostenart = Kostenart, Kostenstelle = Kostenstelle, Buchungstext = "Porto" };
            var kopie = (AufteilungDto)aufteilung.Clone();
            Assert.Equal((0, 250m, Kostenart, Kostenstelle, "Porto"), (kopie.Id, kopie.Betrag, kopie.Kostenart, kopie.Kostenstelle, kopie.Buchungstext));
            Assert.False(aufteilung.Equals(kopie));
        }

        [Fact]
        public void AufteilungCondition_DescribesItselfInGerman()
        {
            // The scope sets the phrase: All gives "Alle Aufteilungen haben", Single gives
            // "Mindestens eine Aufteilung hat" and None gives "Keine Aufteilung hat". The decimal
            // value is printed without grouping here.
            Assert.Equal("Alle Aufteilungen haben den Betrag 1000",
                new AufteilungConditionDto { Scope = AufteilungScope.All, Property = "Betrag", Operator = ConditionOperator.Equal, Value = 1000m }.ToString());
            Assert.Equal("Mindestens eine Aufteilung hat einen Buchungstext, der \"Miete\" enthält",
                new AufteilungConditionDto { Scope = AufteilungScope.Single, Property = "Buchungstext", Operator = ConditionOperator.Contains, Value = "Miete" }.ToString());
            // IsIn joins the display names of the entries with "oder".
            Assert.Equal("Alle Aufteilungen haben eine Kostenart, die 4711 Material oder 4712 Reise ist",
                new AufteilungConditionDto
                {
                    Scope = AufteilungScope.All,
                    Property = "Kostenart",
                    Operator = ConditionOperator.IsIn,
                    Values = new object[] { new KostenartListDto { Nummer = "4711", Name = "Material" }, new KostenartListDto { Nummer = "4712", Name = "Reise" } },
                }.ToString());
            // Only the start is fixed; the rest of the IsEmpty wording is left open.
            Assert.StartsWith("Keine Aufteilung hat keinen Buchungstext",
                new AufteilungConditionDto { Scope = AufteilungScope.None, Property = "Buchungstext", Operator = ConditionOperator.IsEmpty }.ToString());
        }

        [Fact]
        public void RechnungCondition_DescribesItselfWithTheOperatorDescriptions()
        {
            // IsIn with one value drops the "oder" list, IsNotIn adds "nicht", and strings are
            // quoted.
            Assert.Equal("Währung ist \"EUR\" oder \"USD\"",
                new RechnungConditionDto { Property = "Währung", Operator = ConditionOperator.IsIn, Values = new object[] { "EUR", "USD" } }.ToString());
            Assert.Equal("Währung ist \"EUR\"",
                new RechnungConditionDto { Property = "Währung", Operator = ConditionOperator.IsIn, Values = new object[] { "EUR" } }.ToString());
            Assert.Equal("Währung ist nicht \"CHF\"",
                new RechnungConditionDto { Property = "Währung", Operator = ConditionOperator.IsNotIn, Values = new object[] { "CHF" } }.ToString());
            // A dotted path reads a property of a property and is shown as the inner name, "von",
            // then the outer name. Hours get two decimals and "h".
            Assert.Equal("Wochenarbeitszeit von Verantwortlicher ist gleich 40,00h",
                new RechnungConditionDto { Property = "Verantwortlicher.HoursPerWeek", Operator = ConditionOperator.Equal, Value = 40m }.ToString());
            // Unlike the split condition, amounts here get German grouping and two decimals, and
            // dates use day.month.year.
            Assert.Equal("Betrag ist gleich 1.000,00",
                new RechnungConditionDto { Property = "Betrag", Operator = ConditionOperator.Equal, Value = 1000m }.ToString());
            Assert.Equal("Buchungstext enthält \"Miete\"",
                new RechnungConditionDto { Property = "Buchungstext", Operator = ConditionOperator.Contains, Value = "Miete" }.ToString());
            Assert.Equal("Rechnungsdatum ist gleich 01.03.2024",
                new RechnungConditionDto { Property = "Rechnungsdatum", Operator = ConditionOperator.Equal, Value = new DateTime(2024, 3, 1) }.ToString());
            // Every operator, not only those above, must yield some text.
            Assert.All(Enum.GetValues<ConditionOperator>(),
                o => Assert.NotNull(new RechnungConditionDto { Property = "Notiz", Operator = o, Value = "x" }.ToString()));
        }
    }
}
