using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// A project to create
	/// </summary>
	[DataContract]
	public class CreateProjectInfo
	{
		/// <summary>
		/// The name of the project
		/// </summary>
		[DataMember(Name="name", EmitDefaultValue=false)]
		public string Name { get; set; }

		/// <summary>
		/// The id of the folder to create it in
		/// </summary>
		[DataMember(Name="parentId", EmitDefaultValue=false)]
		public string ParentId { get; set; }
	}
}
