/*
 * Defines the WCF service contract that clients call: login and person data, cost-accounting
 * master data (Kostenart, Kostenstelle, Kostenträger, Projekt), Bilanz and Finanz positions,
 * capacities and permissions, bookings and their import, reports, allocation runs, settings,
 * orders, attachments and tasks, archive documents, and invoice review with escalations and
 * workflow definitions. Every operation is request-reply and declares the same six typed faults,
 * and a few add faults of their own. Arguments and results travel as serialized DTOs. Filters
 * travel as Serialize.Linq ExpressionNode trees, which the receiving side can rebuild into LINQ
 * expressions. Every argument is sent by value, so changes the server makes to a passed DTO never
 * reach the caller; only return values come back.
 */
using Telrovik.BusinessObjects.Authentication;
using Telrovik.BusinessObjects.Archive;
using Telrovik.BusinessObjects.Attachments;
using Telrovik.BusinessObjects.Business;
using Telrovik.BusinessObjects.Business.Kostenart;
using Telrovik.BusinessObjects.Business.Kostenstelle;
using Telrovik.BusinessObjects.Business.Kostenträger;
using Telrovik.BusinessObjects.Business.Projekt;
using Telrovik.BusinessObjects.Common;
using Telrovik.BusinessObjects.Controlling;
using Telrovik.BusinessObjects.Controlling.Bilanz.Finanzposition;
using Telrovik.BusinessObjects.Controlling.Bilanz.Bilanzposition;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Artikel;
using Telrovik.BusinessObjects.Controlling.Finanzcontrolling.Buchungen;
using Telrovik.BusinessObjects.Controlling.IBL;
using Telrovik.BusinessObjects.Controlling.Kapazitäten;
using Telrovik.BusinessObjects.Controlling.Umlagen;
using Telrovik.BusinessObjects.Editor;
using Telrovik.BusinessObjects.Errors;
using Telrovik.BusinessObjects.Import;
using Telrovik.BusinessObjects.Permissions;
using Telrovik.BusinessObjects.Rechnung;
using Telrovik.BusinessObjects.Rechnung.Eskalation;
using Telrovik.BusinessObjects.Rechnung.WorkflowDefinition;
using Telrovik.BusinessObjects.Reporting;
using Telrovik.BusinessObjects.Staff;
using Serialize.Linq.Nodes;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

namespace Telrovik.BusinessObjects
{
    /// <summary>
    /// ServiceContract sets no Name or Namespace, so the contract name comes from the interface and
    /// the namespace is the WCF default. Operation and action names come from the method names, so
    /// renaming the interface or any method here breaks clients built against the old contract. WCF
    /// needs unique operation names within a contract. An overload of an existing method therefore
    /// needs its own Name on OperationContract, or the host fails when it loads the contract. A
    /// fault type can be caught as a typed FaultException&lt;T&gt; only on the operations that list
    /// it.
    /// </summary>
    [ServiceContract]
    public interface ITelrovikService
    {
        #region Authentication

        /// <summary>
        /// The request carries no data, so the person returned can depend only on server-side state
        /// or the caller's channel context, such as the identity set by SetIsLoggedInAs.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        LoginPersonDto GetCurrentPerson();
        
        /// <summary>
        /// Takes no arguments. The client receives its own deserialized copy of ServerInfo, so
        /// changing that copy has no effect on the server.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ServerInfo GetServerInfo();

        /// <summary>
        /// A caller has two failure paths to handle: a false result and any of the six declared
        /// typed faults. Both passwords travel as plain string members of the message, so only the
        /// binding's transport or message security decides how they are protected in transit. A
        /// client can fetch the rules first through GetPasswordRequirements.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        bool ChangePassword(string oldPassword, string newPassword);
        
        /// <summary>
        /// Returns a PersonEditorDto, while SavePerson accepts a PersonDto. A client passes the
        /// editor object back only if that type can be assigned and serialized as a PersonDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        PersonEditorDto GetPerson(int id);
        
        /// <summary>
        /// Returns the PasswordRequirement object as a separate call from ChangePassword, so a
        /// client that checks a new password locally first is still subject to whatever
        /// ChangePassword itself decides.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        PasswordRequirement GetPasswordRequirements();
        
        /// <summary>
        /// Reads a group as GroupEditorDto by int id. Writes go through SaveGroup with a GroupDto,
        /// and removal goes through DeleteGroup with the same kind of int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        GroupEditorDto GetGroup(int id);
        
        #endregion
        #region Business

        /// <summary>
        /// Takes no arguments. GetKapazitätBaseObjects returns the same BaseObjectsDto type but
        /// narrows it by person and basis.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        BaseObjectsDto GetBaseObjects();
        /// <summary>
        /// Each of the four dimensions has its own ExpressionNode filter, so a caller can set any
        /// subset. The null defaults exist only in C#. Callers that share this interface assembly
        /// get them, but the service description does not carry default values, so a client proxy
        /// generated from metadata must pass all four arguments. The same holds for every optional
        /// parameter in this contract.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ControllingBaseObjectsDto GetControllingBaseObjects(ExpressionNode kostenartExpr = null, ExpressionNode kostenstelleExpr = null, ExpressionNode kostenträgerExpr = null, ExpressionNode projektExpr = null);

        /// <summary>
        /// showDeletedItems is required here and in the other preview lists (Kostenart,
        /// Kostenstelle, Kostenträger, Projekt, Bilanzposition, Finanzposition). The result is a
        /// ListDto of PersonPreviewDto, a different shape from the PersonListDto items that
        /// GetAllActivePeople returns.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<PersonPreviewDto> GetPersonList(bool showDeletedItems);
        
        /// <summary>
        /// WCF enumerates an IEnumerable result while it serializes the reply, after the method
        /// body has returned. A deferred query returned here therefore runs at that point, and it
        /// must not rely on anything the method releases before returning. The same applies to
        /// every IEnumerable result in this contract.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<PersonListDto> GetAllActivePeople();
        
        /// <summary>
        /// The input is wrapped in a PersonPictureRequest object. Members added to that data
        /// contract later leave the operation signature unchanged, unlike adding a method
        /// parameter.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        PersonPicture GetPersonPicture(PersonPictureRequest request);

        /// <summary>
        /// Takes no showDeletedItems flag, unlike the preview lists of the accounting dimensions,
        /// so the caller cannot choose whether deleted items appear.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<LeistungsgruppeDto> GetLeistungsgruppeList();

        /// <summary>
        /// Takes the same LeistungsgruppeDto type that the list returns, so a listed item can be
        /// edited and sent back directly. Only the int result comes back; any values the server
        /// sets on the saved object must be read again through GetLeistungsgruppeList.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveLeistungsgruppe(LeistungsgruppeDto dto);

        /// <summary>
        /// Even as a void operation this is request-reply, because IsOneWay is not set. The client
        /// waits until the server finishes, and any declared fault comes back to it.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteLeistungsgruppe(int id);

        /// <summary>
        /// Returns preview objects for groups and takes no deleted-items flag, unlike
        /// GetPersonList.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<GroupPreviewDto> GetGroupPreviewList();
        
        /// <summary>
        /// Returns GroupListDto items, while GetGroupPreviewList returns GroupPreviewDto inside a
        /// ListDto, so the two group lists are different shapes.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<GroupListDto> GetAllGroups();
        
        /// <summary>
        /// targetYear is a plain int, and the four dimension DTOs select what is carried over. The
        /// order is kostenstelle, kostenträger, kostenart, projekt.
        /// GetNonTransferablePlanbuchungenOfPreviousYear puts kostenart first instead, so named
        /// arguments keep the two calls aligned. The four DTO types differ, so a swapped typed
        /// argument fails to compile, but null literals fit any of the four slots.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void ApplyPlanbuchungenOfPreviousYear(int targetYear, KostenstelleListBaseDto kostenstelle, KostenträgerListBaseDto kostenträger, KostenartListDto kostenart, ProjektListBaseDto projekt, bool withKTrProj, bool setKTrToNullWhenForbidden);
        
        /// <summary>
        /// The request has the same target year, dimensions and withKTrProj as
        /// ApplyPlanbuchungenOfPreviousYear, in a different order. It has no
        /// setKTrToNullWhenForbidden argument, so its result cannot depend on that flag. The items
        /// are PlanbuchungDto, the type that SavePlanbuchung accepts.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<PlanbuchungDto> GetNonTransferablePlanbuchungenOfPreviousYear(int targetYear, KostenartListDto kostenart, KostenstelleListBaseDto kostenstelle, KostenträgerListBaseDto kostenträger, ProjektListBaseDto projekt, bool withKTrProj);
        
        /// <summary>
        /// Bookings are named only by int ids, not by DTOs, and fromForecast picks between two
        /// sources with one flag. An empty id sequence is a valid message. A lazy client-side query
        /// passed here is enumerated when the request is serialized.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void ApplyBuchungen(bool fromForecast, BasisDto target, IEnumerable<int> buchungIds);
        
        /// <summary>
        /// Takes only a target BasisDto and no source or id list, so anything else this operation
        /// needs has to come from server-side data.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void ApplyAnfangsbestände(BasisDto target);
        
        /// <summary>
        /// Both parameters have the same BasisDto type, so passing from and to in swapped order
        /// compiles without warning. The result items are PlanungsbuchungDto, a different type from
        /// the PlanbuchungDto items of GetNonTransferablePlanbuchungenOfPreviousYear.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<PlanungsbuchungDto> GetNonTransferableBuchungen(BasisDto from, BasisDto to);
        
        /// <summary>
        /// Takes the same from and to pair as GetNonTransferableBuchungen, plus
        /// setKTrToNullWhenForbidden. A client that checks first and then copies must pass
        /// identical bases in the same order to both calls. The two calls are separate requests, so
        /// data can change between them.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void CopyBuchungen(BasisDto from, BasisDto to, bool setKTrToNullWhenForbidden);
        
        /// <summary>
        /// Opens the Kostenart operations, which follow the same five-operation pattern as
        /// Kostenstelle, Kostenträger, Projekt, Bilanzposition and Finanzposition: preview list,
        /// read by id, empty editor under a parent, save of a base DTO with an int result, and
        /// delete by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<KostenartPreviewBaseDto> GetKostenartPreviewList(bool showDeletedItems);
        
        /// <summary>
        /// Returns KostenartEditorDto, while SaveKostenart accepts KostenartBaseDto.
        /// DataContractSerializer sends a derived instance through a base-typed parameter only if
        /// the derived type is registered as a known type. Otherwise serialization fails on the
        /// client before the request is sent. This rule applies to every BaseDto and Dto parameter
        /// in this contract.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        KostenartEditorDto GetKostenart(int id);
        
        /// <summary>
        /// Returns the same editor type as GetKostenart, but takes a parent KontengruppeListDto and
        /// isConcreteType instead of an id. Each family uses its own parent type: Geschäftsbereich
        /// for Kostenstelle, Geschäftsfeld for Kostenträger, Cluster for Projekt, and the two Ebene
        /// types for Bilanz and Finanz positions.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        KostenartEditorDto GetEmptyKostenart(KontengruppeListDto parent, bool isConcreteType);
        
        /// <summary>
        /// Only the int result returns; changes the server makes to the submitted KostenartBaseDto
        /// are not copied back, so an editor reloads through GetKostenart to see them.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveKostenart(KostenartBaseDto kostenartDto);
        
        /// <summary>
        /// Removal is addressed by int id alone, without a timestamp or DTO, so nothing in the
        /// request ties the delete to the version the client last read.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteKostenart(int kostenartId);
        
        /// <summary>
        /// Same preview-list shape as the Kostenart list, returning KostenstellePreviewBaseDto
        /// items filtered by the required showDeletedItems flag.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<KostenstellePreviewBaseDto> GetKostenstellePreviewList(bool showDeletedItems);
        
        /// <summary>
        /// Returns KostenstelleEditorDto by id; saving goes through the base type
        /// KostenstelleBaseDto, so the known-type rule described for Kostenart applies here too.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        KostenstelleEditorDto GetKostenstelle(int id);
        
        /// <summary>
        /// The parent of a new Kostenstelle is given as a GeschäftsbereichListDto together with
        /// isConcreteType.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        KostenstelleEditorDto GetEmptyKostenstelle(GeschäftsbereichListDto parent, bool isConcreteType);
        
        /// <summary>
        /// Accepts a KostenstelleBaseDto and returns only an int, following the Kostenart save
        /// pattern.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveKostenstelle(KostenstelleBaseDto kostenstelleDto);
        
        /// <summary>
        /// Deletes by a bare int id, like the other master-data deletes.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteKostenstelle(int kostenstelleId);
        
        /// <summary>
        /// The umlaut in Kostenträger is part of the operation and action names WCF derives from
        /// these method names, so clients on other stacks see it in the contract as written.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<KostenträgerPreviewBaseDto> GetKostenträgerPreviewList(bool showDeletedItems);
        
        /// <summary>
        /// Returns KostenträgerEditorDto by id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        KostenträgerEditorDto GetKostenträger(int id);
        
        /// <summary>
        /// The parent of a new Kostenträger is a GeschäftsfeldListDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        KostenträgerEditorDto GetEmptyKostenträger(GeschäftsfeldListDto parent, bool isConcreteType);

        /// <summary>
        /// Accepts KostenträgerBaseDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveKostenträger(KostenträgerBaseDto kostenträgerDto);
        
        /// <summary>
        /// Deletes by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteKostenträger(int kostenträgerId);
        
        /// <summary>
        /// Preview list for Projekt, with the same showDeletedItems flag as the other dimensions.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<ProjektPreviewBaseDto> GetProjektPreviewList(bool showDeletedItems);
        
        /// <summary>
        /// Returns ProjektEditorDto by id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ProjektEditorDto GetProjekt(int id);
        
        /// <summary>
        /// The parent of a new Projekt is a ClusterListDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ProjektEditorDto GetEmptyProjekt(ClusterListDto parent, bool isConcreteType);
        
        /// <summary>
        /// Accepts ProjektBaseDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveProjekt(ProjektBaseDto projektDto);
        
        /// <summary>
        /// Deletes by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteProjekt(int projektId);

        #endregion
        #region Bilanz

        /// <summary>
        /// Opens the Bilanz region, which repeats the five-operation master-data pattern for
        /// Bilanzposition and Finanzposition.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<BilanzpositionPreviewBaseDto> GetBilanzpositionPreviewList(bool showDeletedItems);
        
        /// <summary>
        /// Returns BilanzpositionEditorDto by id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        BilanzpositionEditorDto GetBilanzposition(int id);
        
        /// <summary>
        /// The parent of a new Bilanzposition is a BilanzpositionsebeneListDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        BilanzpositionEditorDto GetEmptyBilanzposition(BilanzpositionsebeneListDto parent, bool isConcreteType);

        /// <summary>
        /// Accepts BilanzpositionBaseDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveBilanzposition(BilanzpositionBaseDto bilanzpositionDto);
        
        /// <summary>
        /// Deletes by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteBilanzposition(int bilanzpositionId);
        
        /// <summary>
        /// Preview list of FinanzpositionPreviewBaseDto items.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<FinanzpositionPreviewBaseDto> GetFinanzpositionPreviewList(bool showDeletedItems);
        
        /// <summary>
        /// Returns FinanzpositionEditorDto by id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        FinanzpositionEditorDto GetFinanzposition(int id);
        
        /// <summary>
        /// The parent of a new Finanzposition is a FinanzpositionsebeneListDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        FinanzpositionEditorDto GetEmptyFinanzposition(FinanzpositionsebeneListDto parent, bool isConcreteType);

        /// <summary>
        /// Accepts FinanzpositionBaseDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveFinanzposition(FinanzpositionBaseDto finanzpositionDto);
        
        /// <summary>
        /// Deletes by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteFinanzposition(int finanzpositionId);
        
        /// <summary>
        /// Takes a bare int named id and returns FinanzpositionszuordnungKostenartDto items. This
        /// sits outside the five-operation pattern, so these assignments are read separately from
        /// GetFinanzposition.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<FinanzpositionszuordnungKostenartDto> GetKostenartenForFinanzposition(int id);

        #endregion
        #region Staff

        /// <summary>
        /// Writes a PersonDto and returns an int, while reads go through GetPerson as
        /// PersonEditorDto, so the two directions use different types.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SavePerson(PersonDto personDto);
        
        /// <summary>
        /// Deletes a person by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeletePerson(int personId);
        
        /// <summary>
        /// Writes a GroupDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveGroup(GroupDto groupDto);
        
        /// <summary>
        /// Deletes a group by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteGroup(int groupId);
        
        /// <summary>
        /// Takes no arguments, so the request gives no control over which people are affected, and
        /// the int result is the only feedback. As a request-reply call, the client waits for the
        /// whole run, up to its binding's send timeout.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int AnonymizePeople();

        #region Kapazitäten

        /// <summary>
        /// Returns KapazitätZeitraum items for one person id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<KapazitätZeitraum> GetKapazitätZeiträume(int personId);

        /// <summary>
        /// SaveKapazitätsverteilungen takes the same teilzeitblockId, year and quartal but gives
        /// quartal no default. A caller that read with the default must pass null explicitly when
        /// saving. The range of quartal is limited only by its byte type, so no range is enforced
        /// here beyond 0 to 255.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        KapazitätsverteilungenEditorDto GetKapazitätsverteilungen(int teilzeitblockId, int year, byte? quartal = null);

        /// <summary>
        /// from and until are nullable ints here, not DateTime values as in
        /// GetHistorizedPermissions. kostenstelleBaseId is optional, so a caller can omit any of
        /// the three narrowing arguments independently.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<PersonWithZeiträumeListDto> GetPeopleWithZeiträume(BasisDto basis, int? kostenstelleBaseId = null, int? from = null, int? until = null, bool includeKategorieVerteilung = false);
        
        /// <summary>
        /// quartal has no default here, unlike the matching read. The distributions travel as a
        /// collection of KostenstellenkapazitätDto, and an empty collection is a valid message.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveKapazitätsverteilungen(int teilzeitblockId, int year, byte? quartal, IEnumerable<KostenstellenkapazitätDto> kapazitätsverteilungen);
        
        /// <summary>
        /// Returns a KapazitätPersonInfo for one person id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        KapazitätPersonInfo GetKapazitätPersonInfo(int personId);
        
        /// <summary>
        /// Returns the same BaseObjectsDto type as GetBaseObjects, narrowed by a person id and a
        /// BasisDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        BaseObjectsDto GetKapazitätBaseObjects(int personId, BasisDto basis);

        #endregion

        /// <summary>
        /// Reads the permissions of one person as a PermissionedObjectsDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        PermissionedObjectsDto GetPermissionedObjectsForPerson(int personId);

        /// <summary>
        /// Returns the same PermissionedObjectsDto type as the person variant, but for a group id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        PermissionedObjectsDto GetPermissionedObjectsForGroup(int groupId);
        
        /// <summary>
        /// The argument order is the reverse of the read: the permission collection comes first and
        /// the person id second. Both read and write take an int id, so the types do not catch a
        /// mixed-up order with the group variant.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SavePermissionedObjectsForPerson(IEnumerable<PersonPermissionDto> permissions, int personId);
        
        /// <summary>
        /// Same shape as the person variant, but with GroupPermissionDto items and a group id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SavePermissionedObjectsForGroup(IEnumerable<GroupPermissionDto> permissions, int groupId); 
        
        /// <summary>
        /// from and until default to null. A DateTime crosses the wire carrying its Kind, and a
        /// Local value is converted to the receiver's local time. The Kind a client chooses
        /// therefore affects the instant the server sees.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<ObjectWithHistorizedPermissions> GetHistorizedPermissions(int personId, DateTime? from = null, DateTime? until = null);

        #endregion
        #region FiBu

        /// <summary>
        /// The parameter name says preview, but its type is PlanbuchungDto, the type
        /// GetNonTransferablePlanbuchungenOfPreviousYear returns. Only an int result comes back.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SavePlanbuchung(PlanbuchungDto planbuchungPreviewDto);
        
        /// <summary>
        /// Forecast and Plan deletes take a description string with the id. DeleteIstbuchung takes
        /// only the id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteForecastbuchung(int buchungId, string description);
        
        /// <summary>
        /// Accepts a ForecastbuchungDto and returns an int, like the Plan and Ist saves.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveForecast(ForecastbuchungDto forecastPreviewDto);
        
        /// <summary>
        /// Takes a description string as well as the id, matching DeleteForecastbuchung.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeletePlanbuchung(int buchungId, string description);
        
        /// <summary>
        /// Accepts an IstbuchungDto and returns an int. GetArchiveDataForIstbuchung later takes the
        /// same DTO type.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveIstbuchung(IstbuchungDto istbuchungPreviewDto);
        
        /// <summary>
        /// Unlike the Plan and Forecast deletes, this takes no description argument.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteIstbuchung(int buchungId);

        /// <summary>
        /// The result is keyed by BusinessBaseObjectListDto. Deserialized keys are new instances,
        /// so a client lookup with its own DTO object finds an entry only if the key type overrides
        /// Equals and GetHashCode; otherwise the client iterates the pairs. The expression filter
        /// defaults to null.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        Dictionary<BusinessBaseObjectListDto, int> GetCounts(BasisDto basis, BusinessBaseControllingGroupType groupType, ExpressionNode expression = null);
        
        /// <summary>
        /// Groups by two dimensions, aGroupType and bGroupType, over fromMonth and untilMonth. All
        /// of these are required. The filter has no default here, though as a reference type it can
        /// still be sent as null.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ControllingValueCollection GetSums(BasisDto basis, BusinessBaseControllingGroupType aGroupType, BusinessBaseControllingGroupType bGroupType, int fromMonth, int untilMonth, ExpressionNode filter);

        /// <summary>
        /// The argument order differs from GetSums: groupType comes before basis, and the months
        /// are nullable with defaults. The two leading types differ, so swapping them fails to
        /// compile. withKategorieVerteilung defaults to false.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ControllingValueCollection GetKapazitätenSums(BusinessBaseControllingGroupType groupType, BasisDto basis, ExpressionNode filter = null, int? fromMonth = null, int? untilMonth = null, bool withKategorieVerteilung = false);
        
        /// <summary>
        /// Uses the same optional filter, months and withKategorieVerteilung as GetKapazitätenSums,
        /// but takes no group type and returns individual KapazitätDto items instead of sums.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<KapazitätDto> GetKapazitäten(BasisDto basis, ExpressionNode filter = null, int? fromMonth = null, int? untilMonth = null, bool withKategorieVerteilung = false);
        
        /// <summary>
        /// Keys the result by BasisDto. As with GetCounts, client lookups with separately created
        /// BasisDto objects depend on that type's equality members. includeBilanzpositionKommentare
        /// is a required flag.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        Dictionary<BasisDto, IEnumerable<PlankommentarDto>> GetKommentare(IEnumerable<BasisDto> basen, bool includeBilanzpositionKommentare);
        
        /// <summary>
        /// Takes the same BasisDto collection input as GetKommentare, with the same key-equality
        /// rule for the dictionary result.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        Dictionary<BasisDto, IEnumerable<ControllingColumnValue>> GetSteigerungColumnValues(IEnumerable<BasisDto> basen);
        
        /// <summary>
        /// Unlike most saves, this returns nothing, so the client gets no id back and reads the
        /// result through GetSteigerung.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveSteigerung(SteigerungDto steigerungDto);
        
        /// <summary>
        /// Addressed by two ints, kostenartId and wirtschaftsjahr, rather than a single id.
        /// Swapping them compiles, because both are int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        SteigerungDto GetSteigerung(int kostenartId, int wirtschaftsjahr);
        
        /// <summary>
        /// Returns every Planstand in a ListDto and takes no filter arguments.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<PlanstandDto> GetPlanstandList();
        
        /// <summary>
        /// SavePlanstand returns an int, while SetPlanstand takes the same PlanstandDto type and
        /// returns nothing. The two names are separate operations, so they are not interchangeable
        /// in the contract.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SavePlanstand(PlanstandDto dto);
        
        /// <summary>
        /// Accepts a PlanstandDto and returns void, so the caller learns of failure only through a
        /// declared fault.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SetPlanstand(PlanstandDto planstandDto);
        
        /// <summary>
        /// Returns BasisDto items and takes no arguments.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<BasisDto> GetPlanstandTargets();
        
        /// <summary>
        /// Returns void. PlankommentarDto items are read back through GetKommentare.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SavePlankommentar(PlankommentarDto plankommentarDto);
        
        /// <summary>
        /// Identifies the comment by a business object and a basis pair rather than by an id. The
        /// BasisDto here is the same type GetKommentare uses as its dictionary key.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeletePlankommentar(BusinessBaseObjectListDto businessBaseObjectListDto, BasisDto basisDto);

        /// <summary>
        /// Every import operation except ReadImport, IsParserActive and the rule and parser queries
        /// is scoped by a BasisDto.BasisType. Callers must pass the same value throughout one
        /// import so that list, edit, validate and write act on the same set.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ImportbuchungListDto GetImportbuchungList(bool showErrorsOnly, BasisDto.BasisType basisType);
        
        /// <summary>
        /// Takes the BasisType next to the DTO, so the same ImportbuchungDto can be saved under
        /// different types depending on the argument.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveImportbuchung(ImportbuchungDto dto, BasisDto.BasisType basisType);
        
        /// <summary>
        /// Deletes by a collection of int ids under one BasisType. An empty collection is a valid
        /// request.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteImportbuchungen(IEnumerable<int> ids, BasisDto.BasisType basisType);
        
        /// <summary>
        /// Takes only the BasisType, so it acts on the whole import set of that type.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void ClearImportList(BasisDto.BasisType basisType);
        
        /// <summary>
        /// Adds ImportbuchungDto items in one request under a single BasisType.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void AddImportbuchungen(IEnumerable<ImportbuchungDto> importbuchungen, BasisDto.BasisType basisType);
        
        /// <summary>
        /// Its only input is an ImportUpload object with no separate BasisType argument, unlike the
        /// other import operations, so any type selection has to travel inside ImportUpload.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void ReadImport(ImportUpload importData);
        
        /// <summary>
        /// Takes only a BasisType and returns void. AreAllImportbuchungenValid and IsImportActive
        /// are separate requests, so their answers can change before this call runs.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void WriteImport(BasisDto.BasisType basisType);
        
        /// <summary>
        /// Returns a bool for one BasisType. It does not return which entries failed;
        /// GetImportbuchungList with showErrorsOnly set lists them.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        bool AreAllImportbuchungenValid(BasisDto.BasisType basisType);
        
        /// <summary>
        /// Returns a bool for one BasisType. The answer reflects one moment only, because later
        /// calls are separate requests.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        bool IsImportActive(BasisDto.BasisType basisType);
        
        /// <summary>
        /// timeout defaults to 30, and the unit is whatever the service applies. As with every
        /// default, a metadata-generated client must pass it explicitly. This timeout is distinct
        /// from the binding's own send timeout, which still bounds the whole call.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        bool IsParserActive(int timeout = 30);
        
        /// <summary>
        /// Returns ImportParserInfo items and takes no BasisType.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<ImportParserInfo> GetImportParserInfos();
        
        /// <summary>
        /// Returns the full set of ImportRule items.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<ImportRule> GetImportRules();
        
        /// <summary>
        /// Sends ImportRule items as one collection, the same type GetImportRules returns, so a
        /// client can edit the read set and send it back.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveImportRules(IEnumerable<ImportRule> rules);
        
        /// <summary>
        /// The result is nullable, so callers must handle a response with no value as well as a
        /// date.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        DateTime? GetLastImportDate();        

        /// <summary>
        /// count is required, while the two flags default to false. The expression travels as a
        /// Serialize.Linq node over BuchungDto queries. A null expression is still representable,
        /// because the type is a reference type.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<BuchungDto> SearchBuchungen(ExpressionNode expression, int count, bool excludeDeletedItems = false, bool stornoScopeInside = false);

        #endregion
        #region Reports

        /// <summary>
        /// Returns ReportDto items and takes no arguments.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<ReportDto> GetStandaloneReports();
        
        /// <summary>
        /// Returns a Stream. WCF closes the service-side stream after it writes the reply, and the
        /// client must close the stream it receives. With buffered transfer the whole report is
        /// held in memory and must fit the client's maximum received message size.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        Stream GetReportWithParameters(string reportName, ReportExportFormatType format, ReportParameterDto[] parameters);
        
        /// <summary>
        /// Adds a currentObject typed as the base Dto. Any derived DTO passed here must be a known
        /// type for the serializer. The Stream ownership of GetReportWithParameters applies here
        /// too.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        Stream GetReportForObjectWithParameters(string reportName, ReportExportFormatType format, ReportParameterDto[] parameters, Dto currentObject);

        #endregion
        #region Permissions

        /// <summary>
        /// Sends the list together with the object it belongs to, typed as base Dto, so the
        /// known-type rule applies to baseDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveAccessControlList(AccessControlListDto aclDto, Dto baseDto);

        /// <summary>
        /// Reads the AccessControlListDto for an object passed as Dto. It is the same argument type
        /// that SaveAccessControlList takes as its second parameter.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        AccessControlListDto GetAccessControlList(Dto dto);
        
        /// <summary>
        /// Returns PersonalkategorieDto items with no filter.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<PersonalkategorieDto> GetPersonalkategories();
        
        /// <summary>
        /// Declares ObjectInUseFault in addition to the six shared faults; only this operation and
        /// SaveLeistungstyps do. A client catches FaultException&lt;ObjectInUseFault&gt;
        /// separately. The categories are sent as one collection.
        /// </summary>
        [FaultContract(typeof(ObjectInUseFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SavePersonalkategories(IEnumerable<PersonalkategorieDto> personalkategorien);
        
        /// <summary>
        /// Returns LeistungstypDto items with no filter.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<LeistungstypDto> GetLeistungstyps();
        
        /// <summary>
        /// Like SavePersonalkategories, this also declares ObjectInUseFault and takes the whole
        /// collection.
        /// </summary>
        [FaultContract(typeof(ObjectInUseFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveLeistungstyps(IEnumerable<LeistungstypDto> leistungstyps);

        /// <summary>
        /// GetSteuerschlüssels and GetAllSteuerschlüssels both return SteuerschlüsselDto items and
        /// take no arguments. Only the operation name tells them apart in the contract.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<SteuerschlüsselDto> GetSteuerschlüssels();
        
        /// <summary>
        /// Returns the same SteuerschlüsselDto type as GetSteuerschlüssels.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<SteuerschlüsselDto> GetAllSteuerschlüssels();

        /// <summary>
        /// Unlike the other collection saves in this region, it declares no ObjectInUseFault.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveSteuerschlüssels(IEnumerable<SteuerschlüsselDto> steuerschlüssels);
        
        /// <summary>
        /// The expression is optional and defaults to null. It travels as a Serialize.Linq node,
        /// like the other filter parameters.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<ArtikelListDto> GetArtikel(ExpressionNode expression = null);

        /// <summary>
        /// The three ids are nullable but have no defaults, and showDeletedItems is required, so
        /// every caller passes all four arguments.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ArtikelstammListDto GetArtikelList(int? kostenartId, int? kostenstelleId, int? kostenträgerId, bool showDeletedItems);

        /// <summary>
        /// Accepts an ArtikelDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveArtikel(ArtikelDto artikel);
        
        /// <summary>
        /// Deletes an Artikel by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteArtikel(int artikelId);
        
        #endregion
        #region Verteilung

        /// <summary>
        /// Returns a preview list of Verteilungsschlüssel for one BasisDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        VerteilungsschlüsselPreviewListDto GetVerteilungsschlüssel(BasisDto basis);
        
        /// <summary>
        /// Addressed by an id plus a VerteilungsschlüsselType. DeleteVerteilungsschlüssel takes the
        /// same pair, while SaveVerteilungsschlüssel takes only the DTO.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        VerteilungsschlüsselEditorDto GetSingleVerteilungsschlüssel(int schlüsselId, VerteilungsschlüsselType type);
        
        /// <summary>
        /// Takes the same id and type pair as GetSingleVerteilungsschlüssel.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteVerteilungsschlüssel(int schlüsselId, VerteilungsschlüsselType type);
        
        /// <summary>
        /// Accepts a VerteilungsschlüsselDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveVerteilungsschlüssel(VerteilungsschlüsselDto verteilungsschlüssel);
        
        /// <summary>
        /// Returns the BasisDto values that can be chosen for one VerteilungsschlüsselType.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<BasisDto> GetAvailableBasis(VerteilungsschlüsselType type);

        /// <summary>
        /// showDeletedItems is required, together with the BasisDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        UmlagePreviewListDto GetUmlagen(BasisDto basis, bool showDeletedItems);
        
        /// <summary>
        /// Addressed by a whole UmlagePreviewDto rather than an id, so the client passes an item
        /// from GetUmlagen. DeleteUmlage uses the same argument.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        UmlageEditorDto GetUmlage(UmlagePreviewDto umlage);
        
        /// <summary>
        /// Accepts an UmlageDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveUmlage(UmlageDto umlage);
        
        /// <summary>
        /// Takes the preview object, matching GetUmlage.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteUmlage(UmlagePreviewDto umlage);
        
        /// <summary>
        /// Both parameters are BasisDto, so swapping basis and kapazitätenBasis compiles. The
        /// UmlageCheckResult is not passed on to StartUmlageCalculation; it is a separate request.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        UmlageCheckResult CheckUmlagenForErrors(BasisDto basis, BasisDto kapazitätenBasis);
        
        /// <summary>
        /// The two BasisDto parameters sit first and third, with a Hochrechnung between them,
        /// unlike CheckUmlagenForErrors, where they are adjacent. The call is request-reply but
        /// returns void. Progress is read through GetUmlageCalculationStatus.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void StartUmlageCalculation(BasisDto basis, Hochrechnung hochrechnung, BasisDto kapazitätenbasis);
        
        /// <summary>
        /// Returns a KostenstellenSummeListDto for one BasisDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        KostenstellenSummeListDto GetNichtUmverteilteKostenstellen(BasisDto basis);

        /// <summary>
        /// Takes no arguments, so the status returned cannot be tied to a particular basis by the
        /// request.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        UmlageCalculationStatus GetUmlageCalculationStatus();
        #endregion
        #region Settings

        /// <summary>
        /// Returns a bool for one person id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        bool IsPersonResponsibleOrSubstitute(int personId);
        
        /// <summary>
        /// Returns SystemSettingsDto, the same type SaveSettings accepts, so a member added to it
        /// is both read and written.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        SystemSettingsDto GetSettings();

        /// <summary>
        /// Sends the whole SystemSettingsDto and returns nothing.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveSettings(SystemSettingsDto settings);

        #endregion
        #region Misc

        /// <summary>
        /// Takes a PersonListDto, the type GetLoginableUsers returns, so an item from that list can
        /// be passed directly.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SetIsLoggedInAs(PersonListDto person);

        /// <summary>
        /// Takes no argument, so it can undo only the state set by SetIsLoggedInAs for the caller's
        /// own context.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void RemoveIsLoggedInAs();
        
        /// <summary>
        /// Returns PersonListDto items, suitable as input for SetIsLoggedInAs.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<PersonListDto> GetLoginableUsers();

        /// <summary>
        /// Returns the logo declared as MemoryStream rather than Stream. The client owns and closes
        /// what it receives.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        MemoryStream GetLogo();

        /// <summary>
        /// Takes only a base-typed Dto, so the known-type rule decides which derived objects can be
        /// sent.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void Relocate(Dto dto);

        #endregion
        #region IBL

        /// <summary>
        /// Returns a VerteilungsartList rather than the ListDto wrapper used elsewhere, with the
        /// required showDeletedItems flag.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        VerteilungsartList GetVerteilungsartList(bool showDeletedItems);
        
        /// <summary>
        /// Accepts a VerteilungsartDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveVerteilungsart(VerteilungsartDto verteilungsart);
        
        /// <summary>
        /// Deletes a Verteilungsart by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteVerteilungsart(int id);
        
        /// <summary>
        /// Returns VerteilungsartListDto items, the type GetUmverteilung and GetUmverteilungList
        /// require as their verteilungsart argument.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<VerteilungsartListDto> GetAvailableVerteilungsarten();
        
        /// <summary>
        /// Needs the VerteilungsartListDto next to the id, while DeleteUmverteilung takes the id
        /// alone.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        UmverteilungEditorDto GetUmverteilung(int id, VerteilungsartListDto verteilungsart);
        
        /// <summary>
        /// from and until are plain DateTime values and cannot be null here, unlike the nullable
        /// bounds in GetHistorizedPermissions. Their Kind affects the instant the server sees.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<UmverteilungPreviewDto> GetUmverteilungList(VerteilungsartListDto verteilungsart, DateTime from, DateTime until);
        
        /// <summary>
        /// Accepts an UmverteilungDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveUmverteilung(UmverteilungDto umverteilung);
        
        /// <summary>
        /// Takes only the int id, without the Verteilungsart that the read requires.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteUmverteilung(int id);
        
        /// <summary>
        /// Preview list of Auftragsart, with the required showDeletedItems flag.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<AuftragsartPreviewDto> GetAuftragsartList(bool showDeletedItems);
        
        /// <summary>
        /// Returns AuftragsartEditorDto by id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        AuftragsartEditorDto GetAuftragsart(int id);
        
        /// <summary>
        /// Accepts an AuftragsartDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveAuftragsart(AuftragsartDto dto);
        
        /// <summary>
        /// Deletes an Auftragsart by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteAuftragsart(int id);
        
        /// <summary>
        /// includeFinished is required, and the Auftragsart is given as the list type
        /// GetAvailableAuftragsarten returns.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ListDto<AuftragPreviewDto> GetAuftragList(AuftragsartListDto auftragsart, bool includeFinished);
        
        /// <summary>
        /// Like GetUmverteilung, this needs the type object next to the id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        AuftragEditorDto GetAuftrag(int id, AuftragsartListDto auftragsart);

        /// <summary>
        /// Accepts an AuftragDto and returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveAuftrag(AuftragDto dto);
        
        /// <summary>
        /// Takes only the int id, without the Auftragsart that the read requires.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteAuftrag(int id);
        
        /// <summary>
        /// Returns AuftragsartListDto items for use as arguments to GetAuftragList and GetAuftrag.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<AuftragsartListDto> GetAvailableAuftragsarten();

        /// <summary>
        /// Uploads return AttachedFileInfo. AttachmentRemoteFileInfo is the upload request here and
        /// the download result in DownloadFile, so a change to it affects both directions.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        AttachedFileInfo UploadFile(AttachmentRemoteFileInfo request);
        
        /// <summary>
        /// Takes an AttachmentDownloadRequest and returns the same AttachmentRemoteFileInfo type
        /// that UploadFile accepts.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        AttachmentRemoteFileInfo DownloadFile(AttachmentDownloadRequest request);
        
        /// <summary>
        /// Takes the file id and the owning entity as a base-typed Dto, so the known-type rule
        /// applies.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteFile(int fileId, Dto entityDto);
        
        /// <summary>
        /// Unlike most saves, this returns the TaskDto itself, so server-set values reach the
        /// client without another read. It also declares TaskEntityNotPermissionedFault, which only
        /// AddTask and EditTask list.
        /// </summary>
        [FaultContract(typeof(TaskEntityNotPermissionedFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        TaskDto AddTask(TaskDto dto, Dto entityDto);
        
        /// <summary>
        /// newStatus is nullable without a default, and comment and entityDto are required. The
        /// result is again a TaskDto, and TaskEntityNotPermissionedFault is declared as for
        /// AddTask.
        /// </summary>
        [FaultContract(typeof(TaskEntityNotPermissionedFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        TaskDto EditTask(TaskDto dto, TaskStatus? newStatus, string comment, Dto entityDto);
        
        /// <summary>
        /// Both flags are required. It returns TaskListItemDto items rather than TaskDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<TaskListItemDto> GetOwnTasks(bool showCreatedTasks, bool showInactiveTasks);
        
        /// <summary>
        /// Returns TaskEditorDto by task id, a different type from the TaskDto used by AddTask and
        /// EditTask.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        TaskEditorDto GetTask(int taskId);
        
        #endregion
        #region Archive

        /// <summary>
        /// Takes a whole IstbuchungDto rather than an id. It declares ArchiveDocumentNotFoundFault
        /// and GenericArchiveFault, which only this operation and GetDocument list.
        /// </summary>
        [FaultContract(typeof(ArchiveDocumentNotFoundFault))]
        [FaultContract(typeof(GenericArchiveFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        ArchiveData GetArchiveDataForIstbuchung(IstbuchungDto dto);
        
        /// <summary>
        /// Addressed by a Guid token and returns a Stream, with the same two archive faults. The
        /// stream ownership and buffering rules of the report operations apply.
        /// </summary>
        [FaultContract(typeof(ArchiveDocumentNotFoundFault))]
        [FaultContract(typeof(GenericArchiveFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        Stream GetDocument(Guid token);

        #endregion
        #region Rechnung

        /// <summary>
        /// Only the query object is required. sortPropertyName is a string, so the compiler cannot
        /// check it against the DTO's properties. ascending defaults to true, and the count and
        /// date bounds default to null.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        RechnungListDto GetRechnungen(RechnungListQuery rechnungListQuery,
                                      string sortPropertyName = null, 
                                      bool ascending = true, 
                                      int? maxCount = null,
                                      DateTime? minDate = null, 
                                      DateTime? maxDate = null);

        /// <summary>
        /// Returns RechnungEditorDto by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        RechnungEditorDto GetRechnung(int id);

        /// <summary>
        /// identNr is nullable but has no default, so callers pass null explicitly. SetKreditor
        /// takes identNr as a non-nullable int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<KontoDto> GetKontoSuggestionList(int? identNr);

        /// <summary>
        /// prüfungId is optional and defaults to null. The result is a PrüfungInfo.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        PrüfungInfo GetNextPrüfung(int rechnungId, int? prüfungId = null);

        /// <summary>
        /// Declares FieldsReadOnlyFault, FiBuExceptionBaseFault and
        /// OperationPartiallyCompletedFault on top of the six shared faults. Each can be caught as
        /// its own FaultException&lt;T&gt;. Among these operations, only SaveRechnung and
        /// SetKreditor declare FieldsReadOnlyFault.
        /// </summary>
        [FaultContract(typeof(FieldsReadOnlyFault))]
        [FaultContract(typeof(FiBuExceptionBaseFault))]
        [FaultContract(typeof(OperationPartiallyCompletedFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveRechnung(RechnungDto dto);

        /// <summary>
        /// aufteilungId is nullable, and rechnungModifiedAt travels with the ids, like in
        /// RevertPrüfungsergebnis, SetKreditor and AufteilungWeitergeben.
        /// DuplicateRechnungTransferredFault is declared only here, together with
        /// FiBuExceptionBaseFault and OperationPartiallyCompletedFault.
        /// </summary>
        [FaultContract(typeof(FiBuExceptionBaseFault))]
        [FaultContract(typeof(OperationPartiallyCompletedFault))]
        [FaultContract(typeof(DuplicateRechnungTransferredFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void CreatePrüfungsergebnis(int prüfungId, int objektId, int? aufteilungId, DateTime rechnungModifiedAt, PrüfungsergebnisResult result, string comment);

        /// <summary>
        /// Addressed by the result's own id rather than prüfungId, and takes rechnungModifiedAt and
        /// a comment. It declares only the six shared faults.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void RevertPrüfungsergebnis(int prüfungsergebnisId, DateTime rechnungModifiedAt, string comment);

        /// <summary>
        /// deferDate is nullable but has no default, so callers pass null explicitly. Unlike
        /// CreatePrüfungsergebnis, no modification timestamp is sent.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeferRechnung(int rechnungId, string comment, DateTime? deferDate);
        
        /// <summary>
        /// Takes only the invoice id, without a comment or timestamp.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void RevertDeferRechnung(int rechnungId);
        
        /// <summary>
        /// Besides the shared faults, it declares OperationPartiallyCompletedFault, which
        /// RestartRechnung does not.
        /// </summary>
        [FaultContract(typeof(OperationPartiallyCompletedFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void RejectRechnung(int rechnungId, string comment);

        /// <summary>
        /// Takes the same id and comment as RejectRechnung, but declares only the six shared
        /// faults.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void RestartRechnung(int rechnungId, string comment);

        /// <summary>
        /// Takes several search terms and a single KreditorDtoSearchField value that selects the
        /// fields to search.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<KreditorDto> FindKreditors(IEnumerable<string> searchTerms, KreditorDtoSearchField searchFields);

        /// <summary>
        /// Returns only int and string pairs rather than KreditorDto, and takes no search-field
        /// selector.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<KeyValuePair<int, string>> FindKreditorsOfRechnungen(IEnumerable<string> searchTerms);

        /// <summary>
        /// identNr is a non-nullable int here, and rechnungModifiedAt is sent with it. It declares
        /// FieldsReadOnlyFault and OperationPartiallyCompletedFault in addition to the shared
        /// faults.
        /// </summary>
        [FaultContract(typeof(FieldsReadOnlyFault))]
        [FaultContract(typeof(OperationPartiallyCompletedFault))]
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SetKreditor(int rechnungId, DateTime rechnungModifiedAt, int identNr);
        
        /// <summary>
        /// Returns every escalation together with its notifications, as
        /// EskalationWithNotificationsDto.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<EskalationWithNotificationsDto> GetAllEskalations();

        /// <summary>
        /// Accepts the same EskalationWithNotificationsDto type that GetAllEskalations returns, and
        /// returns an int.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        int SaveEskalation(EskalationWithNotificationsDto dto);
        
        /// <summary>
        /// Deletes an escalation by int id.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void DeleteEskalation(int id);
        
        /// <summary>
        /// Takes raw values rather than an id, so it can be called for data that has not been
        /// saved. zahlungsfrist and each entry of skontoTage are bytes, so no value above 255 can
        /// be sent. An empty array and null are both representable.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        EskalationDto GetCurrentEskalation(DateTime createdAt, DateTime prüfungChangedAt, byte? zahlungsfrist, byte[] skontoTage);

        /// <summary>
        /// kostenstelleId and personId are both nullable, so the signature alone allows neither,
        /// one or both. modifiedAt travels with the request. The two target lists come from
        /// GetWeitergabeTargets.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void AufteilungWeitergeben(int aufteilungId, int? kostenstelleId, int? personId, string kommentar, DateTime modifiedAt);
        
        /// <summary>
        /// Returns a value tuple. The names kostenstellen and personen exist only in C#, so
        /// metadata-generated clients see the positional items instead.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        (IEnumerable<KostenstelleListDto> kostenstellen, IEnumerable<PersonWithAbteilungListDto> personen) GetWeitergabeTargets();
        
        /// <summary>
        /// Returns one NotificationConfiguration object.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        NotificationConfiguration GetNotificationConfiguration();
        
        /// <summary>
        /// Takes two NotificationEvents values instead of the NotificationConfiguration that the
        /// read returns, so a client unpacks the read result before saving.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveNotificationConfiguration(NotificationEvents immediateNotifications, NotificationEvents dailyNotifications);

        /// <summary>
        /// GetTags and GetAllTags both return TagDto items and take no arguments. Only the
        /// operation names tell them apart.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<TagDto> GetTags();
        
        /// <summary>
        /// Returns the same TagDto type as GetTags.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<TagDto> GetAllTags();
        
        /// <summary>
        /// Sends TagDto items as one collection and returns nothing.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveTags(IEnumerable<TagDto> tags);

        /// <summary>
        /// Addressed by a base-typed Dto, so the known-type rule applies.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<EditorActionDto> GetEditorActions(Dto dto);
        
        /// <summary>
        /// Takes the owning Dto and the EditorActionDto collection, the same types as the read.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveEditorActions(Dto dto, IEnumerable<EditorActionDto> editorActions);

        /// <summary>
        /// workflowDefinitionId is nullable but has no default. The result is a collection even
        /// when an id is given.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<WorkflowDto> GetWorkflowDefinitions(int? workflowDefinitionId);
        
        /// <summary>
        /// Returns nothing, unlike SaveEskalation, so a client gets no id back for a new workflow
        /// definition.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        void SaveWorkflowDefinition(WorkflowDto workflowDto);

        /// <summary>
        /// from and until are nullable but, unlike GetHistorizedPermissions, have no defaults, so
        /// every caller passes all three arguments.
        /// </summary>
        [FaultContract(typeof(ArgumentFault))]
        [FaultContract(typeof(EntityNotFoundFault))]
        [FaultContract(typeof(InvalidOperationFault))]
        [FaultContract(typeof(SecurityFault))]
        [FaultContract(typeof(ValidationFault))]
        [FaultContract(typeof(ConcurrencyFault))]
        [OperationContract]
        IEnumerable<HistorizedPrüfungPermission> GetHistorizedPrüfungPermissions(int prüfungId, DateTime? from, DateTime? until);
        
        #endregion
    }
}
