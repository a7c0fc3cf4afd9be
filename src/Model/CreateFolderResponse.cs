using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A created folder
	/// </summary>
	[DataContract]
	public class CreateFolderResponse
	{
		/// <summary>
		/// The id of the folder
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// The name of the folder
		/// </summary>
		[DataMember(Name="name", EmitDefaultValue=false)]
		public string Name { get; set; }

		/// <summary>
		/// The id of its parent folder
		/// </summary>
		[DataMember(Name="parentId", EmitDefaultValue=false)]
		public string ParentId { get; set; }
	}
}
