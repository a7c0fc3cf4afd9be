using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// The details of several assets
	/// </summary>
	[DataContract]
	public class AssetDetailInfos
	{
		/// <summary>
		/// The assets asked for
		/// </summary>
		[DataMember(Name="assets", EmitDefaultValue=false)]
		public List<AssetInfo> Assets { get; set; }
	}
}
