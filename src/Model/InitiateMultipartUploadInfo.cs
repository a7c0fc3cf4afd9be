using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A file to upload in parts
	/// </summary>
	[DataContract]
	public class InitiateMultipartUploadInfo
	{
		/// <summary>
		/// The id of the folder to upload to
		/// </summary>
		[DataMember(Name="parentId", EmitDefaultValue=false)]
		public string ParentId { get; set; }

		/// <summary>
		/// The name of the file
		/// </summary>
		[DataMember(Name="fileName", EmitDefaultValue=false)]
		public string FileName { get; set; }

		/// <summary>
		/// The number of parts
		/// </summary>
		[DataMember(Name="parts", EmitDefaultValue=false)]
		public int Parts { get; set; }
	}
}
