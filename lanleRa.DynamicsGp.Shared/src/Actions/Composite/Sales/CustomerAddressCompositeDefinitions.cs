/*
 * Supplies the input fields and the ActionDefinition for four customer address actions: add,
 * update, delete and email. Each definition names the GP routine that the action calls. Add and
 * update share taCreateCustomerAddress; update drops the UpdateIfExists input and instead fixes it
 * to true through a constant default value. Email calls taCreateInternetAddresses with Master_Type
 * fixed to "CUS". Every method builds a new list on each call, so changing one returned result
 * does not affect later calls.
 */
using lanleRa.Microservice.Shared.Enums;
using lanleRa.Microservice.Shared.Response;
using lanleRa.DynamicsGp.Shared.Models;

namespace lanleRa.DynamicsGp.Shared.Actions.Composite.Sales;

internal static class CustomerAddressCompositeDefinitions
{
    /// <summary>
    /// Builds the add form. Customer ID and address code are the only required fields. The rest are
    /// optional text fields, a five-choice list for which number to print, and an UpdateIfExists
    /// flag that the caller may set.
    /// </summary>
    public static FieldMetadataResponse GetAddActionFields()
    {
        // Fields are returned in the order listed here. The print choice stores 0 to 4: 0 means
        // nothing is printed, and 1 to 4 pick Phone 1, Phone 2, Phone 3 or Fax.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("CUSTNMBR", "Customer ID", FieldType.Text) { Required = true },
            new FieldMetadata("ADRSCODE", "Address code", FieldType.Text) { Required = true },
            new FieldMetadata("SLPRSNID", "Salesperson ID", FieldType.Text),
            new FieldMetadata("UPSZONE", "UPS zone", FieldType.Text),
            new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.Text),
            new FieldMetadata("TAXSCHID", "Tax schedule ID", FieldType.Text),
            new FieldMetadata("CNTCPRSN", "Contact person", FieldType.Text),
            new FieldMetadata("ADDRESS1", "Address 1", FieldType.Text),
            new FieldMetadata("ADDRESS2", "Address 2", FieldType.Text),
            new FieldMetadata("ADDRESS3", "Address 3", FieldType.Text),
            new FieldMetadata("COUNTRY", "Country", FieldType.Text),
            new FieldMetadata("CITY", "City", FieldType.Text),
            new FieldMetadata("STATE", "State", FieldType.Text),
            new FieldMetadata("ZIPCODE", "ZIP code", FieldType.Text),
            new FieldMetadata("PHNUMBR1", "Phone 1", FieldType.Text),
            new FieldMetadata("PHNUMBR2", "Phone 2", FieldType.Text),
            new FieldMetadata("PHNUMBR3", "Phone 3", FieldType.Text),
            new FieldMetadata("FAX", "Fax number", FieldType.Text),
            new FieldMetadata("CCode", "Country code", FieldType.Text),
            new FieldMetadata("LOCNCODE", "Location code", FieldType.Text),
            new FieldMetadata("SALSTERR", "Sales territory ID", FieldType.Text),
            new FieldMetadata("ShipToName", "Ship to name", FieldType.Text),
            new FieldMetadata("Print_Phone_NumberGB", "Print phone/fax number", FieldType.ListOfValues)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Do not print"),
                    new FieldListItemMetadata(1, "Phone 1"),
                    new FieldListItemMetadata(2, "Phone 2"),
                    new FieldListItemMetadata(3, "Phone 3"),
                    new FieldListItemMetadata(4, "Fax")
                }
            },
            new FieldMetadata("USERDEF1", "User defined 1", FieldType.Text),
            new FieldMetadata("USERDEF2", "User defined 2", FieldType.Text),
            new FieldMetadata("UpdateIfExists", "Update if exists", FieldType.Boolean)
        };

        // The list reaches callers through the Fields property of the response.
        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Has the same fields as the add form except UpdateIfExists, which the update definition
    /// supplies as a constant. A change to the shared address fields must be made in both lists to
    /// keep the two forms matching.
    /// </summary>
    public static FieldMetadataResponse GetUpdateActionFields()
    {
        // The print choice here has the same 0 to 4 codes as in the add form.
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("CUSTNMBR", "Customer ID", FieldType.Text) { Required = true },
            new FieldMetadata("ADRSCODE", "Address code", FieldType.Text) { Required = true },
            new FieldMetadata("SLPRSNID", "Salesperson ID", FieldType.Text),
            new FieldMetadata("UPSZONE", "UPS zone", FieldType.Text),
            new FieldMetadata("SHIPMTHD", "Shipping method", FieldType.Text),
            new FieldMetadata("TAXSCHID", "Tax schedule ID", FieldType.Text),
            new FieldMetadata("CNTCPRSN", "Contact person", FieldType.Text),
            new FieldMetadata("ADDRESS1", "Address 1", FieldType.Text),
            new FieldMetadata("ADDRESS2", "Address 2", FieldType.Text),
            new FieldMetadata("ADDRESS3", "Address 3", FieldType.Text),
            new FieldMetadata("COUNTRY", "Country", FieldType.Text),
            new FieldMetadata("CITY", "City", FieldType.Text),
            new FieldMetadata("STATE", "State", FieldType.Text),
            new FieldMetadata("ZIPCODE", "ZIP code", FieldType.Text),
            new FieldMetadata("PHNUMBR1", "Phone 1", FieldType.Text),
            new FieldMetadata("PHNUMBR2", "Phone 2", FieldType.Text),
            new FieldMetadata("PHNUMBR3", "Phone 3", FieldType.Text),
            new FieldMetadata("FAX", "Fax number", FieldType.Text),
            new FieldMetadata("CCode", "Country code", FieldType.Text),
            new FieldMetadata("LOCNCODE", "Location code", FieldType.Text),
            new FieldMetadata("SALSTERR", "Sales territory ID", FieldType.Text),
            new FieldMetadata("ShipToName", "Ship to name", FieldType.Text),
            new FieldMetadata("Print_Phone_NumberGB", "Print phone/fax number", FieldType.ListOfValues)
            {
                ListItems = new List<FieldListItemMetadata>
                {
                    new FieldListItemMetadata(0, "Do not print"),
                    new FieldListItemMetadata(1, "Phone 1"),
                    new FieldListItemMetadata(2, "Phone 2"),
                    new FieldListItemMetadata(3, "Phone 3"),
                    new FieldListItemMetadata(4, "Fax")
                }
            },
            new FieldMetadata("USERDEF1", "User defined 1", FieldType.Text),
            new FieldMetadata("USERDEF2", "User defined 2", FieldType.Text)
        };

        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Delete takes only the two keys that pick one address, customer ID and address code, and both
    /// are required.
    /// </summary>
    public static FieldMetadataResponse GetDeleteActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("CUSTNMBR", "Customer ID", FieldType.Text) { Required = true },
            new FieldMetadata("ADRSCODE", "Address code", FieldType.Text) { Required = true }
        };

        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// The customer key is named Master_ID here rather than CUSTNMBR. It pairs with the Master_Type
    /// that GetEmailActionDefinition fixes. The email address itself is optional and uses the
    /// EmailAddress field type.
    /// </summary>
    public static FieldMetadataResponse GetEmailActionFields()
    {
        var fields = new List<FieldMetadata>
        {
            new FieldMetadata("Master_ID", "Customer ID", FieldType.Text) { Required = true },
            new FieldMetadata("ADRSCODE", "Address code", FieldType.Text) { Required = true },
            new FieldMetadata("INET1", "Email address", FieldType.EmailAddress)
        };

        return new FieldMetadataResponse { Fields = fields };
    }

    /// <summary>
    /// Passes inputs to taCreateCustomerAddress with no default values, so whether an existing
    /// address is updated depends on the UpdateIfExists input from the add form.
    /// </summary>
    public static ActionDefinition GetAddActionDefinition()
    {
        return new ActionDefinition("taCreateCustomerAddress");
    }

    public static ActionDefinition GetUpdateActionDefinition()
    {
        // Reuses the add routine but adds a constant default setting UpdateIfExists to true. The
        // routine is therefore always asked to update an address that already exists, which is why
        // the update form offers no such field.
        return new ActionDefinition("taCreateCustomerAddress")
        {
            DefaultValues = new List<ActionDefinitionDefaultValue>
            {
                new("UpdateIfExists", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, true)
            }
        };
    }

    public static ActionDefinition GetDeleteActionDefinition()
    {
        // No defaults are added, so only the two key fields from the delete form reach
        // taDeleteCustomerAddress.
        return new ActionDefinition("taDeleteCustomerAddress");
    }

    public static ActionDefinition GetEmailActionDefinition()
    {
        // Master_Type is fixed to "CUS" so that the Master_ID from the email form, labelled
        // Customer ID, is read as a customer. The form gives no way to change it.
        return new ActionDefinition("taCreateInternetAddresses")
        {
            DefaultValues = new List<ActionDefinitionDefaultValue>
            {
                new("Master_Type", ActionDefinitionDefaultValue.ActionDefinitionDefaultValueType.Constant, "CUS")
            }
        };
    }
}
