using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// One page of a folder listing, asked for
	/// </summary>
	[DataContract]
	public class PaginatedAssetRequestInfo
	{
		/// <summary>
		/// The folder, root, or comma-separated folder ids
		/// </summary>
		[DataMember(Name="folderId", EmitDefaultValue=false)]
		public string FolderId { get; set; }

		/// <summary>
		/// The key that the previous page returned
		/// </summary>
		[DataMember(Name="lastEvaluatedKey", EmitDefaultValue=false)]
		public string LastEvaluatedKey { get; set; }

		/// <summary>
		/// A type to keep, with * as a wildcard
		/// </summary>
		[DataMember(Name="type", EmitDefaultValue=false)]
		public string Type { get; set; }

		/// <summary>
		/// The types to keep
		/// </summary>
		[DataMember(Name="types", EmitDefaultValue=false)]
		public List<string> Types { get; set; }

		/// <summary>
		/// name, nameCaseInsensitive, lastUpdatedUtc or uploadDateUtc
		/// </summary>
		[DataMember(Name="orderBy", EmitDefaultValue=false)]
		public string OrderBy { get; set; }

		/// <summary>
		/// The most assets a page
		/// </summary>
		[DataMember(Name="limit", EmitDefaultValue=false)]
		public int Limit { get; set; }

		/// <summary>
		/// Whether the order is descending
		/// </summary>
		[DataMember(Name="descending", EmitDefaultValue=false)]
		public bool Descending { get; set; }
	}
}
