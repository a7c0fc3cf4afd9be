using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A new version to upload
	/// </summary>
	[DataContract]
	public class VersionedUploadFileInfo
	{
		/// <summary>
		/// The id of the file
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// The metadata of the new version
		/// </summary>
		[DataMember(Name="metadata", EmitDefaultValue=false)]
		public Dictionary<string, object> Metadata { get; set; }
	}
}
