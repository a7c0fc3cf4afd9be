using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A list of assets
	/// </summary>
	[DataContract]
	public class AssetResponse
	{
		/// <summary>
		/// The assets
		/// </summary>
		[DataMember(Name="assets", EmitDefaultValue=false)]
		public List<AssetInfo> Assets { get; set; }
	}
}
