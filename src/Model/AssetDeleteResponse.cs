using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// The result of a delete
	/// </summary>
	[DataContract]
	public class AssetDeleteResponse
	{
		/// <summary>
		/// The id of the deleted asset
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// The asset's status after the delete
		/// </summary>
		[DataMember(Name="status", EmitDefaultValue=false)]
		public string Status { get; set; }
	}
}
