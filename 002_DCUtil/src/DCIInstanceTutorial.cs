/*
 * Receives each scene change with its parameter, plus a window object for tutorial use.
 */
using UnityEngine;

public interface DCIInstanceTutorial
{
	void OnSceneChanged(DCScene _prev, DCScene _current, SceneParam _param);

	void SetWindowTempObject(GameObject _go);
}
