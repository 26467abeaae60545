/*
 * Abstract base for the data transfer objects exchanged between client and server: the KnownType
 * list lets the data contract serializer accept the listed subclasses wherever a Dto is expected.
 * It carries a list of validation errors and a writability flag. Both setters raise the inherited
 * OnPropertyChanged only when the value actually changes. Validate rebuilds the error list from
 * GetValidationErrors.
 */
namespace Telrovik.BusinessObjects.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Controlling;
using Controlling.Finanzcontrolling.Buchungen;
using Controlling.Finanzcontrolling.Artikel;
using Controlling.IBL;
using Controlling.Kapazitäten;
using Controlling.Umlagen;
using Rechnung;
using Staff;
using Business;


#region Dto

/// <summary>
/// Zur Kommunikation zwischen Client und Server-DLL erstellte Datenübertragungsklasse.
/// </summary>
[Serializable, DataContract]
[KnownType(typeof(ImportbuchungDto))]
[KnownType(typeof(KostenstellenSummeDto))]
[KnownType(typeof(GroupListDto))]
[KnownType(typeof(PersonListDto))]
[KnownType(typeof(RechnungPreviewDto))]
[KnownType(typeof(PlankommentarDto))]
[KnownType(typeof(AuftragPreviewDto))]
[KnownType(typeof(AuftragsartListDto))]
[KnownType(typeof(UmverteilungPreviewDto))]
[KnownType(typeof(VerteilungsartListDto))]
[KnownType(typeof(KapazitätsverteilungDto))]
[KnownType(typeof(KostenstellenkapazitätDto))]
[KnownType(typeof(VerteilungsschlüsselListDto))]
[KnownType(typeof(UmlagePreviewDto))]
[KnownType(typeof(ArtikelListDto))]
[KnownType(typeof(BuchungDto))]
[KnownType(typeof(PlanstandDto))]
[KnownType(typeof(SteigerungDto))]
[KnownType(typeof(BusinessBaseObjectListDto))]
[KnownType(typeof(LeistungsgruppeListDto))]
public abstract class Dto : MinimalDto
{
	/// <summary>
	/// Excluded from [Serializable]-style serialization; the data contract serializer still reaches
	/// the list through the DataMember property.
	/// </summary>
	[NonSerialized] private IList<ValidationError> _validationErrors;
	private bool _isWritable;


	/// <summary>
	/// Gibt alle Felder an, welche fehlerhaft oder nicht plausibel sind.
	/// </summary>
    [DataMember]
    public IList<ValidationError> ValidationErrors {
		get {
			return _validationErrors;
		}
		protected set {
			// Equals(object, object) is true for two nulls and otherwise uses the list type's
			// Equals, so a new list with identical entries still counts as a change.
			if (Equals(_validationErrors, value)) { return; }
			_validationErrors = value;
			OnPropertyChanged();
		}
	}

	/// <summary>
    /// Gibt an, ob das Trägerobjekt geschrieben werden darf.
    /// </summary>
	[DataMember]
	public bool IsWritable
	{
		get {
			return _isWritable;
		}
		set {
			// Keeps repeated assignments of the same flag from raising change notifications.
			if (_isWritable == value) { return; }
			_isWritable = value;
			OnPropertyChanged();
		}
	}

	/// <summary>
	/// Validiert das Objekt.
	/// </summary>
	public void Validate()
	{
		// ToList evaluates the errors once, and the new instance makes the setter notify even when
		// the errors equal the previous ones.
		ValidationErrors = this.GetValidationErrors().ToList();
	}
}

#endregion //Dto
