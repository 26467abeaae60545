/*
 * Extends the audit step base with one flag, CanAufteilungsverantwortlicherAudit. Its setter
 * stores the value and calls OnPropertyChanged only when the value differs.
 */
using System;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition {
    /// <summary>
    /// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.Aufteilungsprüfung
    /// </summary>
    [Serializable]
    public class AufteilungsprüfungDto : PrüfungDto {
	    private bool canAufteilungsverantwortlicherAudit;

	    public bool CanAufteilungsverantwortlicherAudit
	    {
		    get => canAufteilungsverantwortlicherAudit;
		    set
		    {
			    if (canAufteilungsverantwortlicherAudit == value) return;
			    canAufteilungsverantwortlicherAudit = value;
			    OnPropertyChanged(nameof(CanAufteilungsverantwortlicherAudit));
		    }
	    }
	}
}
