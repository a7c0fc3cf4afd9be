using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// The parts of a finished multipart upload
	/// </summary>
	[DataContract]
	public class CompleteMultipartUploadInfo
	{
		/// <summary>
		/// The ETags of the parts, in part order
		/// </summary>
		[DataMember(Name="eTags", EmitDefaultValue=false)]
		public List<string> ETags { get; set; }
	}
}
