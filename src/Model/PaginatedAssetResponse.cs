using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// One page of a folder listing
	/// </summary>
	[DataContract]
	public class PaginatedAssetResponse
	{
		/// <summary>
		/// The assets of the page
		/// </summary>
		[DataMember(Name="assets", EmitDefaultValue=false)]
		public List<AssetInfo> Assets { get; set; }

		/// <summary>
		/// The key of the next page, null on the last
		/// </summary>
		[DataMember(Name="lastEvaluatedKey", EmitDefaultValue=false)]
		public string LastEvaluatedKey { get; set; }
	}
}
