/*
 * Plain data types that carry optional fiscal calendar details with a calculation request: years,
 * each with its periods. No logic runs here.
 */
using lanleRa.Microservice.Shared.Enums;

namespace lanleRa.Microservice.Shared.CalculatedField
{
    public class CalculateContext
    {
        /// <summary>
        /// Starts as an empty list, so a context built without setting this property reads as
        /// having no years rather than null.
        /// </summary>
        public List<FiscalYear> FiscalYears { get; set; } = new List<FiscalYear>();
    }
    public class CalculateFiscalYear
    {
        public Guid FiscalYearId { get; set; }
        public string? Name { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public List<CalculateFiscalPeriod>? Periods { get; set; }
    }

    public class CalculateFiscalPeriod
    {
        public Guid FiscalPeriodId { get; set; }
        public string? Name { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
