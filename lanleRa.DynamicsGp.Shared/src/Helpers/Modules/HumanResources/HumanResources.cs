/*
 * Routes human-resources metadata lookups to a per-entity helper chosen by an entity key string
 * such as "hr-applicant". Each of the three methods switches on the same five keys and forwards to
 * the matching helper's method of the same name, returning that result unchanged. An unrecognised
 * key yields null.
 */
using System;
using System.Collections.Generic;

using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.HumanResources
{
    public static class HumanResources
    {
        public static Tuple<string, string> GetFieldName(string entity, int fieldNumber)
        {
            // Matching is exact and case-sensitive; a null entity matches no case and falls
            // through to the null return rather than throwing.
            switch (entity)
            {
                case "hr-applicant":
                    return Applicant.GetFieldName(fieldNumber);
                case "hr-applicant-education":
                    return ApplicantEducation.GetFieldName(fieldNumber);
                case "hr-employee-benefit":
                    return EmployeeBenefit.GetFieldName(fieldNumber);
                case "hr-employee-education":
                    return EmployeeEducation.GetFieldName(fieldNumber);
                case "hr-post-dated-pay-rates":
                    return PostDatedPayRates.GetFieldName(fieldNumber);
            }

            // Callers must check for null, which marks an entity outside this module.
            return null;
        }

        public static List<TableMetadata> GetTables(string entity, string systemDatabase)
        {
            switch (entity)
            {
                // Only the two applicant helpers take systemDatabase; the other three build their
                // table lists without it, so the argument is ignored for those keys.
                case "hr-applicant":
                    return Applicant.GetTables(systemDatabase);
                case "hr-applicant-education":
                    return ApplicantEducation.GetTables(systemDatabase);
                case "hr-employee-benefit":
                    return EmployeeBenefit.GetTables();
                case "hr-employee-education":
                    return EmployeeEducation.GetTables();
                case "hr-post-dated-pay-rates":
                    return PostDatedPayRates.GetTables();
            }

            return null;
        }

        public static FieldMetadataResponse GetFields(string entity)
        {
            switch (entity)
            {
                case "hr-applicant":
                    return Applicant.GetFields();
                case "hr-applicant-education":
                    return ApplicantEducation.GetFields();
                case "hr-employee-benefit":
                    return EmployeeBenefit.GetFields();
                case "hr-employee-education":
                    return EmployeeEducation.GetFields();
                case "hr-post-dated-pay-rates":
                    return PostDatedPayRates.GetFields();
            }

            // As in the other two methods, an unknown key gives null here.
            return null;
        }
    }
}
