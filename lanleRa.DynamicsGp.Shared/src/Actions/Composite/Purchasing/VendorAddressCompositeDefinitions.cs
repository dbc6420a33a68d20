/*
 * Describes four vendor-address actions (add, update, delete and email) for callers that need both
 * the target to call and the inputs to collect. Each Get...ActionDefinition method names a target
 * action and may fix constant default values. Each matching Get...ActionFields method lists the
 * fields a caller supplies and marks which are required. Add and update call the same target,
 * "taCreateVendorAddress", and differ only in how UpdateIfExists gets its value. Every call builds
 * new objects, so no state is shared between calls or callers.
 */
using System.Collections.Generic;
using lanleRa.DynamicsGp.Shared.Models;
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Purchasing
{
    internal static class VendorAddressCompositeDefinitions
    {
        public static ActionDefinition GetAddActionDefinition()
        {
            // No defaults are set here, so UpdateIfExists comes only from the caller, through the
            // optional Boolean field in GetAddActionFields.
            return new ActionDefinition("taCreateVendorAddress");
        }

        public static ActionDefinition GetUpdateActionDefinition()
        {
            // This is the same target as add, but UpdateIfExists is fixed to true as a constant.
            // Because of that, GetUpdateActionFields leaves the field out, and the caller cannot
            // turn it off.
            return new ActionDefinition("taCreateVendorAddress")
            {
                DefaultValues = new List<ActionDefinitionDefaultValue>()
                {
                    new ActionDefinitionDefaultValue("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant,
                        true)
                }
            };
        }

        public static ActionDefinition GetDeleteActionDefinition()
        {
            // Delete needs only the key fields listed in GetDeleteActionFields.
            return new ActionDefinition("taDeleteVendorAddress");
        }

        public static ActionDefinition GetEmailActionDefinition()
        {
            // Master_Type is fixed to the constant "VEN" for every call, so callers supply only
            // the record's ID (Master_ID) and never its type.
            return new ActionDefinition("taCreateInternetAddresses")
            {
                DefaultValues = new List<ActionDefinitionDefaultValue>()
                {
                    new ActionDefinitionDefaultValue("Master_Type", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant,
                        "VEN")
                }
            };
        }

        public static FieldMetadataResponse GetAddActionFields()
        {
            // VENDORID and ADRSCODE are the only required fields and together identify the
            // address. Every other entry is optional. The list ends with the optional Boolean
            // UpdateIfExists.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("VENDORID", "Vendor ID", FieldType.String)
                {
                    Required = true
                },
                new FieldMetadata("ADRSCODE", "Address code", FieldType.String)
                {
                    Required = true
                },
                new FieldMetadata("UPSZONE", "UPS zone", FieldType.String),
                new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.String),
                new FieldMetadata("TAXSCHID", "Taz schedule ID", FieldType.String),
                new FieldMetadata("VNDCNTCT", "Vendor contact", FieldType.String),
                new FieldMetadata("ADDRESS1", "Address 1", FieldType.String),
                new FieldMetadata("ADDRESS2", "Address 2", FieldType.String),
                new FieldMetadata("ADDRESS3", "Address 3", FieldType.String),
                new FieldMetadata("COUNTRY", "Country", FieldType.String),
                new FieldMetadata("CITY", "City", FieldType.String),
                new FieldMetadata("STATE", "State", FieldType.String),
                new FieldMetadata("ZIPCODE", "ZIP code", FieldType.String),
                new FieldMetadata("PHNUMBR1", "Phone number 1", FieldType.String),
                new FieldMetadata("PHNUMBR2", "Phone number 2", FieldType.String),
                new FieldMetadata("PHNUMBR3", "Phone number 3", FieldType.String),
                new FieldMetadata("FAXNUMBR", "Fax number", FieldType.String),
                new FieldMetadata("UpdateIfExists", "Update if exists", FieldType.Boolean),
            };

            // The list is wrapped in a response object so each Get...ActionFields method returns
            // the same shape.
            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        public static FieldMetadataResponse GetUpdateActionFields()
        {
            // This matches the add list except that UpdateIfExists is missing. Keep the two lists
            // in step when adding address fields, and add UpdateIfExists here only if its constant
            // default is dropped.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("VENDORID", "Vendor ID", FieldType.String)
                {
                    Required = true
                },
                new FieldMetadata("ADRSCODE", "Address code", FieldType.String)
                {
                    Required = true
                },
                new FieldMetadata("UPSZONE", "UPS zone", FieldType.String),
                new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.String),
                new FieldMetadata("TAXSCHID", "Taz schedule ID", FieldType.String),
                new FieldMetadata("VNDCNTCT", "Vendor contact", FieldType.String),
                new FieldMetadata("ADDRESS1", "Address 1", FieldType.String),
                new FieldMetadata("ADDRESS2", "Address 2", FieldType.String),
                new FieldMetadata("ADDRESS3", "Address 3", FieldType.String),
                new FieldMetadata("COUNTRY", "Country", FieldType.String),
                new FieldMetadata("CITY", "City", FieldType.String),
                new FieldMetadata("STATE", "State", FieldType.String),
                new FieldMetadata("ZIPCODE", "ZIP code", FieldType.String),
                new FieldMetadata("PHNUMBR1", "Phone number 1", FieldType.String),
                new FieldMetadata("PHNUMBR2", "Phone number 2", FieldType.String),
                new FieldMetadata("PHNUMBR3", "Phone number 3", FieldType.String),
                new FieldMetadata("FAXNUMBR", "Fax number", FieldType.String),
            };

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        public static FieldMetadataResponse GetDeleteActionFields()
        {
            // Only the two required key fields are listed, since deletion needs nothing beyond
            // identifying the address.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("VENDORID", "Vendor ID", FieldType.String)
                {
                    Required = true
                },
                new FieldMetadata("ADRSCODE", "Address code", FieldType.String)
                {
                    Required = true
                }
            };

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }

        public static FieldMetadataResponse GetEmailActionFields()
        {
            // The vendor ID goes in under the name Master_ID, not VENDORID, to match the email
            // target. INET1 is typed Email and is optional, so a call may carry only the two keys.
            var fields = new List<FieldMetadata>
            {
                new FieldMetadata("Master_ID", "Vendor ID", FieldType.String)
                {
                    Required = true
                },
                new FieldMetadata("ADRSCODE", "Address code", FieldType.String)
                {
                    Required = true
                },
                new FieldMetadata("INET1", "Email address", FieldType.Email)
            };

            return new FieldMetadataResponse
            {
                Fields = fields
            };
        }
    }
}
