using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A created app link
	/// </summary>
	[DataContract]
	public class CreateAppLinkResponseInfo
	{
		/// <summary>
		/// The key of the link
		/// </summary>
		[DataMember(Name="linkKey", EmitDefaultValue=false)]
		public string LinkKey { get; set; }

		/// <summary>
		/// When the link expires
		/// </summary>
		[DataMember(Name="expiresUtc", EmitDefaultValue=false)]
		public DateTime? ExpiresUtc { get; set; }
	}
}
