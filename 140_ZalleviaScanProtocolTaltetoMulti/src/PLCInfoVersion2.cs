namespace Zallevia.Scan.Protocol.Talteto.Multicast
{
    /// <summary>What a controller reports to a scan (a value type: 154 fills a default one field by field).</summary>
    public struct PLCInfoVersion2
    {
        public string CPU { get; set; }
        public string Device { get; set; }
        public string Package { get; set; }
        public string Serial { get; set; }
        public string MAC { get; set; }
        public string IP { get; set; }
        public string State { get; set; }
    }
}
