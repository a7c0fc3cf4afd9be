using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// The versions of an asset
	/// </summary>
	[DataContract]
	public class AssetVersionsResponse
	{
		/// <summary>
		/// One entry a version
		/// </summary>
		[DataMember(Name="versions", EmitDefaultValue=false)]
		public List<AssetInfo> Versions { get; set; }
	}
}
