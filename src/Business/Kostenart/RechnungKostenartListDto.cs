/*
 * Adds a Steuerschlüssel to the info version of a Kostenart. The setter skips values that static
 * object.Equals deems equal, so setting null over null raises no notification.
 */
using Telrovik.BusinessObjects.Rechnung;
using System;

namespace Telrovik.BusinessObjects.Business.Kostenart
{
    [Serializable]
    public class RechnungKostenartListDto : KostenartWithInfoDto
    {
        public SteuerschlüsselDto Steuerschlüssel
        {
            get => steuerschlüssel;
            set
            {
                if (Equals(steuerschlüssel, value))
                {
                    return;
                }

                steuerschlüssel = value;
                OnPropertyChanged(nameof(Steuerschlüssel));
            }
        }
        private SteuerschlüsselDto steuerschlüssel;
    }
}
