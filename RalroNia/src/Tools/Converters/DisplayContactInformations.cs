namespace RalroNia.Tools.Converters
{
    /// <summary>
    /// One label/value row of a contact card.
    /// </summary>
    public class DisplayContactInformations
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
