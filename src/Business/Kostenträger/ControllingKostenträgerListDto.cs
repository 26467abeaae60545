/*
 * Adds an optional nullable KostenstelleId to the cost-object list item; its setter stores a new
 * value and calls OnPropertyChanged only when the value differs from the stored one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Business.Kostenstelle;

namespace Telrovik.BusinessObjects.Business.Kostenträger
{
    [Serializable]
    public class ControllingKostenträgerListDto : KostenträgerListDto
    {
        private int? kostenstelleId;
        public int? KostenstelleId
        {
            get { return this.kostenstelleId; }
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus a value as different,
                // so clearing a set id notifies but clearing an already null one does not.
                if (!System.Nullable.Equals(this.kostenstelleId, value))
                {
                    this.kostenstelleId = value;
                    OnPropertyChanged(nameof(KostenstelleId));
                }
            }
        }
    }
}
