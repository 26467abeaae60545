using System;
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Rechnung.WorkflowDefinition
{
    /// <summary>
    /// Dto-Objekt für Telrovik.BusinessObjects.Rechnung.WorkflowDefinition.Condition
    /// </summary>
    [Serializable]
    [KnownType(typeof(PropertyConditionDto))]
    [KnownType(typeof(AuditConditionDto))]
    public abstract class ConditionDto : MinimalDto
    {
    }
}
