using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A finished upload
	/// </summary>
	[DataContract]
	public class UploadCompleteInfo
	{
		/// <summary>
		/// The address the bytes were PUT to
		/// </summary>
		[DataMember(Name="uploadUrl", EmitDefaultValue=false)]
		public string UploadUrl { get; set; }

		/// <summary>
		/// The metadata of the new version
		/// </summary>
		[DataMember(Name="metadata", EmitDefaultValue=false)]
		public Dictionary<string, object> Metadata { get; set; }
	}
}
