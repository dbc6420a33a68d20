/*
 * A named fiscal year whose start and end dates may be null. The first constructor argument
 * becomes FiscalYearId, and the period sequence is copied into a new list, so later changes to the
 * source do not reach Periods.
 */
namespace lanleRa.Microservice.Shared;

public class FiscalYear
{
    public FiscalYear(Guid fiscalPeriodId, string name, DateTime? startDate, DateTime? endDate, IEnumerable<FiscalPeriod> periods)
    {
        this.FiscalYearId = fiscalPeriodId;
        this.Name = name;
        this.StartDate = startDate;
        this.EndDate = endDate;
        this.Periods = periods.ToList();
    }

    public Guid FiscalYearId { get; set; }
    public string Name { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public List<FiscalPeriod> Periods { get; set; }
}
