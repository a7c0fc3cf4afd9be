using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// The lock state of a project
	/// </summary>
	[DataContract]
	public class ProjectStatusResponse
	{
		/// <summary>
		/// The id of the project
		/// </summary>
		[DataMember(Name="assetId", EmitDefaultValue=false)]
		public string AssetId { get; set; }

		/// <summary>
		/// Whether the project is locked
		/// </summary>
		[DataMember(Name="locked", EmitDefaultValue=false)]
		public bool Locked { get; set; }

		/// <summary>
		/// The user that holds the lock
		/// </summary>
		[DataMember(Name="lockedBy", EmitDefaultValue=false)]
		public string LockedBy { get; set; }
	}
}
