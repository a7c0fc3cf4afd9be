using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SYSADEX.SDK.DataConnect.Model
{
	/// <summary>
	/// An app link to create
	/// </summary>
	[DataContract]
	public class CreateAppLinkRequestInfo
	{
		/// <summary>
		/// The action the link opens
		/// </summary>
		[DataMember(Name="action", EmitDefaultValue=false)]
		public string Action { get; set; }

		/// <summary>
		/// The app template the link opens
		/// </summary>
		[DataMember(Name="appTemplate", EmitDefaultValue=false)]
		public string AppTemplate { get; set; }

		/// <summary>
		/// The assets the link points to
		/// </summary>
		[DataMember(Name="targetAssetIds", EmitDefaultValue=false)]
		public List<string> TargetAssetIds { get; set; }
	}
}
