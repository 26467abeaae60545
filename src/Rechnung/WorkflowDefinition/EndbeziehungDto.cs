using System;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
	/// <summary>
	/// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.Endbeziehung
	/// </summary>
    [Serializable]
	public class EndbeziehungDto : PrüfungsbeziehungBaseDto
    { }
}
