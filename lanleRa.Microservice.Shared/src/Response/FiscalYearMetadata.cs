/*
 * Describes named fiscal years, each with optional bounds and a list of periods, inside a response
 * marked "ok".
 */
using System;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
    public class FiscalYearMetadata
    {
        public string Name { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public List<FiscalPeriodMetadata> Periods { get; set; }
    }
    
    public class FiscalYearMetadataResponse : BaseResponse
    {
        public FiscalYearMetadataResponse()
        {
            Status = "ok";
        }

        #region FiscalYears
        /// <summary>
        /// Starts empty, so Count is 0 on a fresh response; it becomes null only if the list is set
        /// to null.
        /// </summary>
        public List<FiscalYearMetadata> FiscalYears { get; set; } = new List<FiscalYearMetadata>();
        #endregion

        public int? Count => FiscalYears?.Count;
    }
}
