using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A new version to upload in parts
	/// </summary>
	[DataContract]
	public class InitiateVersionedMultipartUploadRequest
	{
		/// <summary>
		/// The id of the folder that holds the file
		/// </summary>
		[DataMember(Name="parentAssetId", EmitDefaultValue=false)]
		public string ParentAssetId { get; set; }

		/// <summary>
		/// The id of the file
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// The name of the new version
		/// </summary>
		[DataMember(Name="originalFilename", EmitDefaultValue=false)]
		public string OriginalFilename { get; set; }

		/// <summary>
		/// The metadata of the new version
		/// </summary>
		[DataMember(Name="metadata", EmitDefaultValue=false)]
		public Dictionary<string, object> Metadata { get; set; }
	}
}
