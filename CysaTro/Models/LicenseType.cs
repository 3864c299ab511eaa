namespace CysaTro.Models {
	/// <summary>
	/// Represents a software license type.
	/// </summary>
	internal enum LicenseType {
		/// <summary>
		/// MIT license.
		/// </summary>
		MIT,

		/// <summary>
		/// Microsoft public license.
		/// </summary>
		MS_PL,

		/// <summary>
		/// Apache 2.0 license.
		/// </summary>
		Apache_2_0,

		/// <summary>
		/// Windows SDK license.
		/// </summary>
		Windows_SDK_License,

		/// <summary>
		/// LGPL 2.1 license.
		/// </summary>
		LGPL_2_1
	}
}
