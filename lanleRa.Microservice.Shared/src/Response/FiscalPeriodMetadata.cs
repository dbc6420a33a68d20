/*
 * Describes one named fiscal period with required start and end dates.
 */
using System;

namespace lanleRa.Microservice.Shared.Response
{
    public class FiscalPeriodMetadata
    {
        public string Name { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }
}
