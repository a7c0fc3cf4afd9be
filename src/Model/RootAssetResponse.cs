using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// The user's root folders
	/// </summary>
	[DataContract]
	public class RootAssetResponse
	{
		/// <summary>
		/// The root folder and the assets shared with the user
		/// </summary>
		[DataMember(Name="assets", EmitDefaultValue=false)]
		public List<AssetInfo> Assets { get; set; }
	}
}
