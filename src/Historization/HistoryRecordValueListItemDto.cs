/*
 * Holds one history value's text and raises the inherited change notification only when that text
 * changes.
 */
using System;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Historization
{
	[Serializable]
	public class HistoryRecordValueListItemDto : MinimalDto
	{
		string _textualRepresentation = default;

		public string TextualRepresentation
		{
			get
			{
				return _textualRepresentation;
			}

			set
			{
				// The comparison is ordinal and case-sensitive, so "a" to "A" notifies, while null
				// to null does not.
				if (string.Equals(this._textualRepresentation, value, StringComparison.Ordinal))
					return;

				this._textualRepresentation = value;
				OnPropertyChanged("TextualRepresentation");
			}
		}
	}
}
