namespace lanleRa.DynamicsSL.Shared.Models
{
    /// <summary>
    /// The resolved SQL view and company column for an entity.
    /// </summary>
    public class TableSettings
    {
        /// <summary>
        /// The SQL view name used when querying this entity.
        /// </summary>
        public string? SqlView { get; set; }

        /// <summary>
        /// The actual company column name in the SQL view, when one exists.
        /// </summary>
        public string? CompanyColumn { get; set; }
    }
}
