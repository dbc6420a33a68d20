/*
 * Holds one restriction on a field, storing its RestrictionType as the member's name string rather
 * than its numeric value.
 */
using lanleRa.Microservice.Shared.Enums;
using System;

namespace lanleRa.Microservice.Shared.Response
{
    public class EntityRestriction
    {
        public EntityRestriction() { }

        public EntityRestriction(string field, RestrictionType type, string value) { 
            Field = field;
            Type = Enum.GetName(type);
            Value = value;
        }

        public string Field { get; set; }

        public string Type { get; set; }

        public string Value { get; set; }
    }
}
