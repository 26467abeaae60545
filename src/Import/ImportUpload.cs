using System;
using System.IO;
using System.ServiceModel;

namespace Telrovik.BusinessObjects.Import
{
	/// <summary>
	/// Enthält Dateien(Streams), die für den Dateiimport hochgeladen werden.
	/// </summary>
	[MessageContract]
	public sealed class ImportUpload : IDisposable
	{
		public ImportUpload() { }

		public ImportUpload(string selectedParser, Stream stream)
		{
			ImportType = selectedParser;
			Stream = stream;
		}

		/// <summary>
		/// The receiver must process this header or reject the message.
		/// </summary>
		[MessageHeader(MustUnderstand = true)]

		public string ImportType { get; set; }

		/// <summary>
		/// Stream, der die hochzuladende Datei enthält.
		/// </summary>
		[MessageBodyMember(Order = 1)]
		public Stream Stream;

		public void Dispose()
		{
			if (Stream == null)
				return;

			// Closes the stream given to the constructor. Clearing the field makes later Dispose
			// calls do nothing.
			Stream.Close();
			Stream = null;
		}
	}
}
