using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// The details of one asset
	/// </summary>
	[DataContract]
	public class AssetDetailServiceResponse
	{
		/// <summary>
		/// The asset
		/// </summary>
		[DataMember(Name="asset", EmitDefaultValue=false)]
		public AssetInfo Asset { get; set; }

		/// <summary>
		/// Whether the asset has children
		/// </summary>
		[DataMember(Name="hasChildren", EmitDefaultValue=false)]
		public bool HasChildren { get; set; }

		/// <summary>
		/// The parser metadata of the asset
		/// </summary>
		[DataMember(Name="parserMetadata", EmitDefaultValue=false)]
		public Dictionary<string, object> ParserMetadata { get; set; }
	}
}
