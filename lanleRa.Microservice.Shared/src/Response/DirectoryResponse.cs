/*
 * Describes a directory listing: a list of entries, each of which may hold nested child entries,
 * plus a path of id and name pairs leading to the current location. ErrorResponse builds a failed
 * listing with both lists left null, and a PathItem can be built straight from an entry.
 */
using lanleRa.Microservice.Shared.Enums;
using System;
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
    public class DirectoryResponse : BaseResponse
    {
        public List<DirectoryEntry> DirectoryEntries { get; set; }
        public List<PathItem> Path { get; set; }

        /// <summary>
        /// Sets only Status, Error and ErrorDescription; ErrorNumber is not assigned here.
        /// </summary>
        public static DirectoryResponse ErrorResponse(string errorMessage, string errorDescription = null) {
            return new DirectoryResponse()
            {
                Status = "error",
                Error = errorMessage,
                ErrorDescription = errorDescription,
            };
        }
    }

    public class DirectoryEntry {
        public DirectoryEntry() { }

        public DirectoryEntry(string id, DirectoryEntryType type, string name)
        {
            Id = id;
            // Stores the enum member's name rather than its number, so Type is a plain string.
            Type = Enum.GetName(type);
            Name = name;
        }

        public string Id { get; set; }

        public string Type { get; set; }

        public string Name { get; set; }

        public bool ChildrenLoaded { get; set; }

        public List<DirectoryEntry> Children { get; set; }
    }

    public class PathItem
    {
        public PathItem() { }

        public PathItem(string id, string name) {
            Id = id;
            Name = name;
        }

        /// <summary>
        /// Copies only Id and Name, so ChildrenLoaded stays false whatever the entry holds. A null
        /// entry throws NullReferenceException.
        /// </summary>
        public PathItem(DirectoryEntry directoryEntry)
        {
            Id = directoryEntry.Id;
            Name = directoryEntry.Name;
        }

        public string Id { get; set; }

        public string Name { get; set; }

        public bool ChildrenLoaded { get; set; }
    }
}
