/*
 * Checks placeholder entries of selection lists, text matching, import rules with their
 * conditions, actions and placeholders, and imported bookings. It also covers the cross-field
 * validation rules of master data, staff, controlling objects, allocations, tasks and report
 * parameters. Two helpers reach validation differently: Messages runs a DTO's Validate and reads
 * the messages it stored, while Errors calls IValidatableObject.Validate directly and flattens
 * each result into pairs of member name and message. Most tests build one object that breaks a
 * single rule and look for its message, so other messages are tolerated unless the test compares
 * the whole list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Telrovik.BusinessObjects.Attachments;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen;
using Telrovik.BusinessObjects.Controlling.IBL;
using Telrovik.BusinessObjects.Controlling.Kapazitäten;
using Telrovik.BusinessObjects.Controlling.Umlagen;
using Telrovik.BusinessObjects.Permissions;
using Telrovik.BusinessObjects.Rechnungswesen.IBL;
using Telrovik.BusinessObjects.Reporting;
using Telrovik.BusinessObjects.Staff;
using Telrovik.Shared;
using Xunit;

namespace Telrovik.BusinessObjects.Tests
{
    /// <summary>
    /// Selection lists, import rules, master data, staff and controlling.
    /// </summary>
    public class MasterDataTests
    {
        /// <summary>
        /// Validate must run first because ValidationErrors holds the result of the last call.
        /// Calling it again after changing the object refreshes the list, which the Kostenart and
        /// Importbuchung tests rely on.
        /// </summary>
        private static IEnumerable<string> Messages(Dto dto)
        {
            dto.Validate();
            return dto.ValidationErrors.Select(e => e.Message);
        }

        /// <summary>
        /// Yields one pair per member name: a result naming two members appears twice, and a result
        /// naming none disappears. Only the object's own Validate runs here; attribute checks such
        /// as Required are not applied.
        /// </summary>
        private static IEnumerable<(string, string)> Errors(IValidatableObject obj) =>
            obj.Validate(new ValidationContext(obj)).SelectMany(r => r.MemberNames.Select(m => (m, r.ErrorMessage)));

        [Fact]
        public void SelectionLists_OfferAnyNonEmptyAndEmptyEntries()
        {
            // Each list offers placeholder entries for any value, any non-empty value and no
            // value, shown in brackets.
            Assert.Equal("(Alle Projekte)", ProjektListBaseDto.Any.ToString());
            Assert.Equal("(Mit Projekt)", ProjektListBaseDto.NonEmpty.ToString());
            Assert.Equal("(Ohne Projekt)", ProjektListBaseDto.Empty.ToString());
            // GetDisplayName gives the lower-case wording without brackets.
            Assert.Equal("mit Kostenträger", KostenträgerListBaseDto.NonEmpty.GetDisplayName());
            Assert.Equal("(Alle Kostenstellen)", KostenstelleListBaseDto.Any.ToString());
            Assert.Equal("(Alle Kostenarten)", KostenartListBaseDto.Any.ToString());
            Assert.Equal("(Alle Leistungstypen)", LeistungstypDto.Any.ToString());
            Assert.Equal("(Kostenträger ohne Leistungsgruppe)", LeistungsgruppeListDto.Empty.ToString());
            // OwnAufträge is an extra placeholder entry of the order type list.
            Assert.Equal("Eigene Aufträge", AuftragsartListDto.OwnAufträge.ToString());

            var projekt = new ProjektListDto { Id = 3, Nummer = "P-100", Name = "Relaunch" };
            // A real entry never equals a placeholder in either direction, and a placeholder
            // equals itself.
            Assert.False(projekt.Equals(ProjektListBaseDto.Any));
            Assert.False(ProjektListBaseDto.Any.Equals(projekt));
            Assert.True(ProjektListBaseDto.Any.Equals(ProjektListBaseDto.Any));
            Assert.Equal("P-100 Relaunch", projekt.GetDisplayName());
        }

        /// <summary>
        /// The number "4711" matches the prefix "47" but not "11" from its middle, while "nord"
        /// matches a word of the name regardless of case.
        /// </summary>
        [Theory]
        [InlineData("47", true)]
        [InlineData("nord", true)]
        [InlineData("11", false)]
        public void Matches_FindsTheStartOfTheNumberOrAnyPartOfTheName(string input, bool found)
        {
            Assert.Equal(found, new KostenstelleListDto { Nummer = "4711", Name = "Vertrieb Nord" }.Matches(input));
        }

        [Fact]
        public void ImportRule_ChecksConditionsActionsAndPlaceholders()
        {
            // Placeholders are written in angle brackets, optionally followed by a comma and a
            // start..end range. Without a range both ends are null, and a negative end such as -1
            // still counts as valid.
            var placeholders = ImportRuleActionPlaceholder.Parse("Miete <Kostenstelle> / <Text, 2..-1>").ToList();
            Assert.Equal(new (string, int?, int?, bool)[] { ("Kostenstelle", null, null, true), ("Text", 2, -1, true) },
                placeholders.Select(p => (p.Name, p.Start, p.End, p.IsValid)));
            // ToString rebuilds the placeholder with a space after the comma.
            Assert.Equal("<Text, 2..-1>", placeholders[1].ToString());

            // Name, condition and action are all present, so only the two bad placeholders in the
            // action value fail: Foo is not a known name, and the range 5..3 starts after it ends.
            var rule = new ImportRule
            {
                Name = "Miete",
                Conditions = new[] { new ImportRuleCondition { PropertyName = "Text", Value = "Miete" } },
                Actions = new[] { new ImportRuleAction { ActionType = ImportActionType.SetProperty, PropertyName = "Text", Value = "<Foo> <Text,5..3>" } },
            };
            // Both messages are attached to the Value member even though the rule reports them.
            Assert.Equal(new[]
            {
                ("Value", "Der Platzhaltername Foo ist ungültig."),
                ("Value", "Im Platzhalter Text ist die Startposition 5 größer als die Endeposition 3."),
            }, Errors(rule));

            // TryValidateObject with validateAllProperties set to true also runs the attribute
            // checks that the Errors helper skips, which is where the missing Name appears.
            var results = new List<ValidationResult>();
            var unbenannt = new ImportRule();
            Assert.False(Validator.TryValidateObject(unbenannt, new ValidationContext(unbenannt), results, true));
            Assert.Contains(results, r => r.MemberNames.Contains("Name"));
        }

        [Fact]
        public void ImportRule_WithoutConditionsOrActionsIsIncomplete()
        {
            // A named rule with no conditions and no actions reports each as missing, in this
            // order.
            Assert.Equal(new[]
            {
                ("Conditions", "Die Importregel enthält keine Bedingung."),
                ("Actions", "Die Importregel enthält keine Aktion."),
            }, Errors(new ImportRule { Name = "Leer" }));
        }

        [Fact]
        public void ImportRuleItems_NeedAnExistingPropertyAndAConvertibleValue()
        {
            // An unknown property name fails on PropertyName alone.
            var condition = new ImportRuleCondition { PropertyName = "Gibtsnicht", Value = "x" };
            Assert.Equal(new[] { ("PropertyName", "Die Eigenschaft Gibtsnicht konnte nicht gefunden werden") }, Errors(condition));

            // Text that does not convert to the amount fails on Value.
            var betrag = new ImportRuleCondition { PropertyName = "Betrag", Value = "zehn" };
            Assert.Equal("Value", Errors(betrag).Single().Item1);
            // 10.5 converts. Null is rejected for Betrag but accepted for Periode, so whether null
            // passes depends on the target property.
            Assert.Empty(Errors(new ImportRuleCondition { PropertyName = "Betrag", Value = "10.5" }));
            Assert.NotEmpty(Errors(new ImportRuleCondition { PropertyName = "Betrag", Value = null }));
            Assert.Empty(Errors(new ImportRuleCondition { PropertyName = "Periode", Value = null }));

            // An action that sets Kostenstelle rejects a bare int as its value.
            var action = new ImportRuleAction { ActionType = ImportActionType.SetProperty, PropertyName = "Kostenstelle", Value = 4711 };
            Assert.Equal("Value", Errors(action).Single().Item1);
        }

        [Fact]
        public void ImportRuleAction_ChecksThePlaceholdersOfTheCurrentValue()
        {
            // Placeholders are read from the value at validation time. After "<Foo>" is replaced
            // with "<Text>", the errors disappear and Placeholders lists the new one.
            var action = new ImportRuleAction { ActionType = ImportActionType.SetProperty, PropertyName = "Text", Value = "<Foo>" };
            Assert.NotEmpty(Errors(action));
            action.Value = "<Text>";
            Assert.Empty(Errors(action));
            Assert.Equal("Text", action.Placeholders.Single().Name);
        }

        [Fact]
        public void ImportRule_RaisesPropertyChangedOnlyOnChange()
        {
            // The first Name is set before subscribing, so only the change to "Gas" is recorded,
            // and the repeat is ignored.
            var rule = new ImportRule { Name = "Strom" };
            var changed = new List<string>();
            rule.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            rule.Name = "Gas";
            rule.Name = "Gas";
            Assert.Equal(new[] { "Name" }, changed);
        }

        [Fact]
        public void Importbuchung_ReportsMissingObjectsAndTheExistingBuchung()
        {
            // The booking has an unresolved Kostenart number, a resolved Kostenstelle and Exists
            // set, so three problems are expected.
            var buchung = new IstImportbuchungDto
            {
                ImportKArtNr = "4711",
                Kostenstelle = new KostenstelleListDto { Id = 1, Nummer = "100", Name = "Verwaltung" },
                Periode = new DateTime(2024, 3, 1),
                Text = "Miete",
                Exists = true,
            };
            buchung.Validate();
            // The unresolved import number yields its own message, and the required Kostenart is
            // reported as well.
            Assert.Contains(("Kostenart", "Die angegebene Kostenart wurde nicht gefunden"), buchung.ValidationErrors.Select(e => (e.PropertyName, e.Message)));
            Assert.Contains(buchung.ValidationErrors, e => e.PropertyName == "Kostenart" && e.Message.Contains("Kostenart field is required"));
            Assert.Contains(("Id", "Diese Buchung ist bereits vorhanden"), buchung.ValidationErrors.Select(e => (e.PropertyName, e.Message)));
            // After validation, Annotation carries the message about the existing booking.
            Assert.Equal("Diese Buchung ist bereits vorhanden", buchung.Annotation);

            // With IgnoreExists the duplicate is accepted. Annotation changes only when Validate
            // runs again, and then becomes an empty string rather than null.
            buchung.IgnoreExists = true;
            buchung.Validate();
            Assert.Equal(string.Empty, buchung.Annotation);
        }

        [Fact]
        public void Importbuchung_ChecksTheKostenträgerrelevanzOfTheKostenart()
        {
            var kostenstelle = new KostenstelleListDto { Id = 1 };
            // Relevance Erforderlich needs a Kostenträger, which is missing here.
            var erforderlich = new IstImportbuchungDto { Kostenstelle = kostenstelle, Kostenart = new ControllingKostenartListDto { Id = 2, Kostenträgerrelevanz = Kostenträgerrelevanz.Erforderlich } };
            Assert.Contains("Die angegebene Kostenart erfordert einen Kostenträger", Messages(erforderlich));

            // Relevance Keine forbids a Kostenträger, which is set here.
            var keine = new IstImportbuchungDto { Kostenstelle = kostenstelle, Kostenträger = new KostenträgerListDto { Id = 3 }, Kostenart = new ControllingKostenartListDto { Id = 2, Kostenträgerrelevanz = Kostenträgerrelevanz.Keine } };
            Assert.Contains("Die angegebene Kostenart hat keine Kostenträgerrelevanz, daher darf kein Kostenträger angegeben werden", Messages(keine));

            // An import Kostenstelle number without a resolved Kostenstelle is reported as not
            // found.
            var ohneKostenstelle = new IstImportbuchungDto { ImportKStNr = "999", Kostenart = new ControllingKostenartListDto { Id = 2 } };
            Assert.Contains("Die angegebene Kostenstelle wurde nicht gefunden", Messages(ohneKostenstelle));
        }

        [Fact]
        public void Kostenart_AlternativeBilanzpositionNeedsTheOtherGroupAndSide()
        {
            // Both positions are in Aktiva on different sides, so only the group rule fails and
            // the side rule message must be absent.
            var kostenart = new KostenartDto
            {
                Bilanzposition = new BilanzpositionListDto { Gruppe = BilanzpositionListBaseDto.Bilanzgruppe.Aktiva, Seite = Kontenseite.Soll },
                AlternativeBilanzposition = new BilanzpositionListDto { Gruppe = BilanzpositionListBaseDto.Bilanzgruppe.Aktiva, Seite = Kontenseite.Haben },
            };
            Assert.Contains("Die alternative Bilanzposition muss die Gruppe Passiva haben, weil die Bilanzposition die Gruppe Aktiva hat.", Messages(kostenart));
            Assert.DoesNotContain(Messages(kostenart), m => m.StartsWith("Bilanzposition und alternative"));

            // After the nested object is changed and validated again, both sides are Soll, which
            // now breaks the side rule.
            kostenart.AlternativeBilanzposition.Seite = Kontenseite.Soll;
            Assert.Contains("Bilanzposition und alternative Bilanzposition müssen auf verschiedenen Seiten (Soll/Haben) sein.", Messages(kostenart));
        }

        [Fact]
        public void Projekt_NeedsItsPeriodInTheRightOrder()
        {
            // The begin lies months after the end.
            var projekt = new ProjektDto { Projektbeginn = new DateTime(2024, 6, 1), Projektende = new DateTime(2024, 1, 1) };
            Assert.Contains("Der Projektbeginn muss vor dem Projektende liegen.", Messages(projekt));

            // A long-term project must have no begin, and a normal project must have an end; the
            // last case sets only a begin.
            var dauerprojekt = new ProjektDto { Langzeitprojekt = true, Projektbeginn = new DateTime(2024, 6, 1) };
            Assert.Contains("Für ein Dauerprojekt darf kein Projektbeginn angegeben werden.", Messages(dauerprojekt));
            Assert.Contains("Wenn es sich nicht um ein Dauerprojekt handelt, muss ein Projektende angegeben werden.", Messages(new ProjektDto { Projektbeginn = DateTime.Today }));
        }

        [Fact]
        public void Kostenträger_AndFinanzpositionszuordnung_Rules()
        {
            // Two groups with different Ids share the main group Beratung, which breaks the rule
            // of one group per main group.
            var kostenträger = new KostenträgerDto
            {
                Leistungsgruppen = new[]
                {
                    new LeistungsgruppeListDto { Id = 1, NameHauptgruppe = "Beratung" },
                    new LeistungsgruppeListDto { Id = 2, NameHauptgruppe = "Beratung" },
                },
            };
            Assert.Contains("Pro übergeordneter Gruppe darf nur eine Leistungsgruppe hinzugefügt werden.", Messages(kostenträger));

            // With only a Kostenart set, the single error is the missing Inhalt.
            Assert.Equal(new[] { ("Inhalt", "Der Inhalt muss ausgewählt werden.") },
                new FinanzpositionszuordnungKostenartDto { Kostenart = new KostenartListDto { Id = 1 } }.GetValidationErrors().Select(e => (e.PropertyName, e.Message)));
        }

        [Fact]
        public void Staff_GroupAndPersonRules()
        {
            // The child carries the group's own Id 7, so the group would contain itself.
            var gruppe = new GroupDto { Id = 7, Children = new[] { new GroupListDto { Id = 7 } } };
            Assert.Contains("Die Gruppe wurde als eigene Untergruppe hinzugefügt.", Messages(gruppe));

            // The plan basis has an exit, and a part-time block of the same basis starts the day
            // after it. The login list also repeats a user name.
            var person = new PersonDto
            {
                Austritt = new Dictionary<BasisDto.BasisType, DateTime> { [BasisDto.BasisType.Plan] = new DateTime(2024, 6, 30) },
                Teilzeitblöcke = new[] { new TeilzeitblockWithKategorieDto { BasisType = BasisDto.BasisType.Plan, Beginn = new DateTime(2024, 7, 1) } },
                LoginInformations = new[] { new LoginInformationDto { Username = "jdoe" }, new LoginInformationDto { Username = "jdoe" } },
            };
            var messages = Messages(person).ToList();
            Assert.Contains("Zeitabschnitte können nicht nach dem Austritt beginnen.", messages);
            Assert.Contains("Der Benutzername \"jdoe\" wurde mehrfach angegeben.", messages);
            // The same exit without any blocks passes the rule.
            Assert.DoesNotContain("Zeitabschnitte können nicht nach dem Austritt beginnen.", Messages(new PersonDto { Austritt = person.Austritt }));

            // Two grants on the same object with the same rights, one direct and one inherited
            // from a group. The set keeps one, so PermissionedBy plays no part in equality.
            var direkt = new GroupPermissionDto { PermissionedObject = new KostenstelleListDto { Id = 5 }, ExtendedPermissions = ExtendedPermission.Vollzugriff };
            var geerbt = new GroupPermissionDto { PermissionedObject = new KostenstelleListDto { Id = 5 }, ExtendedPermissions = ExtendedPermission.Vollzugriff, PermissionedBy = "Vertrieb" };
            Assert.Single(new HashSet<StaffPermissionDto> { direkt, geerbt });
        }

        [Fact]
        public void Controlling_BuchungUmverteilungAuftragAndKapazitätRules()
        {
            // A deleted Kostenstelle is rejected even though it has an Id.
            var buchung = new ArtikelplanbuchungDto { Kostenstelle = new KostenstelleListDto { Id = 1, IsDeleted = true } };
            Assert.Contains("Die angegebene Kostenstelle ist gelöscht.", Messages(buchung));

            // The charges add up to 300 + 100 = 400, which does not match the relief amount of
            // 500, given here as -500.
            var umverteilung = new UmverteilungDto
            {
                Betrag = -500m,
                Belastungen = new[] { new Belastungsbuchung { Betrag = 300m }, new Belastungsbuchung { Betrag = 100m } },
            };
            Assert.Contains("Die Summe der Belastungen muss dem Entlastungsbetrag entsprechen.", Messages(umverteilung));
            // An empty redistribution must name at least one charge.
            Assert.Contains("Es muss mindestens eine Belastungsbuchung angegeben werden.", Messages(new UmverteilungDto()));

            // The wished date lies nine days before the order's creation date.
            var auftrag = new AuftragDto { CreatedAt = new DateTime(2024, 5, 10), Wunschtermin = new DateTime(2024, 5, 1) };
            Assert.Contains("Das Wunschdatum kann nicht vor dem Auftragsdatum liegen.", Messages(auftrag));

            // The message names the project by its display parts, number and name.
            var verteilung = new KapazitätsverteilungDto { Projekt = new ProjektListDto { Id = 1, Nummer = "P-100", Name = "Relaunch", Abgeschlossen = true } };
            Assert.Contains("Das zugeordnete Projekt P-100 Relaunch ist abgeschlossen.", Messages(verteilung));
        }

        [Fact]
        public void Umlage_QuelleMustBeOfTheDeclaredType()
        {
            // The source type must match the allocation type, so a Kostenträger for a KSt-to-KSt
            // allocation is rejected, as is a Kostenstelle for a Projekt-to-KSt one.
            var kstKst = new KStKStUmlageDto { Quelle = new KostenträgerListDto { Id = 1 } };
            Assert.Contains("Die angegebene Quelle ist keine Kostenstelle.", Messages(kstKst));

            var projektKst = new ProjektKStUmlageDto { Quelle = new KostenstelleListDto { Id = 1 } };
            Assert.Contains("Die angegebene Quelle ist kein Projekt.", Messages(projektKst));

            // A source of the right type that is deleted yields exactly one Quelle message,
            // quoting its display name; no type message is added.
            var gelöscht = new KStKStUmlageDto { Quelle = new KostenstelleListDto { Id = 1, Nummer = "4711", Name = "Vertrieb", IsDeleted = true } };
            Assert.Equal(new[] { "Die angegebene Quelle \"4711 Vertrieb\" ist gelöscht." }, Messages(gelöscht).Where(m => m.Contains("Quelle")));
        }

        [Fact]
        public void Umlage_RestrictionRulesAndCheckResult()
        {
            // A Projekt-to-Projekt allocation without any project to consider is rejected.
            Assert.Contains("Es muss mindestens ein Projekt angegeben werden, welches berücksichtigt werden soll.", Messages(new ProjektProjektUmlageDto()));

            // A distribution key together with an explicit Kostenträger list is rejected; with a
            // key, the restriction must come from the key.
            var kTrKTr = new KTrKTrUmlageDto
            {
                Verteilungsschlüssel = new VerteilungsschlüsselListDto { Id = 1 },
                Kostenträger = new[] { new KostenträgerListDto { Id = 2 } },
            };
            Assert.Contains("Wenn ein Verteilungsschlüssel angegeben wird, muss die Einschränkung auf Kostenträger über den Verteilungsschlüssel erfolgen.", Messages(kTrKTr));

            // IsEmpty is true while all three error arrays are empty, and adding one allocation
            // error turns it false.
            var leer = new UmlageCheckResult
            {
                UmlageErrors = new UmlagePreviewDto[0],
                VerteilungsschlüsselErrors = new VerteilungsschlüsselError[0],
                KapazitätsverteilungErrors = new KapazitätsverteilungError[0],
            };
            Assert.True(leer.IsEmpty);
            leer.UmlageErrors = new UmlagePreviewDto[] { new KStKStUmlageDto() };
            Assert.False(leer.IsEmpty);
        }

        [Fact]
        public void Task_FollowsItsStatusHistory()
        {
            var anna = new PersonListDto { Id = 1, Vorname = "Anna" };
            var ben = new PersonListDto { Id = 2, Vorname = "Ben" };
            // The status list is out of order, with the later entry first.
            var task = new TaskDto
            {
                StatusList = new[]
                {
                    new TaskStatusListItemDto { Person = ben, ChangedAt = new DateTime(2024, 3, 5), Status = TaskStatus.Erledigt },
                    new TaskStatusListItemDto { Person = anna, ChangedAt = new DateTime(2024, 3, 1) },
                },
            };
            // LatestStatus picks the entry with the newest ChangedAt rather than the first in the
            // list, and CreatedById comes from the oldest entry's person, Id 1.
            Assert.Equal(ben, task.LatestStatus.Person);
            Assert.Equal(1, task.CreatedById);
            // With no status entries, there is no creator.
            Assert.Null(new TaskDto { StatusList = new TaskStatusListItemDto[0] }.CreatedById);
        }

        [Fact]
        public void ReportParameters_SetDefaultObjectAndBoolDescriptions()
        {
            // Each value of a bool parameter carries a description, and the parameter reads its
            // true and false texts from them.
            var parameter = new ReportBoolParameterDto
            {
                Values = new List<ReportParameterValueDto>
                {
                    new ReportParameterBoolValueDto { Value = true, Description = "Ja, mit Details" },
                    new ReportParameterBoolValueDto { Value = false, Description = "Nein" },
                },
                DefaultValue = true,
            };
            Assert.Equal(("Ja, mit Details", "Nein"), (parameter.TrueDescription, parameter.FalseDescription));

            // Object and Value stay in step: setting Object to true sets Value, and after
            // SetDefault the test expects false in both.
            parameter.Object = true;
            Assert.True(parameter.Value);
            parameter.SetDefault();
            Assert.False(parameter.Value);
            Assert.Equal(false, parameter.Object);
        }
    }
}
