/*
 * A named fiscal period with an identifier and required start and end dates; the constructor
 * copies each argument into its settable property.
 */
namespace lanleRa.Microservice.Shared;

public class FiscalPeriod
{
    public FiscalPeriod(Guid fiscalPeriodId, string name, DateTime startDate, DateTime endDate)
    {
        this.FiscalPeriodId = fiscalPeriodId;
        this.Name = name;
        this.StartDate = startDate;
        this.EndDate = endDate;
    }

    public Guid FiscalPeriodId { get; set; }
    public string Name { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
}
