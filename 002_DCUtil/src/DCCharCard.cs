using UnityEngine;

/// <summary>
/// The card that shows a character.
/// </summary>
public class DCCharCard : MonoBehaviour
{
	public int IdCharacter { get; private set; }

	/// <summary>_id is a user character id when _isUserCharacter, else a character table id.</summary>
	public void SetData(int _id, bool _isUserCharacter)
	{
		IdCharacter = _id;
	}
}
