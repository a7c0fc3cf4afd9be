using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// An asset: a folder, a file or a project
	/// </summary>
	[DataContract]
	public class AssetInfo
	{
		/// <summary>
		/// The id of the asset
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// The id of the folder that holds the asset
		/// </summary>
		[DataMember(Name="parentAssetId", EmitDefaultValue=false)]
		public string ParentAssetId { get; set; }

		/// <summary>
		/// The name of the asset
		/// </summary>
		[DataMember(Name="name", EmitDefaultValue=false)]
		public string Name { get; set; }

		/// <summary>
		/// The type of the asset: folder, project, or a file's extension
		/// </summary>
		[DataMember(Name="type", EmitDefaultValue=false)]
		public string Type { get; set; }

		/// <summary>
		/// The latest version of a file
		/// </summary>
		[DataMember(Name="version", EmitDefaultValue=false)]
		public long? Version { get; set; }

		/// <summary>
		/// The size in bytes
		/// </summary>
		[DataMember(Name="size", EmitDefaultValue=false)]
		public long? Size { get; set; }

		/// <summary>
		/// The visibility of the asset
		/// </summary>
		[DataMember(Name="visibility", EmitDefaultValue=false)]
		public string Visibility { get; set; }

		/// <summary>
		/// When the asset, or its latest version, was uploaded
		/// </summary>
		[DataMember(Name="uploadDateUtc", EmitDefaultValue=false)]
		public DateTime? UploadDateUtc { get; set; }

		/// <summary>
		/// When the asset last changed
		/// </summary>
		[DataMember(Name="lastUpdatedUtc", EmitDefaultValue=false)]
		public DateTime? LastUpdatedUtc { get; set; }

		/// <summary>
		/// The metadata of the latest version
		/// </summary>
		[DataMember(Name="metadata", EmitDefaultValue=false)]
		public Dictionary<string, object> Metadata { get; set; }
	}
}
