/*
 * Exercises the shared DTO base behaviour: validation driven by attributes, which also reads each
 * DTO's metadata class, and display text built from parts and German wording attributes. It also
 * covers attribute lookup across base types, equality and hashing by identity, sort orders, change
 * notification, and small value types for bases, logins and currencies. Expected messages and
 * numbers are formatted for German, so the constructor sets the culture before each test.
 * Validation is reached in two ways: GetValidationErrors returns the errors, while Validate fills
 * the ValidationErrors property that the test then reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.BusinessObjects.Rechnung;
using Telrovik.BusinessObjects.Staff;
using Xunit;

namespace Telrovik.BusinessObjects.Tests
{
    /// <summary>
    /// The DTO core that every DTO rests on.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so this constructor runs
        /// before each one. Without it, expectations such as "1.234,56 €" or "Schraube 2,5" would
        /// depend on the machine's culture.
        /// </summary>
        public CoreTests()
        {
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
        }

        [Fact]
        public void Validate_ReportsAttributeErrorsOfTheDtoAndItsMetadataClass()
        {
            // 101 characters is one over the 100-character limit in the message. The single
            // expected pair shows that no other rule fires for a tag that only has a name.
            var tag = new TagDto { Name = new string('x', 101) };
            Assert.Equal(new[] { ("Name", "Name ist zu lang (maximal 100 Zeichen).") },
                tag.GetValidationErrors().Select(e => (e.PropertyName, e.Message)));

            // Only number and name are set, so the responsible person is missing.
            var projekt = new ProjektDto { Nummer = "P-1", Name = "Relaunch" };
            var leiter = projekt.GetValidationErrors().Where(e => e.PropertyName == "Verantwortlicher").ToList();
            // the metadata class ProjektPreviewDto repeats [Required], so the requirement is reported by both
            Assert.Equal(2, leiter.Count);
            // Both reports carry the same singular message and a separate plural template with a
            // {0} placeholder, so the check compares them as a pair.
            Assert.All(leiter, e => Assert.Equal(("The Projektleiter field is required.", "{0} müssen angegeben werden."), (e.Message, e.PluralMessage)));
        }

        [Fact]
        public void Validate_FillsValidationErrorsOfADto()
        {
            // 17 characters against a limit of 16.
            var kostenstelle = new KostenstelleDto { Nummer = "12345678901234567", Name = "Vertrieb" };
            kostenstelle.Validate();
            Assert.Contains(kostenstelle.ValidationErrors, e => e.PropertyName == "Nummer" && e.Message == "Nummer ist zu lang (maximal 16 Zeichen).");

            // 1.5 is read as 150 %, outside the 0 to 100 % range. Rates are fractions, as 0.19
            // printing as "19 %" shows in the display test.
            var steuerschlüssel = new SteuerschlüsselDto { Name = "Vorsteuer", Steuersatz = 1.5m };
            Assert.Contains(steuerschlüssel.GetValidationErrors(), e => e.PropertyName == "Steuersatz" && e.Message == "Der Steuersatz muss zwischen 0% und 100% liegen.");
        }

        [Fact]
        public void Validate_IgnoredAttributeOfTheMetadataClassIsNotChecked()
        {
            // Both bookings get only a text. The planned article booking must not report the
            // missing Kostenart and Kostenstelle that the actual booking reports, because those
            // checks are ignored for it.
            var artikelbuchung = new ArtikelplanbuchungDto { Text = "Laptops" }.GetValidationErrors().Select(e => e.PropertyName).ToList();
            var istbuchung = new IstbuchungDto { Text = "Laptops" }.GetValidationErrors().Select(e => e.PropertyName).ToList();
            Assert.Contains("Kostenart", istbuchung);
            Assert.Contains("Kostenstelle", istbuchung);
            Assert.DoesNotContain("Kostenart", artikelbuchung);
            Assert.DoesNotContain("Kostenstelle", artikelbuchung);
        }

        [Fact]
        public void ToString_JoinsTheDisplayPartsOrNamesTheEmptyObject()
        {
            // Parts are joined with single spaces in their declared order: title, first name, last
            // name.
            Assert.Equal("Dr. Max Mustermann", new PersonListDto { Titel = "Dr.", Vorname = "Max", Nachname = "Mustermann" }.ToString());
            // With no parts set, a bracketed placeholder naming the entity stands in for an empty
            // string.
            Assert.Equal("(unbenannte Person)", new PersonListDto().ToString());
            // The anonymised flag wins over any name that is still set.
            Assert.Equal("(anonym)", new PersonListDto { Vorname = "Max", Anonymised = true }.ToString());
            Assert.Equal("4711 Vertrieb", new KostenstelleListDto { Nummer = "4711", Name = "Vertrieb" }.ToString());
            // The amount uses German grouping and decimal separators, with the euro sign, in
            // brackets behind the text.
            Assert.Equal("Miete (1.234,56 €)", new IstbuchungDto { Text = "Miete", Betrag = 1234.56m }.ToString());
            // The fraction 0.19 is printed as the whole percentage 19.
            Assert.Equal("19 % Vorsteuer", new SteuerschlüsselDto { Steuersatz = 0.19m, Name = "Vorsteuer" }.ToString());
            // GetDisplayName gives a lower-case wording for the empty selection, while ToString
            // gives the bracketed form checked in MasterDataTests.
            Assert.Equal("ohne Projekt", ProjektListBaseDto.Empty.GetDisplayName());
            // Parts that are not strings are converted too: an int prints as its digits, and a
            // decimal uses the German comma, so 2.5 becomes "2,5".
            Assert.Equal("7", new NummerDto { Nummer = 7 }.ToString());
            Assert.Equal("Schraube 2,5", new PositionDto { Name = "Schraube", Menge = 2.5m }.ToString());
        }

        /// <summary>
        /// Minimal DTOs declared here show that DisplayPart works on any type derived from
        /// MinimalDto; the number gives the position of the part, as Name before Menge shows.
        /// </summary>
        private class NummerDto : MinimalDto
        {
            [DisplayPart(0)] public int Nummer { get; set; }
        }

        private class PositionDto : MinimalDto
        {
            [DisplayPart(0)] public string Name { get; set; }
            [DisplayPart(1)] public decimal Menge { get; set; }
        }

        [Fact]
        public void EntityDisplay_BuildsGermanWording()
        {
            // Count texts switch on the number: zero gives "keine" with the plural, one gives
            // "eine" with the singular, and larger counts give the digits with the plural.
            var rechnung = typeof(RechnungPreviewDto).GetAttribute<EntityDisplayAttribute>();
            Assert.Equal("neue Rechnung", rechnung.NewEntityText);
            Assert.Equal("keine Rechnungen", rechnung.GetCount(0));
            Assert.Equal("eine Rechnung", rechnung.GetCount(1));
            Assert.Equal("3 Rechnungen", rechnung.GetCount(3));
            Assert.Equal("die Rechnung", rechnung.NameWithArticle);

            // A masculine noun, so the adjective takes the "-er" ending and the plural keeps its
            // umlaut.
            var auftrag = typeof(Controlling.IBL.AuftragPreviewDto).GetAttribute<EntityDisplayAttribute>();
            Assert.Equal("neuer Auftrag", auftrag.NewEntityText);
            Assert.Equal("keine Aufträge", auftrag.GetCount(0));

            // TermAttribute is given the PropertyInfo to build the accusative form with its
            // article, here with the "-en" ending.
            var verantwortlicher = typeof(RechnungPreviewDto).GetProperty(nameof(RechnungPreviewDto.Verantwortlicher));
            var term = verantwortlicher.GetAttribute<TermAttribute>();
            Assert.Equal("den Verantwortlichen", term.GetAccusative(verantwortlicher));
        }

        [Fact]
        public void GetAttribute_FindsAttributesOnBaseTypesAndMetadataClasses()
        {
            // The values come back from the full DTO type, found through its base types or its
            // metadata class.
            var kostenstelle = typeof(KostenstelleDto).GetAttribute<EntityDisplayAttribute>();
            Assert.Equal(("Kostenstelle", "Kostenstellen", Gender.Female, "KSt"),
                (kostenstelle.Name, kostenstelle.PluralName, kostenstelle.Gender, kostenstelle.Abbreviation));

            // ReadOnly is found for the property, and IsReadOnly must be true.
            Assert.True(typeof(ClusterDto).GetProperty("Projektbeginn").GetAttribute<ReadOnlyAttribute>().IsReadOnly);

            // GetAttributes returns every DisplayGroupAttribute it finds for the type, repeats
            // included. Distinct and the sort by Order reduce them to the five groups in display
            // order.
            var groups = typeof(RechnungDto).GetAttributes<DisplayGroupAttribute>().Distinct().OrderBy(g => g.Order).Select(g => g.GroupName);
            Assert.Equal(new[] { "Stammdaten", "Notiz", "Verlauf", "Zahlungsbedingungen", "Aufteilungen" }, groups);
            // GetAttribute expects at most one match and throws AmbiguousMatchException when
            // several are found, as with the five groups here.
            Assert.Throws<AmbiguousMatchException>(() => typeof(RechnungDto).GetAttribute<DisplayGroupAttribute>());
        }

        [Fact]
        public void Equals_ComparesTypeAndIdAndUnsavedObjectsByReference()
        {
            // A list DTO and a full DTO of the same entity with the same Id are equal, while
            // different entities with the same Id are not.
            Assert.True(new KostenstelleListDto { Id = 5 }.Equals(new KostenstelleDto { Id = 5 }));
            Assert.False(new KostenstelleListDto { Id = 5 }.Equals(new KostenträgerListDto { Id = 5 }));
            // An unsaved object has no Id, so it equals only itself.
            var neu = new SkontogrenzeDto();
            Assert.False(neu.Equals(new SkontogrenzeDto()));
            Assert.True(neu.Equals(neu));
            Assert.True(new SkontogrenzeDto { Id = 2 }.Equals(new SkontogrenzeDto { Id = 2 }));
            Assert.False(new SkontogrenzeDto { Id = 2 }.Equals(new TagDto { Id = 2 }));
            // The set keeps one element, so GetHashCode agrees with Equals across the list DTO and
            // the full DTO.
            Assert.Single(new HashSet<MinimalDto> { new KostenstelleListDto { Id = 5 }, new KostenstelleDto { Id = 5 } });
        }

        [Fact]
        public void CompareTo_SortsPersonsAndLeistungsgruppenByTheirOwnRules()
        {
            // Persons sort by last name, then first name: Meier comes before both Müllers, and
            // Anna before Ben.
            var persons = new List<PersonListDto>
            {
                new PersonListDto { Nachname = "Müller", Vorname = "Anna" },
                new PersonListDto { Nachname = "Meier", Vorname = "Zoe" },
                new PersonListDto { Nachname = "Müller", Vorname = "Ben" },
            };
            persons.Sort();
            Assert.Equal(new[] { "Zoe", "Anna", "Ben" }, persons.Select(p => p.Vorname));

            // Leistungsgruppen sort by main group name first and by Order within it. Bau (5)
            // therefore precedes Beratung (1) and Beratung (2), so Order alone does not decide.
            var gruppen = new List<LeistungsgruppeListDto>
            {
                new LeistungsgruppeListDto { NameHauptgruppe = "Beratung", Order = 2 },
                new LeistungsgruppeListDto { NameHauptgruppe = "Bau", Order = 5 },
                new LeistungsgruppeListDto { NameHauptgruppe = "Beratung", Order = 1 },
            };
            gruppen.Sort();
            Assert.Equal(new[] { 5, 1, 2 }, gruppen.Select(g => g.Order));
        }

        [Fact]
        public void CompareTo_FallsBackOnTheTextOfOtherDtos()
        {
            // TagDto has no rule of its own, so sorting falls back on the text: "Abgabe" before
            // "Zoll".
            var tags = new List<TagDto> { new TagDto { Name = "Zoll" }, new TagDto { Name = "Abgabe" } };
            tags.Sort();
            Assert.Equal(new[] { "Abgabe", "Zoll" }, tags.Select(t => t.Name));
        }

        [Fact]
        public void Setters_RaisePropertyChangedOnlyOnChange()
        {
            var rechnung = new RechnungDto();
            var changed = new List<string>();
            rechnung.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            rechnung.IBAN = "DE02";
            rechnung.IBAN = "DE02";
            rechnung.Id = 4;
            // The second identical assignment raises nothing, so each property appears once.
            Assert.Equal(new[] { "IBAN", "Id" }, changed);

            var verteilungsart = new Controlling.IBL.VerteilungsartDto();
            changed.Clear();
            verteilungsart.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            // Setting DeletedAt also raises a notification for the derived IsDeleted, and
            // repeating the same date raises nothing.
            verteilungsart.DeletedAt = new DateTime(2024, 1, 1);
            verteilungsart.DeletedAt = new DateTime(2024, 1, 1);
            Assert.Equal(new[] { "DeletedAt", "IsDeleted" }, changed);

            // a share changes only when its value does: 2/6 is 1/3
            var kapazität = new Controlling.Kapazitäten.KostenstellenkapazitätDto { Anteil = new Telrovik.Shared.Fraction(1, 3) };
            changed.Clear();
            kapazität.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            kapazität.Anteil = new Telrovik.Shared.Fraction(2, 6);
            Assert.Empty(changed);
            kapazität.Anteil = new Telrovik.Shared.Fraction(1, 2);
            Assert.Equal(new[] { "Anteil" }, changed);
            // Zero over one must not equal the default value of the struct.
            Assert.NotEqual(default, new Telrovik.Shared.Fraction(0, 1));
        }

        [Fact]
        public void Basis_ComparesAndSorts()
        {
            // A basis is equal by type and year, but a quarter basis with the same type and year
            // is not equal to the yearly one.
            Assert.True(new BasisDto(BasisDto.BasisType.Plan, 2024) == new BasisDto(BasisDto.BasisType.Plan, 2024));
            Assert.False(new BasisDto(BasisDto.BasisType.Plan, 2024) == new QuartalBasisDto(BasisDto.BasisType.Plan, 2024, 1));
            var sorted = new List<BasisDto>
            {
                new BasisDto(BasisDto.BasisType.Forecast, 2024),
                new BasisDto(BasisDto.BasisType.Ist, 2023),
                new BasisDto(BasisDto.BasisType.Plan, 2024),
            };
            // Sorting goes by year first, so Ist 2023 leads; within 2024, Plan precedes Forecast.
            sorted.Sort();
            Assert.Equal(new[] { "Ist 2023", "Plan 2024", "Forecast 2024" }, sorted.Select(b => b.ToString()));
            // The quarter is appended as "Q" followed by its number.
            Assert.Equal("Forecast 2024 Q3", new QuartalBasisDto(BasisDto.BasisType.Forecast, 2024, 3).ToString());
        }

        [Theory]
        [InlineData("jdoe@corp.local", true, "corp.local", "jdoe")]
        [InlineData("CORP\\jdoe", true, "CORP", "jdoe")]
        [InlineData("jdoe", true, "(unbekannt)", "jdoe")]
        [InlineData("jdoe@corp.local", false, null, "jdoe@corp.local")]
        [InlineData(null, true, null, null)]
        public void Login_SplitsDomainAndUserName(string username, bool isDomainUser, string domain, string domainUsername)
        {
            var login = new LoginInformationDto { Username = username, IsDomainUser = isDomainUser };
            Assert.Equal((domain, domainUsername), (login.Domain, login.DomainUsername));
            // Two logins built from the same data hash equally, including the null row.
            Assert.Equal(login.GetHashCode(), new LoginInformationDto { Username = username, IsDomainUser = isDomainUser }.GetHashCode());
        }

        [Fact]
        public void CurrencyInfo_FindsKnownAndMakesUnknownCurrencies()
        {
            // EUR is shown by its symbol, CHF by its code.
            Assert.Equal("€", CurrencyInfo.GetCurrency("EUR").ToString());
            Assert.Equal("CHF", CurrencyInfo.GetCurrency("CHF").ToString());
            // An unknown code yields a new CurrencyInfo with the code in both places, equal by
            // value to one built directly.
            Assert.Equal(new CurrencyInfo("XYZ", "XYZ"), CurrencyInfo.GetCurrency("XYZ"));
            Assert.Null(CurrencyInfo.GetCurrency(null));
        }
    }
}
