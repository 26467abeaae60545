/*
 * Holds one amount with its booking text and cost assignment (Kostenart, Kostenstelle,
 * Kostenträger, Projekt), its tax key and status flags, plus an abstract base for history entries
 * and a descriptor for checks. Each setter of AufteilungDto and HistoryItem stores the value and
 * calls OnPropertyChanged only when it differs from the stored one. Validate takes the invoice
 * from the validation context and checks Kostenart, Kostenträger and Steuerschlüssel against the
 * invoice's net or gross mode; most tax errors end the check at once. PrüfungInfo defines value
 * equality over its fields, so instances can be matched by content.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Staff;

namespace Telrovik.BusinessObjects.Rechnung
{
	/// <summary>
	/// Validate enforces the tax and Kostenträger rules. Clone makes a shallow copy for editing.
	/// </summary>
	[Serializable, EntityDisplay("Aufteilung", "Aufteilungen", Gender.Female)]
	public class AufteilungDto : MinimalDto, IHasTags, IHasErgebnisse, IHasHistoryItems, IValidatableObject, ICloneable
	{
		private string buchungstext;
		private decimal betrag;
		private string notiz;
		private KostenartListDto kostenart;
		private KostenstelleListDto kostenstelle;
		private KostenträgerListDto kostenträger;
		private ProjektWithPeriodListDto projekt;
		private SteuerschlüsselDto steuerschlüssel;
		private PersonListDto verantwortlicher;
		private ICollection<string> tags;
		private IEnumerable<PrüfungsergebnisDto> prüfungsergebnisse;
		private IEnumerable<HistoryItem> historyItems;
		private bool canAudit;
		private bool isReadOnly;
		private bool isDeleted;

		[Display, Term(Gender.Male)]
		public string Buchungstext
		{
			get
			{
				return buchungstext;
			}
			set
			{
				// The comparison is ordinal, so "Miete" replaced by "miete" counts as a change and
				// notifies. An equal string returns early, so listeners never see a change that
				// did nothing.
				if (string.Equals(buchungstext, value, StringComparison.Ordinal))
				{
					return;
				}

				buchungstext = value;
				OnPropertyChanged(nameof(Buchungstext));
			}
		}

		[Display, Term(Gender.Male, PluralAccusative = "Beträge"), RequiredForWorkflow(AllowDefaultValue = false)]
		public decimal Betrag
		{
			get
			{
				return betrag;
			}
			set
			{
				// Equals boxes both decimals and uses decimal equality, so replacing 1.0m by 1.00m
				// counts as unchanged and raises nothing, even though the scale differs.
				if (Equals(betrag, value))
				{
					return;
				}

				betrag = value;
				OnPropertyChanged(nameof(Betrag));
			}
		}

		[Display, Term(Gender.Female)]
		public string Notiz
		{
			get
			{
				return notiz;
			}
			set
			{
				if (string.Equals(notiz, value, StringComparison.Ordinal))
				{
					return;
				}

				notiz = value;
				OnPropertyChanged(nameof(Notiz));
			}
		}

		[Display, RequiredForWorkflow]
		public KostenartListDto Kostenart
		{
			get
			{
				return kostenart;
			}
			set
			{
				if (Equals(kostenart, value))
				{
					return;
				}

				kostenart = value;
				OnPropertyChanged(nameof(Kostenart));
			}
		}

		[Display, RequiredForWorkflow]
		public KostenstelleListDto Kostenstelle
		{
			get
			{
				return kostenstelle;
			}
			set
			{
				if (Equals(kostenstelle, value))
				{
					return;
				}

				kostenstelle = value;
				OnPropertyChanged(nameof(Kostenstelle));
			}
		}

		[Display]
		public KostenträgerListDto Kostenträger
		{
			get
			{
				return kostenträger;
			}
			set
			{
				if (Equals(kostenträger, value))
				{
					return;
				}

				kostenträger = value;
				OnPropertyChanged(nameof(Kostenträger));
			}
		}

		[Display]
		public ProjektWithPeriodListDto Projekt
		{
			get
			{
				return projekt;
			}
			set
			{
				if (Equals(projekt, value))
				{
					return;
				}

				projekt = value;
				OnPropertyChanged(nameof(Projekt));
			}
		}

		[Display]
		public SteuerschlüsselDto Steuerschlüssel
		{
			get
			{
				return steuerschlüssel;
			}
			set
			{
				if (Equals(steuerschlüssel, value))
				{
					return;
				}

				steuerschlüssel = value;
				OnPropertyChanged(nameof(Steuerschlüssel));
			}
		}

		[Display, Term(Gender.Male, Accusative = "Verantwortlichen")]
		public PersonListDto Verantwortlicher
		{
			get
			{
				return verantwortlicher;
			}
			set
			{
				if (Equals(verantwortlicher, value))
				{
					return;
				}

				verantwortlicher = value;
				OnPropertyChanged(nameof(Verantwortlicher));
			}
		}

		[Display, Term(Gender.Male)]
		public ICollection<string> Tags
		{
			get
			{
				return tags;
			}
			set
			{
				// For a List<T> or another collection without its own Equals, this is a reference
				// check. A new collection with the same tags still notifies, but adding items to
				// the existing one does not.
				if (Equals(tags, value))
				{
					return;
				}

				tags = value;
				OnPropertyChanged(nameof(Tags));
			}
		}

		public IEnumerable<PrüfungsergebnisDto> Prüfungsergebnisse
		{
			get
			{
				return prüfungsergebnisse;
			}
			set
			{
				if (Equals(prüfungsergebnisse, value))
				{
					return;
				}

				prüfungsergebnisse = value;
				OnPropertyChanged(nameof(Prüfungsergebnisse));
			}
		}

		public IEnumerable<HistoryItem> HistoryItems
		{
			get
			{
				return historyItems;
			}
			set
			{
				if (Equals(historyItems, value))
				{
					return;
				}

				historyItems = value;
				OnPropertyChanged(nameof(HistoryItems));
			}
		}

		public bool CanAudit
		{
			get
			{
				return canAudit;
			}
			set
			{
				if (canAudit == value)
				{
					return;
				}

				canAudit = value;
				OnPropertyChanged(nameof(CanAudit));
			}
		}

		public bool IsReadOnly
		{
			get
			{
				return isReadOnly;
			}
			set
			{
				if (isReadOnly == value)
				{
					return;
				}

				isReadOnly = value;
				OnPropertyChanged(nameof(IsReadOnly));
			}
		}
		
		public bool IsDeleted
		{
			get
			{
				return isDeleted;
			}
			set
			{
				if (isDeleted == value)
				{
					return;
				}

				isDeleted = value;
				OnPropertyChanged(nameof(IsDeleted));
			}
		}

		public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			// rechnung stays null when no context is passed or nothing is stored under the integer
			// key 1. The Steuerschlüssel branch then throws, and the branch for a missing key
			// treats it as not net.
			RechnungDto rechnung = null;
			if (validationContext != null && validationContext.Items.TryGetValue(1, out var rechnungInContext))
			{
				rechnung = rechnungInContext as RechnungDto;
			}

			// A Kostenart of Erforderlich needs a Kostenträger and Keine forbids one. Any other
			// relevance, or a null Kostenart, accepts either.
			if (Kostenart?.Kostenträgerrelevanz == Kostenträgerrelevanz.Erforderlich && Kostenträger == null)
			{
				yield return new ValidationResult("Für die Kostenart ist ein Kostenträger erforderlich.", new[] { nameof(Kostenträger) });
			}
			else if (Kostenart?.Kostenträgerrelevanz == Kostenträgerrelevanz.Keine && Kostenträger != null)
			{
				yield return new ValidationResult("Für die Kostenart darf kein Kostenträger angegeben sein.", new[] { nameof(Kostenträger) });
			}

			// Only a RechnungKostenartListDto carries a tax key. For other Kostenart types, or
			// null, this stays null and the Kostenart-based checks are skipped.
			var kostenartSteuerschlüssel = (Kostenart as RechnungKostenartListDto)?.Steuerschlüssel;

			if (kostenartSteuerschlüssel != null)
			{
				// A key set by the Kostenart must fit the invoice mode: Netto or NettoVSt in a net
				// invoice, Brutto in a gross one. A mismatch ends validation with that single
				// error.
				if (rechnung.IsNetto && kostenartSteuerschlüssel.Typ != Steuertyp.Netto && kostenartSteuerschlüssel.Typ != Steuertyp.NettoVSt)
				{
					yield return new ValidationResult("Die angegebene Kostenart legt einen Steuerschlüssel für Bruttorechnungen fest und kann daher nicht in einer Nettorechnung verwendet werden.", new[] { nameof(Kostenart) });
					yield break;
				}
				else if (!rechnung.IsNetto && kostenartSteuerschlüssel.Typ != Steuertyp.Brutto)
				{
					yield return new ValidationResult("Die angegebene Kostenart legt einen Steuerschlüssel für Nettorechnungen fest und kann daher nicht in einer Bruttorechnung verwendet werden.", new[] { nameof(Kostenart) });
					yield break;
				}
			}

			// This is null when there is no Kostenträger or it is not a
			// KostenträgerWithSteuerbarkeitListDto. Tax status is then unknown, and the checks
			// that depend on it are skipped or use a default.
			var kostenträgerIsSteuerbar = (Kostenträger as KostenträgerWithSteuerbarkeitListDto)?.IsSteuerbar;

			if (Steuerschlüssel != null)
			{
				if (rechnung == null)
				{
					// An explicit Steuerschlüssel cannot be judged without the invoice, so a
					// missing invoice is a usage error here rather than a validation result.
					throw new InvalidOperationException($"Der Steuerschlüssel kann nicht validiert werden, da dem Validierungskontext keine Rechnung übergeben wurde.");
				}

				if (rechnung.IsNetto && Steuerschlüssel.Typ != Steuertyp.Netto && Steuerschlüssel.Typ != Steuertyp.NettoVSt)
				{
					yield return new ValidationResult("In einer Nettorechnung können nur Netto-Steuerschlüssel mit oder ohne Vorsteuerabzug verwendet werden.", new[] { nameof(Steuerschlüssel) });
					yield break;
				}
				else if (!rechnung.IsNetto && Steuerschlüssel.Typ != Steuertyp.Brutto)
				{
					yield return new ValidationResult("In einer Bruttorechnung können nur Brutto-Steuerschlüssel oder keiner verwendet werden.", new[] { nameof(Steuerschlüssel) });
					yield break;
				}

				if (kostenträgerIsSteuerbar.HasValue)
				{
					if (rechnung.IsNetto)
					{
						// With a known tax status, a net invoice needs NettoVSt for a taxable
						// Kostenträger and Netto otherwise. For example, IsSteuerbar false with
						// key NettoVSt yields the "nicht steuerbar … ohne Vorsteuerabzug" message.
						if (Steuerschlüssel.Typ != (kostenträgerIsSteuerbar.Value ? Steuertyp.NettoVSt : Steuertyp.Netto))
						{
							yield return new ValidationResult($"Da der Kostenträger {(!kostenträgerIsSteuerbar.Value ? "nicht " : "")}steuerbar ist, dürfen nur Netto-Steuerschlüssel {(kostenträgerIsSteuerbar.Value ? "mit" : "ohne")} Vorsteuerabzug verwendet werden.", new[] { nameof(Kostenträger), nameof(Steuerschlüssel) });
							yield break;
						}
					}

					// In a gross invoice the key is already Brutto at this point, and a
					// Kostenträger that is not taxable allows no key at all.
					if (!rechnung.IsNetto && !kostenträgerIsSteuerbar.Value)
					{
						yield return new ValidationResult("Der Kostenträger ist nicht steuerbar, es wurde aber ein Steuerschlüssel angegeben.", new[] { nameof(Kostenträger), nameof(Steuerschlüssel) });
						yield break;
					}
				}

				// (!x ?? true) is true when the Kostenträger is not taxable or its status is
				// unknown. In that net case with a plain Netto key, its rate must equal the
				// Kostenart key's rate: a Kostenart at 19 % with a key at 7 % fails, and 19 %
				// passes. Validation ends here either way, so the final Kostenart check is
				// skipped.
				if (kostenartSteuerschlüssel != null && rechnung.IsNetto && (!kostenträgerIsSteuerbar ?? true) && Steuerschlüssel.Typ == Steuertyp.Netto)
				{
					if (Steuerschlüssel.Steuersatz != kostenartSteuerschlüssel.Steuersatz)
					{
						yield return new ValidationResult($"Für die Kostenart ist ein Netto-Steuerschlüssel mit Vorsteuerabzug mit {kostenartSteuerschlüssel.Steuersatz:P0} hinterlegt. Es muss ein entsprechender Steuerschlüssel ohne Vorsteuerabzug mit dem gleichen Steuersatz angegeben werden.", new[] { nameof(Kostenträger), nameof(Steuerschlüssel) });
					}

					yield break;
				}
			}
			else if (rechnung?.IsNetto ?? false)
			{
				yield return new ValidationResult("In einer Nettorechnung muss ein Netto-Steuerschlüssel angegeben werden.", new[] { nameof(Steuerschlüssel) });
				yield break;
			}

			// This is reached only when no earlier tax rule ended validation. If the Kostenart has
			// a key and the Kostenträger is taxable or unknown, the given key must equal it under
			// the key type's Equals. A Kostenträger that is not taxable is exempt.
			if (Kostenart is RechnungKostenartListDto kostenart)
			{
				if (kostenart?.Steuerschlüssel != null && kostenträgerIsSteuerbar != false && !kostenart.Steuerschlüssel.Equals(Steuerschlüssel))
				{
					yield return new ValidationResult("Für die Kostenart ist ein Steuerschlüssel hinterlegt, dieser wurde jedoch nicht angegeben.", new[] { nameof(Kostenart), nameof(Steuerschlüssel) });
				}
			}
		}

		/// <summary>
		/// Reference members such as Tags and Kostenart are shared with the original, not copied.
		/// Prüfungsergebnisse and HistoryItems are not assigned, so the clone starts without them.
		/// </summary>
		public object Clone() => new AufteilungDto
		{
			Betrag = Betrag,
			Buchungstext = Buchungstext,
			CanAudit = CanAudit,
			IsDeleted = IsDeleted,
			IsReadOnly = IsReadOnly,
			Kostenart = Kostenart,
			Kostenstelle = Kostenstelle,
			Kostenträger = Kostenträger,
			Notiz = Notiz,
			Projekt = Projekt,
			Steuerschlüssel = Steuerschlüssel,
			Tags = Tags,
			Verantwortlicher = Verantwortlicher,
		};
	}

	/// <summary>
	/// Each entry records who (Person) and when (Date). KnownType lists the derived types so
	/// data-contract serialization can handle them behind HistoryItem references.
	/// </summary>
	[Serializable, KnownType(typeof(ValueChangedItem)), KnownType(typeof(Weitergabe)), KnownType(typeof(Weitergabe)), KnownType(typeof(PrüfungsergebnisDto)), KnownType(typeof(ValueChangedItem))]
	public abstract class HistoryItem : MinimalDto
	{
		private PersonListDto person;
		private DateTime date;

		public PersonListDto Person
		{
			get
			{
				return person;
			}
			set
			{
				if (Equals(person, value))
				{
					return;
				}

				person = value;
				OnPropertyChanged(nameof(Person));
			}
		}

		public DateTime Date
		{
			get
			{
				return date;
			}
			set
			{
				// DateTime.Equals compares ticks only, so changing just the Kind of the same
				// instant raises no notification.
				if (DateTime.Equals(date, value))
				{
					return;
				}

				date = value;
				OnPropertyChanged(nameof(Date));
			}
		}
	}

	/// <summary>
	/// KnownType lets a RestartPrüfungInfo be serialized where a PrüfungInfo is declared.
	/// </summary>
	[KnownType(typeof(RestartPrüfungInfo))]
	public class PrüfungInfo
	{
		public const int NewRechnungenId = -1;
		public const int FinishedRechnungenId = -2;
		public const int RejectedRechnungenId = -3;
		public const int AnFibuÜbermitteltId = -5;
		public const int RechnungenWithFalseResultId = -6;

		public int Id { get; set; }

		public string Name { get; set; }

		public System.Drawing.Color Color { get; set; }

		/// <summary>
		/// This is the integer form of Color through ToArgb/FromArgb, with alpha in the top byte.
		/// Assigning 0x00FF0000 gives a fully transparent color, not opaque red.
		/// </summary>
		public int ColorValue
		{
			get
			{
				return Color.ToArgb();
			}
			set
			{
				Color = System.Drawing.Color.FromArgb(value);
			}
		}

		public PrüfungType Type { get; set; }

		public string GroupName { get; set; }

		/// <summary>
		/// This forwards to RestartPrüfungInfo.Instance and returns whatever that member holds.
		/// </summary>
		public static RestartPrüfungInfo Restart => RestartPrüfungInfo.Instance;

		public override string ToString()
		{
			return Name;
		}

		public override bool Equals(object obj)
		{
			// Color equality also tells named colors from ones built by FromArgb. So Color.Red and
			// a color built from its ARGB value differ here, even though ColorValue matches.
			// GroupName is not compared.
			return obj is PrüfungInfo info &&
				   Id == info.Id &&
				   Name == info.Name &&
				   EqualityComparer<System.Drawing.Color>.Default.Equals(Color, info.Color) &&
				   ColorValue == info.ColorValue &&
				   Type == info.Type;
		}

		public override int GetHashCode()
		{
			// Fields are folded in one at a time (hash = hash * factor + field hash) over the same
			// fields Equals compares, so equal instances hash equally. Overflow wraps because
			// arithmetic is unchecked by default.
			var hashCode = 445520652;
			hashCode = hashCode * -1521134295 + Id.GetHashCode();
			hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Name);
			hashCode = hashCode * -1521134295 + Color.GetHashCode();
			hashCode = hashCode * -1521134295 + ColorValue.GetHashCode();
			hashCode = hashCode * -1521134295 + Type.GetHashCode();
			return hashCode;
		}
	}
}
