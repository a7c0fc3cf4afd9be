using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// What the user may do with a project
	/// </summary>
	[DataContract]
	public class ProjectPermissionsResponse
	{
		/// <summary>
		/// The id of the project
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// The user's permissions
		/// </summary>
		[DataMember(Name="permissions", EmitDefaultValue=false)]
		public List<DmPermissionEnum> Permissions { get; set; }
	}
}
