/*
 * Records one history entry for a changed value: the property name and its previous value, kept as
 * object.
 */
using Telrovik.BusinessObjects.Historization;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System;

namespace Telrovik.BusinessObjects.Rechnung
{
	/// <summary>
	/// OldValue is typed object, so every runtime type it may carry under data contract
	/// serialization must be listed here. A value of an unlisted type fails to serialize.
	/// </summary>
	[Serializable]
	[KnownType(typeof(RückstellungInfo))]
	[KnownType(typeof(PaymentMethod))]
	[KnownType(typeof(List<HistoryRecordValueListItemDto>))]
	[KnownType(typeof(List<SkontogrenzeDto>))]
	public class ValueChangedItem : HistoryItem
	{
		private string _property;
		private object _oldValue;

		public string Property
		{
			get { return _property; }
			set
			{
				if (string.Equals(_property, value, StringComparison.Ordinal)) return;
				_property = value;
				OnPropertyChanged();
			}
		}

		public object OldValue
		{
			get { return _oldValue; }
			set
			{
				// Static object.Equals compares boxed values by value, so assigning a new boxed 5
				// over a boxed 5 raises nothing.
				if (Equals(_oldValue, value)) return;
				_oldValue = value;
				OnPropertyChanged();
			}
		}
	}
}
