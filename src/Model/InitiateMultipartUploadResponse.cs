using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// Where to upload the parts of a file
	/// </summary>
	[DataContract]
	public class InitiateMultipartUploadResponse
	{
		/// <summary>
		/// The id of the upload
		/// </summary>
		[DataMember(Name="uploadId", EmitDefaultValue=false)]
		public string UploadId { get; set; }

		/// <summary>
		/// The id of the file
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// One address a part, in order
		/// </summary>
		[DataMember(Name="presignedUrls", EmitDefaultValue=false)]
		public List<string> PresignedUrls { get; set; }
	}
}
