namespace lanleRa.DynamicsSL.Shared.Models
{
    /// <summary>
    /// A model that represents some fields and the corresponding yes and no values.
    /// </summary>
    public class YesNoValues
    {
        /// <summary>
        /// The field to look.
        /// </summary>
        public string Field { get; set; } = string.Empty;

        /// <summary>
        /// The value defined as a yes.
        /// </summary>
        public string YesValue { get; set; } = string.Empty;

        /// <summary>
        /// The value defined as a no.
        /// </summary>
        public string NoValue { get; set; } = string.Empty;
    }
}
