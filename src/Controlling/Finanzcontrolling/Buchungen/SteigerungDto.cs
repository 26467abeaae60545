/*
 * Data transfer object holding a Kostenart, a Wirtschaftsjahr, a decimal Wert, a Bezeichnung, and
 * who created or last modified it and when. Each setter returns early when the value is unchanged
 * and otherwise raises the inherited OnPropertyChanged.
 */
namespace Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen;
using System;
using Common;
using Staff;
using Business.Kostenart;

#region Dto

[Serializable]
public class SteigerungDto : Dto, IHasChangeData
{
	private KostenartListDto _kostenart;
	private int _wirtschaftsjahr;
	private decimal _wert;
	private string _bezeichnung;
	private DateTime? _createdAt;
	private PersonListDto _createdBy;
	/// <summary>
	/// Unlike CreatedAt this is not nullable, so an unset value reads as DateTime.MinValue.
	/// </summary>
	private DateTime _modifiedAt;
	private PersonListDto _modifiedBy;

	public KostenartListDto Kostenart
	{
		get { return _kostenart; }
		set {
			if (Equals(_kostenart, value)) return;
			_kostenart = value;
			OnPropertyChanged();
		}
	}

	public int Wirtschaftsjahr
	{
		get { return _wirtschaftsjahr; }
		set {
			if (_wirtschaftsjahr == value) return;
			_wirtschaftsjahr = value;
			OnPropertyChanged();
		}
	}

	public decimal Wert
	{
		get { return _wert; }
		set {
			// Decimal equality is numeric, so replacing 1.0m with 1.00m raises no notification
			// even though the scale differs.
			if (Equals(_wert, value)) return;
			_wert = value;
			OnPropertyChanged();
		}
	}

	public string Bezeichnung
	{
		get { return _bezeichnung; }
		set {
			// The ordinal comparison is case-sensitive: "abc" to "ABC" notifies, and null to ""
			// also notifies because null never equals an empty string.
			if (string.Equals(_bezeichnung, value, StringComparison.Ordinal)) return;
			_bezeichnung = value;
			OnPropertyChanged();
		}
	}


	public DateTime? CreatedAt
	{
		get { return _createdAt; }
		set {
			// Two nulls compare equal; otherwise DateTime equality compares ticks and ignores
			// Kind.
			if (Equals(_createdAt, value)) return;
			_createdAt = value;
			OnPropertyChanged();
		}
	}

	public PersonListDto CreatedBy
	{
		get { return _createdBy; }
		set {
			if (Equals(_createdBy, value)) return;
			_createdBy = value;
			OnPropertyChanged();
		}
	}

	public DateTime ModifiedAt
	{
		get { return _modifiedAt; }
		set {
			if (Equals(_modifiedAt, value)) return;
			_modifiedAt = value;
			OnPropertyChanged();
		}
	}

	public PersonListDto ModifiedBy
	{
		get { return _modifiedBy; }
		set {
			if (Equals(_modifiedBy, value)) return;
			_modifiedBy = value;
			OnPropertyChanged();
		}
	}
}

#endregion //Dto
