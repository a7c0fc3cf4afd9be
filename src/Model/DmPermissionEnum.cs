using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace SYSADEX.SDK.DataConnect.Model 
{
	/// <summary>
    /// Defines DmPermissionEnum
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
	public enum DmPermissionEnum
	{
			
		/// <summary>
		/// Enum Delete for value: delete
		/// </summary>
		[EnumMember(Value = "delete")]
		Delete = 0,
			
		/// <summary>
		/// Enum Export for value: export
		/// </summary>
		[EnumMember(Value = "export")]
		Export = 1,
			
		/// <summary>
		/// Enum Import for value: import
		/// </summary>
		[EnumMember(Value = "import")]
		Import = 2,
			
		/// <summary>
		/// Enum Read for value: read
		/// </summary>
		[EnumMember(Value = "read")]
		Read = 3,
			
		/// <summary>
		/// Enum Share for value: share
		/// </summary>
		[EnumMember(Value = "share")]
		Share = 4,
			
		/// <summary>
		/// Enum Write for value: write
		/// </summary>
		[EnumMember(Value = "write")]
		Write = 5
	}
}
