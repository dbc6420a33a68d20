/*
 * Input for copying a resource, identified by its type and id, under a new name, along with
 * optional switches and the requesting user and account.
 */
using System;

namespace lanleRa.Microservice.Shared.Request
{
    public class DuplicateRequest
    {
        public int ResourceType { get; set; }

        public Guid ResourceId { get; set; }

        public string Name { get; set; }

        public string ItemName { get; set; }

        public string ItemSingular { get; set; }

        public string ApiName { get; set; }

        /// <summary>
        /// These flags are nullable, so a caller can leave an option unset rather than sending
        /// false.
        /// </summary>
        public bool? CustomEntity { get; set; }

        public bool? IsRest { get; set; }

        public bool? QueryBuilder { get; set; }

        public bool? CopySecurity { get; set; }

        public Guid? UserId { get; set; }

        public string UserEmail { get; set; }

        public Guid? AccountId { get; set; }

        public bool? DuplicateFields { get; set; }
    }
}
