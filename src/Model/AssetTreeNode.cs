using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// An asset in a tree
	/// </summary>
	[DataContract]
	public class AssetTreeNode
	{
		/// <summary>
		/// The id of the asset
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// The name of the asset
		/// </summary>
		[DataMember(Name="name", EmitDefaultValue=false)]
		public string Name { get; set; }

		/// <summary>
		/// The type of the asset
		/// </summary>
		[DataMember(Name="type", EmitDefaultValue=false)]
		public string Type { get; set; }

		/// <summary>
		/// The asset's children in the tree
		/// </summary>
		[DataMember(Name="children", EmitDefaultValue=false)]
		public List<AssetTreeNode> Children { get; set; }
	}
}
