using System;
using System.Security.Cryptography;
using System.Text;
using GoogleMeasurementProtocol;

namespace Free_Screenshot_Tool.Bin
{
    /// <summary>
    /// One usage event of the settings pages. Callers send it only when the user allows analytics.
    /// </summary>
    public class GaEvent
    {
        private MeasurementProtocolServiceClient client;
        private Event hit;

        /// <summary>
        /// Prepares the event for the tracking ID, with the client ID (a GUID, or any text hashed to
        /// one) as the user's identity; the value, when given, is the event's label.
        /// </summary>
        public void Build(string trackingId, string clientId, string eventName, string eventValue = null)
        {
            Guid clientGuid;
            if (!Guid.TryParse(clientId, out clientGuid))
                using (var md5 = MD5.Create())
                    clientGuid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(clientId ?? "")));
            client = new GoogleAnalyticsRequestFactory(trackingId).CreateClient(clientGuid);
            hit = new Event("Settings", eventName) { Label = eventValue };
        }

        public void Send()
        {
            hit.ApplyClientInfo();
            MeasurementProtocolClient.SendMeasurement(client, hit);
        }
    }
}
