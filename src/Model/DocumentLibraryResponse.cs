using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A user's document library
	/// </summary>
	[DataContract]
	public class DocumentLibraryResponse
	{
		/// <summary>
		/// The user's root folder
		/// </summary>
		[DataMember(Name="asset", EmitDefaultValue=false)]
		public AssetInfo Asset { get; set; }

		/// <summary>
		/// The user's quota and usage
		/// </summary>
		[DataMember(Name="quota", EmitDefaultValue=false)]
		public UserQuotaInfo Quota { get; set; }
	}
}
