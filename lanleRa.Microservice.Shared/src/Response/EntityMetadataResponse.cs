/*
 * Describes the entities a service exposes and wraps them in a response marked "ok". Each entity
 * has a display name, an optional group, visibility flags, and the variables and restrictions that
 * apply to it. Both classes carry a Newtonsoft.Json attribute that drops null-valued properties
 * when serialized. As a result, unset strings, lists and nullable flags vanish from the output,
 * while plain bools always appear.
 */
using lanleRa.Microservice.Shared.Enums;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class EntityMetadata
    {
        #region metadata
        public EntityMetadata() { }

        /// <summary>
        /// Endpoint starts equal to entity, so an entity is reached under its own name unless
        /// Endpoint is reassigned.
        /// </summary>
        public EntityMetadata(string entity, string name, string group = null, bool defaultEntity = false, bool hidden = false)
        {
            Entity = entity;
            Endpoint = entity;
            Name = name;
            Group = group;
            Default = defaultEntity;
            Hidden = hidden;
        }

        /// <summary>
        /// Same as the overload above, but Group is left null.
        /// </summary>
        public EntityMetadata(string entity, string name, bool defaultEntity = false, bool hidden = false) {
            Entity = entity;
            Endpoint = entity;
            Name = name;
            Default = defaultEntity;
            Hidden = hidden;
        }
        #endregion

        #region Fields

        public string Entity { get; set; }

        public string Name { get; set; }

        public string ItemName { get; set; }

        public string ItemSingular { get; set; }

        public string Endpoint{ get; set; }

        public string Group { get; set; }

        public bool Default { get; set; }

        public bool Hidden { get; set; }

        public string AdditionalData { get; set; }

        public string CustomEntityType{ get; set; }

        public string BaseEntity{ get; set; }

        public FileFormat? FileFormat { get; set; }

        public List<EntityVariable> Variables { get; set; }
        #endregion

        #region Restrictions

        public List<EntityRestriction> Restrictions { get; set; }
        #endregion

        public bool? AddEndpoint { get; set; }
        public bool DetailOnly { get; set; }
        public string Company { get; set; }
        public bool? AllCompanies { get; set; }
    }

    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class EntityMetadataResponse : BaseResponse
    {
        public EntityMetadataResponse()
        {
            Status = "ok";
        }
        #region Entities


        /// <summary>
        /// Starts empty, so Count is 0 on a fresh response and entities can be added without a null
        /// check.
        /// </summary>
        public List<EntityMetadata> Entities { get; set; } = new List<EntityMetadata>();
        #endregion
        public int Count => Entities.Count;
    }
}
