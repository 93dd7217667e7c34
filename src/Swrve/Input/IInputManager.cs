/*
 * Abstracts mouse button up and down checks and pointer position behind an interface.
 */
using UnityEngine;

namespace Swrve.Input
{
	public interface IInputManager
	{
		bool GetMouseButtonUp(int buttonId);
		bool GetMouseButtonDown(int buttonId);
		Vector3 GetMousePosition();
	}
}
