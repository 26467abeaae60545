/*
 * WCF contract for a background agent process. It offers server info, escalated invoices with
 * their notification receivers, immediate and daily notification events, and control of the
 * import: clearing the import list, reading uploaded data, writing it, checking validity and
 * querying whether import, parser or writing are active and when the last import ran.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Import;
using Telrovik.BusinessObjects.Rechnung;
using ImportParserInfo = Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen.ImportParserInfo;

namespace Telrovik.BusinessObjects
{
    [ServiceContract]
    public interface ITelrovikAgentsService
    {
        [OperationContract]
        ServerInfo GetServerInfo();

        [OperationContract]
        IEnumerable<RechnungWithNotificationReceivers> GetEskalierteRechnungen();

        [OperationContract]
        IEnumerable<RechnungEvents> GetImmediateNotificationEvents();

        [OperationContract]
        void ClearImmediateNotificationEvents();

        /// <summary>
        /// Returns daily events from the given point in time onward; the caller chooses the start.
        /// </summary>
        [OperationContract]
        IEnumerable<RechnungEvents> GetDailyNotificationEvents(DateTime since);

        [OperationContract]
        void ClearImportList();

        [OperationContract]
        void ReadImport(ImportUpload importData);

        [OperationContract]
        void WriteImport();

        [OperationContract]
        bool AreAllImportbuchungenValid();

        [OperationContract]
        bool IsImportActive();

        /// <summary>
        /// A C# caller that omits timeout passes 30, since the default is compiled into the calling
        /// code.
        /// </summary>
        [OperationContract]
        bool IsParserActive(int timeout = 30);

        [OperationContract]
        IEnumerable<ImportParserInfo> GetImportParserInfos();

        [OperationContract]
        DateTime? GetLastImportDate();

        [OperationContract]
        bool IsWriteActive(int timeout = 30);
    }
}
