using UnityEngine;

namespace CnControls
{
	/// <summary>
	/// Reads the named axis and button from UnityEngine.Input, as pressed in this frame.
	/// </summary>
	public static class CnInputManager
	{
		public static float GetAxis(string name) => Input.GetAxis(name);

		public static bool GetButtonDown(string name) => Input.GetButtonDown(name);
	}
}
