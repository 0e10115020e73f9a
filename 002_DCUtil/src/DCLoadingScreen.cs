using UnityEngine;

/// <summary>
/// The loading screen shown over a scene change until the next screen is ready.
/// </summary>
public class DCLoadingScreen : MonoBehaviour
{
	public bool IsShowing { get; private set; }

	public void Show()
	{
		IsShowing = true;
	}

	public void LoadingComplete()
	{
		IsShowing = false;
	}
}
