/*
 * Sends a damage report with a POST to the damage report address of its machine, authorized as
 * the signed-in user: a multipart form with the report as JSON and the content of each document's
 * file, read through the file picker service. While the files go out it publishes
 * UpdateProgressMessage (bytes sent, bytes in all); cancelling the token stops the transfer. A
 * status other than success becomes a DamageReportBackendException.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Plugins.Messenger;
using Newtonsoft.Json;
using QuasaDex.Network.Core.Http;

namespace ObdeNo.Core
{
    /// <summary>
    /// Sends one report as a multipart POST and reports upload progress through the messenger.
    /// </summary>
    public class DamageReportBackendService : AbstractBackendService, IDamageReportBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;
        private readonly IFilePickerService _filePickerService;
        private readonly IMvxMessenger _messenger;

        public DamageReportBackendService(IBackendUrlProviderService backendUrlProviderService, INMHttpClientPool httpClientPool, IEnsureAuthorizationService ensureAuthorizationService, IAuthorizationProcessService authorizationProcessService,
            IFilePickerService filePickerService, IMvxMessenger messenger) : base(httpClientPool, ensureAuthorizationService, authorizationProcessService)
        {
            _backendUrlProviderService = backendUrlProviderService;
            _filePickerService = filePickerService;
            _messenger = messenger;
        }

        public async Task SaveDamageReport(DamageReport damageReport, CancellationTokenSource cancellationTokenSource)
        {
            // Whatever TryCallRequiringAuthorization returns is discarded; the lambda reaches its
            // return of true only after the server accepted the report.
            await _ensureAuthorizationService.TryCallRequiringAuthorization(async accessToken =>
            {
                // A report with no documents still goes out, with only the JSON part and a
                // progress total of 0.
                var documents = damageReport.Documents ?? new DamageReportDocument[0];
                // The total is the sum of the Length values stored on the documents, not of the
                // streams. For example, files of 1,000 and 3,000 bytes give 4,000. All file parts
                // share this one message, so progress adds up across files.
                var progress = new UpdateProgressMessage(this, 0, documents.Sum(document => document.Length));
                // The whole report, including its Documents metadata, is serialized into the part
                // named damageReport.
                var content = new MultipartFormDataContent { { new StringContent(JsonConvert.SerializeObject(damageReport), Encoding.UTF8, "application/json"), "damageReport" } };
                foreach (var document in documents)
                {
                    // Each file part is named by the document's id and carries the document's name
                    // as its file name.
                    var file = new DocumentContent(_filePickerService.GetStreamFromId(document.Id), progress, _messenger, cancellationTokenSource.Token);
                    file.Headers.ContentType = new MediaTypeHeaderValue(document.Type);
                    content.Add(file, document.Id, document.Name);
                }
                var request = new HttpRequestMessage(HttpMethod.Post, _backendUrlProviderService.GetSaveDamageReportUrl(damageReport.LiUID)) { Content = content };
                // Always the bearer value, with no anonymous fallback as in
                // UpdateRequestMessageBasedOnUserAuthorization.
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", CreateAuthorizationBearerValue());

                // Cancelling the token stops the send, and the same token also stops the reads and
                // writes inside DocumentContent.
                using var response = await _httpClientPool.GetOrCreateHttpClient().SendAsync(request, cancellationTokenSource.Token).ConfigureAwait(false);

                // 401 and 403 become WelvaliaAuthorizationException; every other failure status
                // below becomes DamageReportBackendException.
                ThrowIfCommonExceptionalStatusCode(response);
                if (!response.IsSuccessStatusCode)
                {
                    throw new DamageReportBackendException($"Response has status code {response.StatusCode}.");
                }

                return true;
            });
        }

        /// <summary>A document's file, sent in pieces; each piece adds to the report's progress message and publishes it again.</summary>
        private class DocumentContent : HttpContent
        {
            private readonly Stream _file;
            private readonly UpdateProgressMessage _progress;
            private readonly IMvxMessenger _messenger;
            private readonly CancellationToken _cancellationToken;

            public DocumentContent(Stream file, UpdateProgressMessage progress, IMvxMessenger messenger, CancellationToken cancellationToken)
            {
                _file = file;
                _progress = progress;
                _messenger = messenger;
                _cancellationToken = cancellationToken;
            }

            protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
            {
                // The file goes out in 64 KiB pieces: each read is written, then counted and
                // published, so a 150 KiB file publishes three times (64, 64 and 22 KiB).
                var buffer = new byte[64 * 1024];
                int read;
                while ((read = await _file.ReadAsync(buffer, 0, buffer.Length, _cancellationToken).ConfigureAwait(false)) > 0)
                {
                    await stream.WriteAsync(buffer, 0, read, _cancellationToken).ConfigureAwait(false);
                    // Counted only after the write completes, so the published progress never runs
                    // ahead of the bytes handed to the request stream.
                    _progress.CurrentProgress += read;
                    // The same message object is published each time and changed in place, so a
                    // subscriber that keeps it sees later values.
                    _messenger.Publish(_progress);
                }
            }

            protected override bool TryComputeLength(out long length)
            {
                // Uses the stream's own Length, which a non-seekable stream doesn't support. This
                // sets the part's length, while the progress total comes from the document
                // metadata.
                length = _file.Length;
                return true;
            }

            protected override void Dispose(bool disposing)
            {
                // Disposing the part also closes the stream taken from the file picker service.
                if (disposing) _file.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
