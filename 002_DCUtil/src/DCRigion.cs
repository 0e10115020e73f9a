using UnityEngine;

/// <summary>
/// Two-letter continent codes. Values are implicit, AF = 0 through SA = 6, so reordering changes
/// the stored values.
/// </summary>
public enum DCRigion
{
	///	<summary>
	///	아프리카
	///	</summary>
	AF,

	/// <summary>
	/// 남극
	/// </summary>
	AN,

	/// <summary>
	///  유럽
	/// </summary>
	EU,

	/// <summary>
	/// 아시아
	/// </summary>
	AS,

	/// <summary>
	/// 호주
	/// </summary>
	OC,

	/// <summary>
	/// 북미
	/// </summary>
	NA,

	/// <summary>
	/// 남미
	/// </summary>
	SA,
};
