/*
 * WCF message contracts for a person's picture. The request carries the person Id and an optional
 * After timestamp. The response puts its HasData and HasChanged flags in headers and the picture
 * stream as the only body member, as streamed WCF messages require. Disposing the response closes
 * and drops the stream.
 */
using System;
using System.IO;
using System.ServiceModel;

namespace Telrovik.BusinessObjects.Staff
{
    [MessageContract]
    public class PersonPictureRequest
    {
        [MessageBodyMember]
        public int PersonId { get; set; }

        [MessageBodyMember]
        public DateTime? After { get; set; }
    }

    [MessageContract]
    public class PersonPicture : IDisposable
    {
        [MessageHeader]
        public bool HasData { get; set; }

        [MessageHeader]
        public bool HasChanged { get; set; }

        [MessageBodyMember]
        public Stream FileByteStream { get; set; }

        #region IDisposable Support

        /// <summary>
        /// Guards against closing the stream twice when Dispose is called repeatedly.
        /// </summary>
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if(FileByteStream != null)
                    {
                        FileByteStream.Close();
                        FileByteStream = null;
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}
