/*
 * Routes metadata requests for the field service entities, keyed by strings such as "srv-rma", to
 * one static class per entity and returns their answers unchanged. Each method is its own switch
 * with its own set of known keys, so an entity can have tables and fields but no field-number
 * mapping or relationships. Most methods return null for an unknown key, while relationships and
 * forms fall back to empty results. The version string goes only to the service call line,
 * technician and service type classes, and the database connection only to the split query
 * restriction builders.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Extensions;
using lanleRa.Microservice.Shared.Query;
using lanleRa.Microservice.Shared.Response;


namespace lanleRa.DynamicsGp.Shared.Helpers.Modules.FieldService;

public static class FieldService
{
    /// <summary>
    /// Turns a numeric field identifier into a pair from the entity's own mapping. Only nine
    /// entities are mapped here, so "srv-service-call-line" and "srv-office" return null, just as
    /// an unknown key does.
    /// </summary>
    public static Tuple<string, string> GetFieldName(string entity, int fieldNumber)
    {
        return entity switch
        {
            "srv-service-call" => FieldServiceCall.GetFieldName(fieldNumber),
            "srv-equipment" => FieldServiceEquipment.GetFieldName(fieldNumber),
            "srv-contract" => FieldServiceContract.GetFieldName(fieldNumber),
            "srv-contract-line" => FieldServiceContractLine.GetFieldName(fieldNumber),
            "srv-rma" => FieldServiceRma.GetFieldName(fieldNumber),
            "srv-rtv" => FieldServiceRtv.GetFieldName(fieldNumber),
            "srv-work-order" => FieldServiceWorkOrder.GetFieldName(fieldNumber),
            "srv-rma-line" => FieldServiceRmaLine.GetFieldName(fieldNumber),
            "srv-rtv-line" => FieldServiceRtvLine.GetFieldName(fieldNumber),
            _ => null
        };
    }
    
    /// <summary>
    /// Fourteen entities are recognised. The version matters only for "srv-service-call-line". An
    /// unknown key gives null rather than an empty list, so callers must check for it.
    /// </summary>
    public static List<TableMetadata> GetTables(string entity, string version)
    {
        return entity switch
        {
            "srv-service-call" => FieldServiceCall.GetTables(),
            "srv-service-call-line" => FieldServiceCallLine.GetTables(version),
            "srv-equipment" => FieldServiceEquipment.GetTables(),
            "srv-contract" => FieldServiceContract.GetTables(),
            "srv-contract-line" => FieldServiceContractLine.GetTables(),
            "srv-rma" => FieldServiceRma.GetTables(),
            "srv-rtv" => FieldServiceRtv.GetTables(),
            "srv-work-order" => FieldServiceWorkOrder.GetTables(),
            "srv-rma-line" => FieldServiceRmaLine.GetTables(),
            "srv-rtv-line" => FieldServiceRtvLine.GetTables(),
            "srv-office" => FieldServiceOffice.GetTables(),
            "srv-tech" => FieldServiceTechnician.GetTables(),
            "srv-service-type" => FieldServiceType.GetTables(),
            "srv-service-status" => FieldServiceStatus.GetTables(),
            _ => null
        };
    }
    
    /// <summary>
    /// Each branch awaits the entity's builder with the same connection. Entities without
    /// restrictions, such as equipment or office, and unknown keys produce null, not an empty list.
    /// </summary>
    public static async Task<List<QueryRestrictionModel>> GetSplitQueryRestrictions(DbConnection db, string entity)
    {
        return entity switch
        {
            "srv-service-call" => await FieldServiceCall.GetSplitQueryRestrictions(db),
            "srv-service-call-line" => await FieldServiceCallLine.GetSplitQueryRestrictions(db),
            "srv-contract" => await FieldServiceContract.GetSplitQueryRestrictions(db),
            "srv-contract-line" => await FieldServiceContractLine.GetSplitQueryRestrictions(db),
            "srv-rma" => await FieldServiceRma.GetSplitQueryRestrictions(db),
            "srv-rtv" => await FieldServiceRtv.GetSplitQueryRestrictions(db),
            "srv-work-order" => await FieldServiceWorkOrder.GetSplitQueryRestrictions(db),
            "srv-rma-line" => await FieldServiceRmaLine.GetSplitQueryRestrictions(db),
            "srv-rtv-line" => await FieldServiceRtvLine.GetSplitQueryRestrictions(db),
            _ => null
        };
    }

    /// <summary>
    /// Only six entities define relationships. Every other key, known or not, gets an empty
    /// response object instead of null, unlike the lookups around it.
    /// </summary>
    public static RelationshipMetadataResponse GetRelationships(string entity)
    {
        return entity switch
        {
            "srv-service-call" => FieldServiceCall.GetRelationships(),
            "srv-contract" => FieldServiceContract.GetRelationships(),
            "srv-rma" => FieldServiceRma.GetRelationships(),
            "srv-rtv" => FieldServiceRtv.GetRelationships(),
            "srv-tech" => FieldServiceTechnician.GetRelationships(),
            "srv-service-type" => FieldServiceType.GetRelationships(),

            _ => new RelationshipMetadataResponse{}
        };
    }

    /// <summary>
    /// Recognises the same fourteen keys as GetTables, so an entity's fields and tables are found
    /// under the same name. The version is passed on for the call line, technician and service type
    /// field lists.
    /// </summary>
    public static FieldMetadataResponse GetFields(string entity, string version)
    {
        return entity switch
        {
            "srv-service-call" => FieldServiceCall.GetFields(),
            "srv-service-call-line" => FieldServiceCallLine.GetFields(version),
            "srv-equipment" => FieldServiceEquipment.GetFields(),
            "srv-contract" => FieldServiceContract.GetFields(),
            "srv-contract-line" => FieldServiceContractLine.GetFields(),
            "srv-rma" => FieldServiceRma.GetFields(),
            "srv-rtv" => FieldServiceRtv.GetFields(),
            "srv-work-order" => FieldServiceWorkOrder.GetFields(),
            "srv-rma-line" => FieldServiceRmaLine.GetFields(),
            "srv-rtv-line" => FieldServiceRtvLine.GetFields(),
            "srv-office" => FieldServiceOffice.GetFields(),
            "srv-tech" => FieldServiceTechnician.GetFields(version),
            "srv-service-type" => FieldServiceType.GetFields(version),
            "srv-service-status" => FieldServiceStatus.GetFields(),
            _ => null
        };
    }

    /// <summary>
    /// Passing null merges the forms of service calls and equipment, the only two entities with
    /// forms here. A new list is built on each call.
    /// </summary>
    public static List<FormMetadata> GetForms(string? entity = null)
    {
        // If no entity is specified, return all forms
        if (entity == null)
        {
            var allForms = new List<FormMetadata>();
            allForms.AddRange(FieldServiceCall.GetForms());
            allForms.AddRange(FieldServiceEquipment.GetForms());
            return allForms;
        }

        // Return forms for specific entity
        return entity switch
        {
            "srv-service-call" => FieldServiceCall.GetForms(),
            "srv-equipment" => FieldServiceEquipment.GetForms(),
            _ => new List<FormMetadata>() // No forms available for other entities
        };
    }
}
