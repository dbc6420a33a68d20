/*
 * Describes a file or folder node; a folder may list its nodes in Children.
 */
using System.Collections.Generic;

namespace lanleRa.Microservice.Shared.Response
{
	public class FileMetadata
	{
		public bool Folder{ get; set; }
		public string Name { get; set; }

		public List<FileMetadata> Children { get; set; }
	}
}
