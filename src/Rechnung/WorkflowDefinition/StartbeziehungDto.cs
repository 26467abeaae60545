using System;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
	/// <summary>
	/// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.Startbeziehung
	/// </summary>
    [Serializable]
	public class StartbeziehungDto : PrüfungsbeziehungBaseDto
	{ }
}
