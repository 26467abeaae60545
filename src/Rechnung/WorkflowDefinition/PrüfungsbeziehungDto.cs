using System;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
	/// <summary>
	/// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.Prüfungsbeziehung
	/// </summary>
	[Serializable]
	public class PrüfungsbeziehungDto : PrüfungsbeziehungBaseDto
    { }
}
