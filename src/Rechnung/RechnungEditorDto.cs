/*
 * Carries an invoice into the editor together with the lists it chooses from: cost types, cost
 * centers, cost units, projects, people, tax keys, tag lists for invoices and splits, and invoice
 * previews held as Duplicates.
 */
namespace Telrovik.BusinessObjects.Rechnung
{
    using System.Collections.Generic;
    using Telrovik.BusinessObjects.Business.Kostenart;
    using Telrovik.BusinessObjects.Business.Kostenstelle;
    using Telrovik.BusinessObjects.Business.Kostenträger;
    using Telrovik.BusinessObjects.Business.Projekt;
    using Telrovik.BusinessObjects.Common;
    using Telrovik.BusinessObjects.Staff;

    public class RechnungEditorDto : EditorDto<RechnungDto>
    {
        public IEnumerable<RechnungKostenartListDto> Kostenarten { get; set; }
        public IEnumerable<KostenstelleListDto> Kostenstellen { get; set; }
        public IEnumerable<KostenträgerWithSteuerbarkeitListDto> Kostenträger { get; set; }
        public IEnumerable<ProjektWithPeriodListDto> Projekte { get; set; }
        public IEnumerable<PersonWithAbteilungIdListDto> People { get; set; }
        public IEnumerable<SteuerschlüsselDto> Steuerschlüssel { get; set; }
        public IEnumerable<string> RechnungTags { get; set; }
        public IEnumerable<string> AufteilungTags { get; set; }
        public IEnumerable<RechnungPreviewDto> Duplicates { get; set; }
        /// <summary>
        /// The flag is nullable, so "not determined" stays distinct from false.
        /// </summary>
        public bool? WasBankverbindungAlreadyUsed { get; set; }
    }
}
