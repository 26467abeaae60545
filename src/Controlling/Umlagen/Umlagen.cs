/*
 * Defines the DTOs for Umlagen, Verteilungsschlüssel and their Schlüsselwerte, plus the editor,
 * preview, status and check-result containers around them. Each notifying property setter compares
 * the new value with the stored one and raises OnPropertyChanged only when they differ. The
 * concrete Umlage types all derive from UmlageDto. Its Validate checks the Quelle and uses the
 * IUmlageQuelle<T> interface that a subclass implements to decide which Quelle type is allowed.
 * Subclasses add their own rules, yielding them before or after the base results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling;
using Telrovik.BusinessObjects.Controlling.Kapazitäten;
using Telrovik.BusinessObjects.Extensions;

namespace Telrovik.BusinessObjects.Controlling.Umlagen
{
	/// <summary>
	/// The IUmlageQuelle&lt;ProjektListDto&gt; interface makes the base validation accept only a
	/// ProjektListDto (or a subtype) as Quelle.
	/// </summary>
	[Serializable]
	[EntityDisplay("Projekt-zu-Projekt-Umlage", "Projekt-zu-Projekt-Umlagen",
			Gender.Female, IconColorHex = "#5A0033")]
	public class ProjektProjektUmlageDto : UmlageDto, IUmlageQuelle<ProjektListDto>
	{
		private ICollection<ProjektListDto> projekte;

		[Display(GroupName = "Einschränkung auf Projekte")]
		public ICollection<ProjektListDto> Projekte
		{
			get { return projekte; }
			set
			{
				// The static object.Equals is reference equality unless the runtime collection
				// type overrides Equals. A new collection holding the same projects therefore
				// still counts as a change.
				if (Equals(projekte, value)) return;
				projekte = value;
				OnPropertyChanged(nameof(Projekte));
			}
		}

		/// <summary>
		/// The base results come first, then this rule. A null list and an empty list both produce
		/// the same single error, keyed to "Projekte".
		/// </summary>
		public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			foreach (var result in base.Validate(validationContext))
			{
				yield return result;
			}

			if (Projekte == null || !Projekte.Any())
			{
				yield return new ValidationResult(
						"Es muss mindestens ein Projekt angegeben werden, welches berücksichtigt werden soll.",
						new[] { "Projekte" });
			}
		}
	}

	/// <summary>
	/// The KnownType attributes let a data-contract serializer handle the two derived key-value
	/// types where the declared type is this abstract base.
	/// </summary>
	[Serializable]
	[KnownType(typeof(KostenstellenschlüsselwertDto))]
	[KnownType(typeof(KostenträgerschlüsselwertDto))]
	public abstract class SchlüsselwertDto : MinimalDto
	{
		private string bemerkung;

		private decimal wert;

		public string Bemerkung
		{
			get { return bemerkung; }
			set
			{
				if (string.Equals(bemerkung, value, StringComparison.Ordinal)) return;
				bemerkung = value;
				OnPropertyChanged(nameof(Bemerkung));
			}
		}

		public decimal Wert
		{
			get { return wert; }
			set
			{
				if (decimal.Equals(wert, value)) return;
				wert = value;
				OnPropertyChanged(nameof(Wert));
			}
		}

		/// <summary>
		/// Equality needs base.Equals, a matching Bemerkung and an equal Wert. A null Bemerkung and
		/// an empty one are treated as equal. Wert uses decimal equality, so 1.0m equals 1.00m.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is SchlüsselwertDto other
				&& base.Equals(obj)
				&& (string.IsNullOrEmpty(Bemerkung)
					? string.IsNullOrEmpty(other.Bemerkung)
					: Bemerkung == other.Bemerkung)
				&& Wert == other.Wert;
		}

		/// <summary>
		/// Combines the Bemerkung and Wert hashes by multiply-and-add. The unchecked block lets the
		/// intermediate products wrap around instead of throwing on overflow.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = -2026478098;
				hashCode = (hashCode * -1521134295) + EqualityComparer<string>.Default.GetHashCode(Bemerkung);
				hashCode = (hashCode * -1521134295) + Wert.GetHashCode();
				return hashCode;
			}
		}
	}

	public class UmlageCalculationStatus
	{
		public double? Progress { get; set; }
		public BasisDto Basis { get; set; }
		public ErrorInfo Error { get; set; }
	}

	public class UmlageEditorDto : EditorDto<UmlageDto>
	{
		public IEnumerable<KostenartListDto> Kostenarts { get; set; }

		public IEnumerable<KostenartListBaseDto> KostenartBases { get; set; }

		public IEnumerable<KostenstelleListDto> Kostenstelles { get; set; }

		public IEnumerable<KostenstelleListBaseDto> KostenstelleBases { get; set; }

		public IEnumerable<KostenträgerListDto> Kostenträgers { get; set; }

		public IEnumerable<KostenträgerListBaseDto> KostenträgerBases { get; set; }

		public IEnumerable<ProjektListDto> Projekts { get; set; }

		public IEnumerable<ProjektListBaseDto> ProjektBases { get; set; }

		public IEnumerable<VerteilungsschlüsselListDto> Verteilungsschlüssels { get; set; }
	}

	public class UmlageCheckResult
	{
		public IEnumerable<UmlagePreviewDto> UmlageErrors { get; set; }
		public IEnumerable<VerteilungsschlüsselError> VerteilungsschlüsselErrors { get; set; }
		public IEnumerable<KapazitätsverteilungError> KapazitätsverteilungErrors { get; set; }

		/// <summary>
		/// True only when all three sequences are empty. Any() is called on each one, so every
		/// property must be set to a non-null sequence before this is read.
		/// </summary>
		public bool IsEmpty =>
			!UmlageErrors.Any()
			&& !VerteilungsschlüsselErrors.Any()
			&& !KapazitätsverteilungErrors.Any();
	}

	public class UmlagePreviewListDto : ListWithBasisDto<UmlagePreviewDto>
	{
		public bool? KapazitätenStatus { get; set; }
		public DateTime? LastCalculation { get; set; }

		public IEnumerable<BasisDto> KapazitätenCompleteBases { get; set; }
	}

	/// <summary>
	/// Pairs a target object with its share of the Umlage. Two instances are equal when the target
	/// is equal by its default comparer and the Percentage matches exactly.
	/// </summary>
	public class UmlageTarget : IEquatable<UmlageTarget>
	{
		public BusinessBaseObjectListDto Target { get; set; }
		public decimal Percentage { get; set; }

		public override bool Equals(object obj) => Equals(obj as UmlageTarget);

		public bool Equals(UmlageTarget other) =>
			other != null
			&& EqualityComparer<BusinessBaseObjectListDto>.Default.Equals(Target, other.Target)
			&& Percentage == other.Percentage;

		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = 2058012541;
				hashCode = (hashCode * -1521134295) + EqualityComparer<BusinessBaseObjectListDto>.Default.GetHashCode(Target);
				hashCode = (hashCode * -1521134295) + Percentage.GetHashCode();
				return hashCode;
			}
		}

		/// <summary>
		/// The P1 format multiplies by 100 and keeps one decimal. A Percentage of 0.25 prints as
		/// 25.0 with the current culture's percent sign and separators.
		/// </summary>
		public override string ToString() => $"{Target} ({Percentage:P1})";

		/// <summary>
		/// Routing through the default comparer handles nulls first. Two null targets compare
		/// equal, and null against a non-null target is unequal, without calling Equals on a null
		/// reference.
		/// </summary>
		public static bool operator ==(UmlageTarget target1, UmlageTarget target2) => EqualityComparer<UmlageTarget>.Default.Equals(target1, target2);

		public static bool operator !=(UmlageTarget target1, UmlageTarget target2) => !(target1 == target2);
	}

	[Serializable]
	public class VerteilungsschlüsselDto : VerteilungsschlüsselPreviewDto
	{
		private BasisDto basis;

		private IList<SchlüsselwertDto> schlüsselwerte;

		public BasisDto Basis
		{
			get { return basis; }
			set
			{
				// This uses the == operator, so it is reference equality unless BasisDto overloads
				// that operator.
				if (basis == value) return;
				basis = value;
				OnPropertyChanged(nameof(Basis));
			}
		}

		[Display(Name = "Schlüsselwerte", GroupName = "Schlüsselwerte")]
		public IList<SchlüsselwertDto> Schlüsselwerte
		{
			get { return schlüsselwerte; }
			set
			{
				if (Equals(schlüsselwerte, value)) return;
				schlüsselwerte = value;
				OnPropertyChanged(nameof(Schlüsselwerte));
			}
		}
	}

	/// <summary>
	/// With DataContract, only the members marked DataMember are serialized.
	/// </summary>
	[DataContract]
	public class VerteilungsschlüsselEditorDto : EditorDto<VerteilungsschlüsselDto>
	{
		[DataMember]
		public IEnumerable<BusinessBaseObjectListDto> Ziele { get; set; }

		[DataMember]
		public VerteilungsschlüsselDto Verteilungsschlüssel { get; set; }
	}

	public class VerteilungsschlüsselError
	{
		public IList<VerteilungsschlüsselListDto> Verteilungsschlüssel { get; set; }
		public BusinessBaseObjectListDto BaseObject { get; set; }
		public IEnumerable<string> Errors { get; set; }
	}

	[Serializable]
	[EntityDisplay("Verteilungsschlüssel", "Verteilungsschlüssel", Gender.Male)]
	[DisplayGroup(1, name: "Schlüsselwerte")]
	[KnownType(typeof(VerteilungsschlüsselPreviewDto))]
	public class VerteilungsschlüsselListDto : Dto
	{
		private string name;
		private VerteilungsschlüsselType type;

		[DisplayPart(1)]
		[Required]
		[Display(Name = "Name", GroupName = "^", Order = 0)]
		public string Name
		{
			get { return name; }
			set
			{
				if (string.Equals(name, value, StringComparison.Ordinal)) return;
				name = value;
				OnPropertyChanged(nameof(Name));
			}
		}

		[ReadOnly(true)]
		[Display(Name = "Typ", Order = 4)]
		public VerteilungsschlüsselType Type
		{
			get { return type; }
			set
			{
				if (type == value) return;
				type = value;
				OnPropertyChanged(nameof(Type));
			}
		}

		/// <summary>
		/// Equality takes base.Equals, Id and Type into account but not Name. Renaming a key does
		/// not make it unequal to its earlier copy.
		/// </summary>
		public override bool Equals(object obj) =>
			obj is VerteilungsschlüsselListDto other
			&& base.Equals(obj)
			&& Id == other.Id
			&& Type == other.Type;

		/// <summary>
		/// Mixes the base hash with Id and Type, matching the fields that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = 1757215091;
				hashCode = (hashCode * -1521134295) + base.GetHashCode();
				hashCode = (hashCode * -1521134295) + Id.GetHashCode();
				hashCode = (hashCode * -1521134295) + Type.GetHashCode();
				return hashCode;
			}
		}
	}

	/// <summary>
	/// The Quelle must be a KostenstelleListDto, and both the key and the Umlagenkostenart are
	/// required. The key setter's Equals uses VerteilungsschlüsselListDto's override. Assigning
	/// another instance that has the same base state, Id and Type raises no change notification.
	/// </summary>
	[Serializable]
	[EntityDisplay("Kostenstelle-zu-Kostenstelle-Umlage", "Kostenstelle-zu-Kostenstelle-Umlagen",
			Gender.Female, IconColorHex = "#5A0033")]
	public class KStKStUmlageDto : UmlageDto, IUmlageQuelle<KostenstelleListDto>
	{
		private VerteilungsschlüsselListDto verteilungsschlüssel;
		private KostenartListDto umlagenkostenart;

		[Display(GroupName = "Umlage", Order = 6)]
		[Required]
		public VerteilungsschlüsselListDto Verteilungsschlüssel
		{
			get { return verteilungsschlüssel; }
			set
			{
				if (Equals(verteilungsschlüssel, value)) return;
				verteilungsschlüssel = value;
				OnPropertyChanged(nameof(Verteilungsschlüssel));
			}
		}

		[Display(GroupName = "Umlage", Order = 5)]
		[Required]
		public KostenartListDto Umlagenkostenart
		{
			get { return umlagenkostenart; }
			set
			{
				if (Equals(umlagenkostenart, value)) return;
				umlagenkostenart = value;
				OnPropertyChanged(nameof(Umlagenkostenart));
			}
		}
	}

	/// <summary>
	/// Unlike the Kostenstelle-to-Kostenstelle variant, the key here is optional. The prompt shows
	/// what applies when it is left empty. There is no Validate override, so only the attributes
	/// and the base Quelle checks apply.
	/// </summary>
	[Serializable]
	[EntityDisplay("Kostenstelle-zu-Kostenträger-Umlage", "Kostenstelle-zu-Kostenträger-Umlagen",
			Gender.Female, IconColorHex = "#5A0033")]
	[DisplayGroup(2, name: "Einschränkung auf Kostenarten")]
	public class KStKTrUmlageDto : UmlageDto, IUmlageQuelle<KostenstelleListDto>
	{
		private KostenartListDto umlagenkostenart;
		private VerteilungsschlüsselListDto verteilungsschlüssel;
		private ICollection<KostenartListDto> kostenarten;

		[Display(Order = 5, GroupName = "Umlage")]
		[Required]
		public KostenartListDto Umlagenkostenart
		{
			get { return umlagenkostenart; }
			set
			{
				if (Equals(umlagenkostenart, value)) return;
				umlagenkostenart = value;
				OnPropertyChanged(nameof(Umlagenkostenart));
			}
		}

		[Display(Order = 6, GroupName = "Umlage", Prompt = "(laut Personalzuordnung)")]
		public VerteilungsschlüsselListDto Verteilungsschlüssel
		{
			get { return verteilungsschlüssel; }
			set
			{
				if (Equals(verteilungsschlüssel, value)) return;
				verteilungsschlüssel = value;
				OnPropertyChanged(nameof(Verteilungsschlüssel));
			}
		}

		[Display(GroupName = "Einschränkung auf Kostenarten")]
		public ICollection<KostenartListDto> Kostenarten
		{
			get { return kostenarten; }
			set
			{
				if (Equals(kostenarten, value)) return;
				kostenarten = value;
				OnPropertyChanged(nameof(Kostenarten));
			}
		}
	}

	/// <summary>
	/// The Quelle must be a KostenträgerListDto. The target Kostenträger can be limited either
	/// through the key or through the Kostenträger list, but the validation below allows only one
	/// of the two.
	/// </summary>
	[Serializable]
	[EntityDisplay("Kostenträger-zu-Kostenträger-Umlage", "Kostenträger-zu-Kostenträger-Umlagen",
			Gender.Female, IconColorHex = "#5A0033")]
	[DisplayGroup(2, name: "Einschränkung auf Kostenträger")]
	public class KTrKTrUmlageDto : UmlageDto, IUmlageQuelle<KostenträgerListDto>
	{
		private VerteilungsschlüsselListDto verteilungsschlüssel;
		private ICollection<KostenträgerListDto> kostenträger;

		[Display(Order = 5, GroupName = "Umlage", Prompt = "(laut Personalzuordnung)")]
		public VerteilungsschlüsselListDto Verteilungsschlüssel
		{
			get { return verteilungsschlüssel; }
			set
			{
				if (Equals(verteilungsschlüssel, value)) return;
				verteilungsschlüssel = value;
				OnPropertyChanged(nameof(Verteilungsschlüssel));
			}
		}

		[Display(GroupName = "Einschränkung auf Kostenträger")]
		public ICollection<KostenträgerListDto> Kostenträger
		{
			get { return kostenträger; }
			set
			{
				if (Equals(kostenträger, value)) return;
				kostenträger = value;
				OnPropertyChanged(nameof(Kostenträger));
			}
		}

		/// <summary>
		/// This class's own rules are yielded before the base Quelle checks. The two rules below
		/// cannot both fire, because the first needs a key and the second needs none.
		/// </summary>
		public override IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			// The null-conditional call combined with == true treats a null list the same as an
			// empty one, so no error is raised for either.
			if (Verteilungsschlüssel != null && Kostenträger?.Any() == true)
			{
				yield return new ValidationResultWithPluralMessage(
						"Wenn ein Verteilungsschlüssel angegeben wird, muss die Einschränkung auf Kostenträger über den Verteilungsschlüssel erfolgen.",
						new[] { nameof(Verteilungsschlüssel), nameof(Kostenträger) },
						"Wenn ein Verteilungsschlüssel angegeben wird, muss die Einschränkung auf Kostenträger über den Verteilungsschlüssel erfolgen.");
			}

			// The source is matched by Id. For example, with Quelle Id 7, target Ids {3, 7} and no
			// key, this error is reported on both Quelle and Kostenträger. A null Quelle skips the
			// check.
			if (Verteilungsschlüssel == null && Kostenträger != null
					&& Quelle != null && Kostenträger.Any(k => k.Id == Quelle.Id))
			{
				yield return new ValidationResultWithPluralMessage(
						"In den Kostenträgern, auf die verteilt werden soll, wurde die Quelle der Umlage angegeben.",
						new[] { nameof(Quelle), nameof(Kostenträger) },
						"In den Kostenträgern, auf die verteilt werden soll, wurde die Quelle der Umlage angegeben.");
			}

			foreach (var result in base.Validate(validationContext))
			{
				yield return result;
			}
		}
	}

	/// <summary>
	/// Lists every concrete Umlage type so that serializers can round-trip them through this
	/// abstract base type.
	/// </summary>
	[Serializable]
	[KnownType(typeof(GehaltsumlageDto))]
	[KnownType(typeof(ProjektKStUmlageDto))]
	[KnownType(typeof(ProjektProjektUmlageDto))]
	[KnownType(typeof(KStKStUmlageDto))]
	[KnownType(typeof(KStKTrUmlageDto))]
	[KnownType(typeof(KTrKTrUmlageDto))]
	[KnownType(typeof(VariableKStKStUmlageDto))]
	public abstract class UmlageDto : UmlagePreviewDto, IValidatableObject
	{
		private IEnumerable<UmlageTarget> targets;

		public IEnumerable<UmlageTarget> Targets
		{
			get { return targets; }
			set
			{
				if (Equals(targets, value)) return;
				targets = value;
				OnPropertyChanged(nameof(Targets));
			}
		}

		/// <summary>
		/// Returns nothing when Quelle is null. Otherwise the deleted check and the type check run
		/// independently, so one Quelle can produce both errors.
		/// </summary>
		public virtual IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			if (Quelle != null)
			{
				if (Quelle.IsDeleted)
				{
					yield return new ValidationResult(
							$"Die angegebene Quelle \"{Quelle}\" ist gelöscht.",
							new[] { nameof(Quelle) });
				}

				var quelleType = GetQuelleType();
				if (quelleType != null)
				{
					var error = CheckQuelleType(quelleType);
					if (error != null) yield return error;
				}
			}
		}

		/// <summary>
		/// "IUmlageQuelle`1" is the runtime name of the generic interface with one type parameter.
		/// The method returns that parameter, or null when the class does not implement the
		/// interface, and in that case the type check is skipped.
		/// </summary>
		private Type GetQuelleType()
		{
			var quelleInterface = GetType().GetInterface("IUmlageQuelle`1");
			return quelleInterface?.IsGenericType == true
				? quelleInterface.GetGenericArguments()[0]
				: null;
		}

		/// <summary>
		/// The message is built from the EntityDisplayAttribute on the expected type. A Female
		/// gender adds the suffix "e", turning "kein" into "keine" before the entity's display
		/// name. Any Quelle whose runtime type is assignable to the expected type passes, and the
		/// method returns null.
		/// </summary>
		private ValidationResult CheckQuelleType(Type quelleType)
		{
			if (!quelleType.IsAssignableFrom(Quelle.GetType()))
			{
				var attribute = quelleType.GetAttribute<EntityDisplayAttribute>();
				var suffix = attribute.Gender == Gender.Female ? "e" : "";
				return new ValidationResult(
						$"Die angegebene Quelle ist kein{suffix} {attribute.Name}.",
						new[] { nameof(Quelle) });
			}

			return null;
		}
	}
}
