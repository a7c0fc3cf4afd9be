using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// Where to upload a new version
	/// </summary>
	[DataContract]
	public class VersionedMultipartUploadResponse
	{
		/// <summary>
		/// The id of the upload
		/// </summary>
		[DataMember(Name="uploadId", EmitDefaultValue=false)]
		public string UploadId { get; set; }

		/// <summary>
		/// The address to PUT the bytes to
		/// </summary>
		[DataMember(Name="presignedUploadUrl", EmitDefaultValue=false)]
		public string PresignedUploadUrl { get; set; }

		/// <summary>
		/// The size in bytes that fits one part
		/// </summary>
		[DataMember(Name="singlePartSizeHint", EmitDefaultValue=false)]
		public long SinglePartSizeHint { get; set; }
	}
}
