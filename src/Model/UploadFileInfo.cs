using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A file to upload
	/// </summary>
	[DataContract]
	public class UploadFileInfo
	{
		/// <summary>
		/// The id of the folder to upload to
		/// </summary>
		[DataMember(Name="parentId", EmitDefaultValue=false)]
		public string ParentId { get; set; }

		/// <summary>
		/// The name of the file
		/// </summary>
		[DataMember(Name="fileName", EmitDefaultValue=false)]
		public string FileName { get; set; }
	}
}
