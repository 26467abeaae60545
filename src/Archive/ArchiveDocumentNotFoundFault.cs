/*
 * Data contract fault that carries one serialized Message string, exposed through IHasMessage.
 */
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Errors;


namespace Telrovik.BusinessObjects.Archive
{
	[DataContract]
	public class ArchiveDocumentNotFoundFault : IHasMessage
	{
		[DataMember]
		public string Message { get; set; }
	}
}
