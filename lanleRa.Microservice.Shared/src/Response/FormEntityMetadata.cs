/*
 * Links an entity to a form through two lists of mappings. Parameters pair a form parameter with
 * an entity field, and DefaultValues pair a parameter with an entity field. Each mapping may also
 * name a FormField.
 */
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
    public class FormEntityMetadata
    {
        /// <summary>
        /// Both constructors create the two lists, so mappings can be added right away without null
        /// checks.
        /// </summary>
        public FormEntityMetadata() {
            Parameters = new List<FormEntityParameter>();
            DefaultValues = new List<FormEntityDefaultValue>();
        }

        public FormEntityMetadata(string entity)
        {
            Entity = entity;
            Parameters = new List<FormEntityParameter>();
            DefaultValues = new List<FormEntityDefaultValue>();
        }

        public string Entity { get; set; }

        public List<FormEntityParameter> Parameters { get; set; }

        public List<FormEntityDefaultValue> DefaultValues { get; set; }
    }

    public class FormEntityDefaultValue
    {
        public FormEntityDefaultValue() { }

        public FormEntityDefaultValue(string parameter, string entityField, string formField)
        {
            Parameter = parameter;
            EntityField = entityField;
            FormField = formField;
        }

        /// <summary>
        /// The two-argument form leaves FormField null.
        /// </summary>
        public FormEntityDefaultValue(string parameter, string entityField)
        {
            Parameter = parameter;
            EntityField = entityField;
        }

        public string Parameter { get; set; }

        public string EntityField { get; set; }

        public string FormField { get; set; }
    }

    /// <summary>
    /// Has the same shape as FormEntityDefaultValue, but its first value is named FormParameter
    /// rather than Parameter, so the two appear under different property names.
    /// </summary>
    public class FormEntityParameter
    {
        public FormEntityParameter() { }

        public FormEntityParameter(string formParameter, string entityField, string formField) 
        { 
            FormParameter = formParameter;
            EntityField = entityField;
            FormField = formField;
        }

        /// <summary>
        /// Leaves FormField null, like its counterpart above.
        /// </summary>
        public FormEntityParameter(string formParameter, string entityField)
        {
            FormParameter = formParameter;
            EntityField = entityField;
        }

        public string FormParameter { get; set; }

        public string EntityField { get; set; }

        public string FormField { get; set; }
    }
}
