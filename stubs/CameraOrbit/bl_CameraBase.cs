// Stand-in for the camera-orbit asset's base (bl_CameraBase, bl_CameraUtils, CameraMovementType)
// that bl_CameraOrbit1 builds on. The axes come from Input.GetAxis, which is 0 on the stand-in
// unless the engine stand-in gives it values.
using UnityEngine;

public enum CameraMovementType { Dynamic, Normal, Towars }

public class bl_CameraBase : MonoBehaviour
{
	protected Transform Transform => transform;
	protected float AxisX => Input.GetAxis("Mouse X");
	protected float AxisY => Input.GetAxis("Mouse Y");
	protected float KeyAxisX => Input.GetAxis("Horizontal");
	protected float KeyAxisY => Input.GetAxis("Vertical");
	protected float MouseScrollWheel => Input.GetAxis("Mouse ScrollWheel");
}

public static class bl_CameraUtils
{
	/// <summary>Wraps the angle into -360..360, then clamps it.</summary>
	public static float ClampAngle(float angle, float min, float max)
	{
		while (angle < -360f) angle += 360f;
		while (angle > 360f) angle -= 360f;
		return Mathf.Clamp(angle, min, max);
	}
}
