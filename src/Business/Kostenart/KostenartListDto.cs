/*
 * Concrete list version of a Kostenart that adds two planning flags and a Kostenträgerrelevanz
 * value, each marked DataMember for serialization. Every setter compares the new value with its
 * backing field and returns early when they are equal. As a result, OnPropertyChanged fires only
 * on real changes and names the property by nameof.
 */
using Telrovik.BusinessObjects.Attributes;
using Telrovik.BusinessObjects.Extensions;
using Telrovik.BusinessObjects.Permissions;
using Telrovik.Shared;
using System;
using System.Runtime.Serialization;

namespace Telrovik.BusinessObjects.Business.Kostenart
{
    #region Documentation
    #line 1 "Controlling/Kostenart/Api/ListDto.md"
    /// <summary>
    /// Version einer Kostenart.
    /// </summary>
    #endregion
    [Serializable]
    [KnownType(typeof(ControllingKostenartListDto))]
    [KnownType(typeof(KostenartWithInfoDto))]
    [ExtendedPermissions(ExtendedPermission.Vollzugriff)]
    public class KostenartListDto : KostenartListBaseDto, IBusinessBaseBebuchbarDto
    {
        /// <summary>
        /// Setting true twice raises one notification; the second assignment returns before
        /// touching the field.
        /// </summary>
        [DataMember]
        public bool Artikelplanung
        {
            get => artikelplanung;
            set
            {
                if (artikelplanung == value)
                {
                    return;
                }

                artikelplanung = value;
                OnPropertyChanged(nameof(Artikelplanung));
            }
        }
        private bool artikelplanung;

        [DataMember]
        public bool ZentralePlanung
        {
            get => zentralePlanung;
            set
            {
                if (zentralePlanung == value)
                {
                    return;
                }

                zentralePlanung = value;
                OnPropertyChanged(nameof(ZentralePlanung));
            }
        }
        private bool zentralePlanung;

        /// <summary>
        /// Enum values compare with ==, so reassigning the current member raises nothing.
        /// </summary>
        [DataMember]
        public Kostenträgerrelevanz Kostenträgerrelevanz
        {
            get => kostenträgerrelevanz;
            set
            {
                if (value == kostenträgerrelevanz)
                {
                    return;
                }

                kostenträgerrelevanz = value;
                OnPropertyChanged(nameof(Kostenträgerrelevanz));
            }
        }
        private Kostenträgerrelevanz kostenträgerrelevanz;

    }
}
