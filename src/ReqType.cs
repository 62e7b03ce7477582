namespace WebBLL
{
	/// <summary>
	/// ReqType 需求類別.
	/// </summary>
	public enum ReqType
	{
		/// <summary>
		/// AD
		/// </summary>
		AD = 0,
		/// <summary>
		/// 語音
		/// </summary>
		CONCall = 1,
		/// <summary>
		/// EMAIL_WWW
		/// </summary>
		EMAIL_WWW = 2,
		/// <summary>
		/// FTP
		/// </summary>
		FTP = 3,
		/// <summary>
		/// PBX
		/// </summary>
		PBX = 4,
		/// <summary>
		/// 其他
		/// </summary>
		SPECIAL = 5,
		/// <summary>
		/// 視訊會議
		/// </summary>
		VCONF = 6,
		/// <summary>
		/// VOIP
		/// </summary>
		VOIP = 7,
		/// <summary>
		/// VPDN
		/// </summary>
		VPDN = 8
	}
}
