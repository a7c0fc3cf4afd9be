using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// Where to upload a file
	/// </summary>
	[DataContract]
	public class UploadResponse
	{
		/// <summary>
		/// The id of the file
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// The version being uploaded
		/// </summary>
		[DataMember(Name="version", EmitDefaultValue=false)]
		public long? Version { get; set; }

		/// <summary>
		/// The address to PUT the bytes to
		/// </summary>
		[DataMember(Name="uploadUrl", EmitDefaultValue=false)]
		public string UploadUrl { get; set; }
	}
}
