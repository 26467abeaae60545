/*
 * Data contract fault with a single serialized Message, exposed via IHasMessage.
 */
using System.Runtime.Serialization;
using Telrovik.BusinessObjects.Errors;


namespace Telrovik.BusinessObjects.Archive
{
	[DataContract]
	public class GenericArchiveFault : IHasMessage
	{
		[DataMember]
		public string Message { get; set; }
	}
}
