using System;
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Common;

namespace Telrovik.BusinessObjects.Controlling
{
    /// <summary>
    /// Eingefrorener Stand einer Planung.
    /// </summary>
    [Serializable]
    [EntityDisplay("Planstand", "Planstände", Gender.Male)]
    public class PlanstandDto : Dto
    {
    }
}
