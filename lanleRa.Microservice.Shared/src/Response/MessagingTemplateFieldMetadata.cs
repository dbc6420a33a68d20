/*
 * Names and numeric field types of a messaging template's fields, gathered in a response that has
 * no BaseResponse status fields.
 */
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
    public class MessagingTemplateFieldMetadata
    {
        public string Name { get; set; }
        public int FieldType { get; set; }
    }

    public class MessagingTemplateFieldMetadataResponse
    {
        public List<MessagingTemplateFieldMetadata> Fields { get; set; }
    }
}
