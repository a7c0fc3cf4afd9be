using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// Where to download a file
	/// </summary>
	[DataContract]
	public class DirectDownloadResponse
	{
		/// <summary>
		/// The address to GET the bytes from
		/// </summary>
		[DataMember(Name="presignedUrl", EmitDefaultValue=false)]
		public string PresignedUrl { get; set; }
	}
}
