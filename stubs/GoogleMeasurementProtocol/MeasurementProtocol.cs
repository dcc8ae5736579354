// Stand-in for the GoogleMeasurementProtocol library, which no registry here serves. It builds the
// hit a Measurement Protocol client would post and sends it nowhere: the hit goes to the trace output.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace GoogleMeasurementProtocol
{
    public class GoogleAnalyticsRequestFactory
    {
        public GoogleAnalyticsRequestFactory(string trackingId)
        {
            TrackingId = trackingId;
        }

        public string TrackingId { get; private set; }

        public MeasurementProtocolServiceClient CreateClient(Guid clientId)
        {
            return new MeasurementProtocolServiceClient(TrackingId, clientId);
        }
    }

    public class MeasurementProtocolServiceClient
    {
        public MeasurementProtocolServiceClient(string trackingId, Guid clientId)
        {
            TrackingId = trackingId;
            ClientId = clientId;
        }

        public string TrackingId { get; private set; }
        public Guid ClientId { get; private set; }
    }

    /// <summary>A hit: its type and parameters, named as the Measurement Protocol names them.</summary>
    public class Page
    {
        protected Page(string hitType)
        {
            Parameters["t"] = hitType;
        }

        public IDictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

        /// <summary>Adds the screen resolution and the user's language to the hit.</summary>
        public void ApplyClientInfo()
        {
            var screen = Screen.PrimaryScreen.Bounds;
            Parameters["sr"] = screen.Width + "x" + screen.Height;
            Parameters["ul"] = CultureInfo.CurrentUICulture.Name.ToLowerInvariant();
        }
    }

    public class Event : Page
    {
        public Event(string category, string action) : base("event")
        {
            Parameters["ec"] = category;
            Parameters["ea"] = action;
        }

        public string Label
        {
            get { string label; return Parameters.TryGetValue("el", out label) ? label : null; }
            set { if (value == null) Parameters.Remove("el"); else Parameters["el"] = value; }
        }
    }

    public static class MeasurementProtocolClient
    {
        /// <summary>Builds the hit's payload for the client and writes it to the trace instead of posting it.</summary>
        public static void SendMeasurement(MeasurementProtocolServiceClient client, Page page)
        {
            var fields = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("v", "1"),
                new KeyValuePair<string, string>("tid", client.TrackingId),
                new KeyValuePair<string, string>("cid", client.ClientId.ToString())
            };
            fields.AddRange(page.Parameters);
            Trace.WriteLine("measurement: " + string.Join("&", fields.Select(f => f.Key + "=" + Uri.EscapeDataString(f.Value ?? ""))));
        }
    }
}
