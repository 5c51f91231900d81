/*
 * Every three seconds a dispatcher timer reads the rows waiting in the local store and decides
 * whether to upload them. When it does, it maps each row to an upload record, adds a token record
 * if a login token is set, and posts the list as gzip-compressed JSON. On an OK answer, the IDs
 * the server returns are marked uploaded. UploadEvent fires at each tick and again after a
 * successful upload. GzipContent wraps any HttpContent and compresses its body as it is written.
 */
using ValneTro.Api;
using ValneTro.Models;
using ValneTro.Services.SettingsServices;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Windows.UI.Xaml;

namespace ValneTro.Services
{
    public class LiveUploadService
    {
        /// <summary>
        /// Instance is still null while the type initializes, so the right side of ?? creates the
        /// instance stored here.
        /// </summary>
        public static LiveUploadService Instance { get; } = Instance ?? new LiveUploadService();
        DbSavingService _dbSavingService;
        DispatcherTimer dispatcherTimer;
        /// <summary>
        /// MinValue makes the 15-second check pass on the first tick that finds any row.
        /// </summary>
        DateTime lastUpload = DateTime.MinValue;
        /// <summary>
        /// True while an upload waits for its answer; ticks meanwhile send nothing, so its rows
        /// go once.
        /// </summary>
        bool uploading;

        public LiveUploadService()
        {
            _dbSavingService = DbSavingService.Instance;
        }

        /// <summary>
        /// Each call creates a new timer, and Stop halts only the one from the latest call.
        /// </summary>
        public void Start()
        {
            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += dispatcherTimer_Tick;
            dispatcherTimer.Interval = new TimeSpan(0, 0, 3);
            dispatcherTimer.Start();
        }

        public void Stop()
        {
            if (dispatcherTimer != null)
            {
                dispatcherTimer.Stop();
            }
        }

        async void dispatcherTimer_Tick(object sender, object e)
        {
            OnUploadEvent(new EventArgs());

            // Rows are read on every tick, even while an upload is still in flight.
            var rows = _dbSavingService.GetRowsToUpload();

            // More than 20 waiting rows upload at once; fewer wait until 15 seconds have passed.
            // For example, 5 rows with the last upload 10 seconds ago do nothing, while 21 rows
            // upload at once.
            if (!uploading && (rows.Count > 20 || (rows.Count > 0 && DateTime.Now - lastUpload > TimeSpan.FromSeconds(15))))
            {
                // The time is set before the request, so a failed attempt also holds off small
                // batches for 15 seconds.
                lastUpload = DateTime.Now;

                // The PCI goes into LTE_PCI or UMTS_PSC depending on System, and into neither for
                // other systems. Dates are sent as UTC text.
                List<UploadData> toUpload = rows.Select(up =>
                    new UploadData()
                    {
                        id = up.Id,
                        radio = up.RadioId,
                        latitude = (float)up.Latitude,
                        longitude = (float)up.Longitude,
                        altitude = (int)up.Altitude,
                        ARFCN = (int?)up.ARFCN,
                        CID = (int?)up.CID,
                        version = up.Version,
                        currentAppVersion = App.AppVersionString,
                        isNeighbour = up.IsNeighbour ? "1" : "false",
                        MCC = up.MCC,
                        MNC = up.MNC,
                        LAC = up.LAC,
                        LTE_PCI = up.System.ToUpper() == "LTE" ? up.PCI?.ToString() : null,
                        UMTS_PSC = up.System.ToUpper() == "UMTS" ? up.PCI?.ToString() : null,
                        provider = up.Provider,
                        signal = up.Signal,
                        subType = up.SubSystem,
                        type = up.System,
                        timestamp = up.Date.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss"),
                        phone = App.PhoneModelString
                    }).ToList();

                // The token travels as an extra record with only hash set; ignoring nulls at
                // serialization drops its other fields.
                if (SettingsService.Instance.LoginToken != String.Empty)
                {
                    toUpload.Add(new UploadData()
                    {
                        hash = SettingsService.Instance.LoginToken
                    });
                }

                // The awaits below yield to the dispatcher, so later ticks can run before this
                // upload finishes.
                uploading = true;
                try
                {
                    using (var client = new HttpClient())
                    {
                        var gzipContent = new GzipContent(
                            new StringContent(
                                JsonConvert.SerializeObject(toUpload, new JsonSerializerSettings
                                {
                                    NullValueHandling = NullValueHandling.Ignore
                                })));

                        HttpResponseMessage result = await client.PostAsync(ApiMethods.ServiceAddress("https://upload.mapping-service.example/v4/upload.php"), gzipContent);
                        // Rows not confirmed by an OK answer, or lost to a swallowed exception,
                        // stay unmarked and are picked up again on a later tick.
                        if (result.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            // After ConfigureAwait(false), SetUploaded and the event may run off
                            // the UI thread.
                            var contentStr = await result.Content.ReadAsStringAsync().ConfigureAwait(false);
                            var response = JsonConvert.DeserializeObject<UploadResponse>(contentStr);
                            _dbSavingService.SetUploaded(response.IDs);

                            OnUploadEvent(new EventArgs());
                        }
                    }
                }
                catch
                {
                    //Do nothing
                }
                uploading = false;
            }
        }

        public event EventHandler<EventArgs> UploadEvent;

        protected virtual void OnUploadEvent(EventArgs e)
        {
            UploadEvent?.Invoke(this, e);
        }
    }


    internal sealed class GzipContent : HttpContent
    {
        private readonly HttpContent content;

        public GzipContent(HttpContent content)
        {
            this.content = content;

            foreach (var header in content.Headers)
            {
                Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            // This header tells the server that the body is gzip-compressed.
            Headers.ContentEncoding.Add("gzip");
        }

        protected override async Task SerializeToStreamAsync(System.IO.Stream stream, TransportContext context)
        {
            // leaveOpen keeps the request stream open, and disposing the GZipStream flushes the
            // final compressed block.
            using (var gzip = new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Compress, leaveOpen: true))
                await content.CopyToAsync(gzip).ConfigureAwait(false);
        }

        /// <summary>
        /// The compressed size is unknown until it is written, so no Content-Length is offered.
        /// </summary>
        protected override bool TryComputeLength(out long length)
        {
            length = -1;
            return false;
        }
    }
}
