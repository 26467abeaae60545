/*
 * HistoryItem with a Comment that notifies only when the text changes under ordinal,
 * case-sensitive comparison; two nulls count as equal.
 */
using System;

namespace Telrovik.BusinessObjects.Rechnung
{
    [Serializable]
    public class Weitergabe : HistoryItem
    {
        private string comment;
        public string Comment
        {
            get { return comment; }
            set
            {
                if (string.Equals(comment, value, StringComparison.Ordinal)) return;
                comment = value;
                OnPropertyChanged("Comment");
            }
        }
    }
}
