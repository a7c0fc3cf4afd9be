using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// One step on the path to an asset
	/// </summary>
	[DataContract]
	public class Breadcrumb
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
	}
}
