/*
 * Concrete list-tier Finanzposition that adds nothing but the IBusinessBaseBebuchbarDto marker.
 */
using System;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    public class FinanzpositionListDto : FinanzpositionListBaseDto, Business.IBusinessBaseBebuchbarDto
    {
    }
}
