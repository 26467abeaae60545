/*
 * A history entry for one check, with the PrüfungInfo, its Result, a Comment and whether it can be
 * reverted. Each setter notifies only when the value really changes.
 */
using System;

namespace Telrovik.BusinessObjects.Rechnung
{
	[Serializable]
	public class PrüfungsergebnisDto : HistoryItem
	{
		private PrüfungInfo prüfung;
		private string comment;
		private PrüfungsergebnisResult result;
		private bool canRevert;

		public PrüfungInfo Prüfung
		{
			get
			{
				return prüfung;
			}
			set
			{
				// This uses PrüfungInfo's value Equals, so assigning another instance with the
				// same Id, Name, Color and Type raises no change.
				if (Equals(prüfung, value))
				{
					return;
				}

				prüfung = value;
				OnPropertyChanged(nameof(Prüfung));
			}
		}

		public string Comment
		{
			get
			{
				return comment;
			}
			set
			{
				if (string.Equals(comment, value, StringComparison.Ordinal))
				{
					return;
				}

				comment = value;
				OnPropertyChanged(nameof(Comment));
			}
		}

		public PrüfungsergebnisResult Result
		{
			get
			{
				return result;
			}
			set
			{
				if (result == value)
				{
					return;
				}

				result = value;
				OnPropertyChanged(nameof(Result));
			}
		}

		public bool CanRevert
		{
			get
			{
				return canRevert;
			}
			set
			{
				if (canRevert == value)
				{
					return;
				}

				canRevert = value;
				OnPropertyChanged(nameof(CanRevert));
			}
		}
	}
}
