using lanleRa.Microservice.Shared.Enums;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
    public class EntityVariable
    {
        public EntityVariable() {  }

        /// <summary>
        /// FieldType is kept as the enum here, unlike FieldMetadata, which stores the name as text.
        /// </summary>
        public EntityVariable(string name, string label, FieldType fieldType, bool required = false)
        {
            Name = name;
            Label = label;
            FieldType = fieldType;
            Required = required;
        }

        public string Name { get; set; }

        public string Label { get; set; }

        public FieldType FieldType{ get; set; }

        /// <summary>
        /// Tells how DefaultValue is read, for example as a constant or as a relative date.
        /// </summary>
        public RestrictionValueType DefaultValueType { get; set; }
        public string DefaultValue { get; set; }

        public bool Required { get; set; }
        public List<FieldListItemMetadata> ListItems { get; set; }

        /// <summary>
        /// Normally, only a single item can be selected from a set of available items.  If this value is set, then multiple items can be selected.
        /// </summary>
        public bool MultiSelect { get; set; }

        /// <summary>
        /// Optional, used to automatically fetch available items from an API
        /// </summary>
        public string LookupEntity { get; set; }

        /// <summary>
        /// Required if LookupEntity is set.  The name of the field to use as the ID of the returned data.
        /// </summary>
        public string LookupIdField { get; set; }

        /// <summary>
        /// Required if LookupEntity is set. The name of the field to display in the menu for the user to select from
        /// </summary>
        public string LookupDisplayField { get; set; }

        public bool? Fixed { get; set; }
    }
}
