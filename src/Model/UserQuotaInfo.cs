using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// Storage quota and usage
	/// </summary>
	[DataContract]
	public class UserQuotaInfo
	{
		/// <summary>
		/// The quota in bytes
		/// </summary>
		[DataMember(Name="quota", EmitDefaultValue=false)]
		public long Quota { get; set; }

		/// <summary>
		/// The bytes used
		/// </summary>
		[DataMember(Name="used", EmitDefaultValue=false)]
		public long Used { get; set; }

		/// <summary>
		/// The bytes used a group
		/// </summary>
		[DataMember(Name="groups", EmitDefaultValue=false)]
		public Dictionary<string, long> Groups { get; set; }
	}
}
