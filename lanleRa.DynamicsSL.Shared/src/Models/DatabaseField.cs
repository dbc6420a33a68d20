namespace lanleRa.DynamicsSL.Shared.Models
{
    /// <summary>
    /// Database field metadata.
    /// </summary>
    public class DatabaseField
    {
        /// <summary>
        /// The field name.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// The field SQL type.
        /// </summary>
        public int Type { get; set; }
    }
}
