/*
 * Plain settings holder: a location, API base address, app code and enabled flag.
 */
using System.Xml.Serialization;

namespace LorveLio
{
    public sealed class UpdateConfiguration
    {
        public string Location { get; set; }
        public string ApiBaseUrl { get; set; }
        public string AppCode { get; set; }
        public bool Enabled { get; set; }

    }
}
