/*
 * Bit flags naming which axes a control moves along.
 */
using UnityEngine;

namespace CnControls
{
	[System.Flags]
	public enum ControlMovementDirection
	{
		Horizontal = 0x01,
		Vertical = 0x02,
		/// <summary>
		/// Horizontal | Vertical, 0x01 | 0x02 = 0x03.
		/// </summary>
		Both = 0x03,
	}
}
