/*
 * Carries one calculation together with the fields and variables it may reference, without data
 * rows.
 */
namespace lanleRa.Microservice.Shared.CalculatedField
{
    public class ValidateRequest
    {
        public Calculation Calculation { get; set; }
        public List<CalculationField> Fields { get; set; }
        public List<CalculationVariable> Variables { get; set; }
    }
}
