/*
 * A downloaded tracking file: its name and content stream. The response that the stream is read
 * from stays open until the file is disposed.
 */
using System;
using System.IO;
using System.Net.Http;

namespace ObdeNo.Core
{
    public class TrackingFile : IDisposable
    {
        private readonly HttpResponseMessage _response;

        public TrackingFile(HttpResponseMessage response, Stream fileStream, string filename)
        {
            _response = response;
            FileStream = fileStream;
            Filename = filename;
        }

        public Stream FileStream { get; }
        public string Filename { get; }

        public void Dispose()
        {
            FileStream?.Dispose();
            _response?.Dispose();
        }
    }
}
