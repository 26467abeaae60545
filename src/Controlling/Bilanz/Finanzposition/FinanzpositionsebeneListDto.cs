/*
 * List-tier Finanzpositionsebene that adds only the IBusinessBaseSummeDto marker and an
 * EntityDisplay carrying its own names in place of those on the base.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Business;
using System;
using System.ComponentModel.DataAnnotations;

namespace Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition
{
    [Serializable]
    [EntityDisplay("Finanzpositionsebene", "Finanzpositionsebenen", Gender.Female)]
    public class FinanzpositionsebeneListDto : FinanzpositionListBaseDto, IBusinessBaseSummeDto
    {
    }
}
