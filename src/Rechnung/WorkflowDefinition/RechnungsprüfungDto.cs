/*
 * Extends the audit step base with an AufteilungScope value, the same enum that selects the
 * quantifier in Aufteilung conditions; its setter notifies only on change.
 */
using System;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition {
    /// <summary>
    /// Dto-Objekt für
    /// Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.Rechnungsprüfung
    /// </summary>
    [Serializable]
    public class RechnungsprüfungDto : PrüfungDto {
	    private AufteilungScope aufteilungScope;
	    public AufteilungScope AufteilungScope
	    {
		    get => this.aufteilungScope;
		    set
		    {
			    if (this.aufteilungScope == value) return;
			    this.aufteilungScope = value;
			    OnPropertyChanged(nameof(AufteilungScope));
		    }
	    }
	}
}
