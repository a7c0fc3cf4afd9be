using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// The file that an upload made
	/// </summary>
	[DataContract]
	public class UploadCompleteResponse
	{
		/// <summary>
		/// The id of the file
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// The version uploaded
		/// </summary>
		[DataMember(Name="version", EmitDefaultValue=false)]
		public long? Version { get; set; }

		/// <summary>
		/// The size in bytes
		/// </summary>
		[DataMember(Name="size", EmitDefaultValue=false)]
		public long? Size { get; set; }
	}
}
