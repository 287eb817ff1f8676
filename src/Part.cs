/*
 * Holds one part row as strings; PartProcess parses the numeric fields, falling back to 0.
 */
namespace LorveLio
{
    /// <summary>A vehicle type (table part).</summary>
    public class Part
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Amount { get; set; }
        public string Sign { get; set; }
        public string Limit { get; set; }
    }
}
