/*
 * Orbits the camera around the Target transform at a yaw, pitch and distance. The public methods
 * only write target values (horizontal, vertical, distance), and each LateUpdate eases the camera
 * toward them. ZoomControll runs before OrbitControll because the orbit offset uses the ZoomVector
 * that zoom has just rebuilt. The adaptImmediately flag is set by Start and by the immediate
 * setters, makes the next frame jump straight to the targets, and is then cleared. The
 * setCameraFrom methods switch between preset framings, and some of them pick distances by
 * stageSize.
 */
using System;
using UnityEngine;

public class bl_CameraOrbit1 : bl_CameraBase
{
	public float initialHorizontal;

	public bool isOrbitOn = true;

	public float initialVirtical = 45f;

	public float PINCH_ZOOM_SPEED = 0.2f;

	private bool adaptImmediately;

	[Header("Target")]
	public Transform Target;

	public bool useKeys;

	public GameObject lasttarget;

	public GameObject pos_target;

	[Header("Movement")]
	public CameraMovementType MovementType;

	/// <summary>
	/// Smoothed yaw (x) and pitch (y) in degrees, which the rotation actually uses; they chase
	/// horizontal and vertical.
	/// </summary>
	private float y;

	private float x;

	/// <summary>
	/// Target distance; the public Distance is the smoothed value that follows it and builds
	/// ZoomVector.
	/// </summary>
	private float distance;

	private float horizontal;

	private float vertical;

	private Vector3 ZoomVector;

	private Quaternion CurrentRotation;

	private Vector3 CurrentPosition;

	[Header("Settings")]
	public float Distance = 5f;

	public Vector2 DistanceClamp = new Vector2(1.5f, 5f);

	public Vector2 YLimitClamp = new Vector2(-20f, 80f);

	public Vector2 SpeedAxis = new Vector2(100f, 100f);

	private STAGE_SIZE stageSize;

	[Header("Input"), Range(0.001f, 0.07f)]
	public float InputMultiplier = 0.02f;

	[Range(0.1f, 50f)]
	public float InputLerp = 7f;

	[Range(0.1f, 20f)]
	public float LerpSpeed = 7f;

	[Range(1f, 100f)]
	public float OutInputSpeed = 20f;

	[Header("Fog"), Range(1f, 10f)]
	public float ScrollSensitivity = 5f;

	[Range(1f, 25f)]
	public float ZoomSpeed = 7f;

	[Range(1f, 7f)]
	public float DistanceInfluence = 2f;

	public float Horizontal
	{
		get
		{
			return this.horizontal;
		}
		set
		{
			this.horizontal = value;
		}
	}

	public float Vertical
	{
		get
		{
			return this.vertical;
		}
		set
		{
			this.vertical = value;
		}
	}

	private void Start()
	{
		// SetUp runs first because it overwrites x and y from the transform; the initial angles
		// then become the targets, and adaptImmediately makes the first LateUpdate snap to them.
		this.SetUp();
		this.vertical = this.initialVirtical;
		this.horizontal = this.initialHorizontal;
		this.adaptImmediately = true;
	}

	private void SetUp()
	{
		Vector3 eulerAngles = this.Transform.eulerAngles;
		this.x = eulerAngles.y;
		this.y = eulerAngles.x;
		this.x += this.AxisX * this.SpeedAxis.x * this.Distance * 0.02f;
		this.y -= this.AxisY * this.SpeedAxis.y * 0.02f;
		// The Title scene starts at distance 50; other scenes use 299 for stage L and 233
		// otherwise, so setStageSize must come before Start to affect this value.
		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Title")
		{
			this.Distance = 50f;
		}
		else
		{
			this.Distance = ((this.stageSize != STAGE_SIZE.L) ? 233f : 299f);
		}
		this.distance = this.Distance;
	}

	private void LateUpdate()
	{
		if (!this.isOrbitOn)
		{
			return;
		}
		if (this.Target == null)
		{
			Debug.LogWarning("Target is not assigned to orbit camera!", this);
			return;
		}
		// Zoom must run first so that OrbitControll uses this frame's ZoomVector.
		this.ZoomControll(this.adaptImmediately);
		this.OrbitControll(this.adaptImmediately);
		this.adaptImmediately = false;
	}

	private void OrbitControll(bool adaptImmediately)
	{
		if (this.useKeys)
		{
			this.horizontal -= this.KeyAxisX * this.SpeedAxis.x * this.InputMultiplier;
			this.vertical += this.KeyAxisY * this.SpeedAxis.y * this.InputMultiplier;
		}
		// The target pitch is clamped so input cannot push it past YLimitClamp; the smoothed y is
		// clamped again after lerping.
		this.vertical = bl_CameraUtils.ClampAngle(this.vertical, this.YLimitClamp.x, this.YLimitClamp.y);
		if (adaptImmediately)
		{
			this.x = this.horizontal;
			this.y = this.vertical;
		}
		else
		{
			// The lerp factor is deltaTime times InputLerp, for example about 0.117 at 60 fps with
			// InputLerp 7, so about 12% of the gap closes each frame.
			this.x = Mathf.Lerp(this.x, this.horizontal, Time.deltaTime * this.InputLerp);
			this.y = Mathf.Lerp(this.y, this.vertical, Time.deltaTime * this.InputLerp);
		}
		if (this.distance > 1000f)
		{
			this.x /= this.distance / (this.DistanceInfluence * 10f);
			if (this.horizontal > this.x)
			{
				this.horizontal = this.x;
			}
		}
		this.y = bl_CameraUtils.ClampAngle(this.y, this.YLimitClamp.x, this.YLimitClamp.y);
		this.CurrentRotation = Quaternion.Euler(this.y, this.x, 0f);
		// Example: with rotation (45, 0, 0) and Distance 5, the offset is (0, 3.54, -3.54) from
		// the target, which places the camera above and behind it.
		this.CurrentPosition = this.CurrentRotation * this.ZoomVector + this.Target.position;
		switch (this.MovementType)
		{
		case CameraMovementType.Dynamic:
			this.Transform.position = Vector3.Lerp(this.Transform.position, this.CurrentPosition, this.LerpSpeed * Time.deltaTime);
			this.Transform.rotation = Quaternion.Lerp(this.Transform.rotation, this.CurrentRotation, this.LerpSpeed * 2f * Time.deltaTime);
			break;
		case CameraMovementType.Normal:
			this.Transform.rotation = this.CurrentRotation;
			this.Transform.position = this.CurrentPosition;
			break;
		case CameraMovementType.Towars:
			// Towars moves at most LerpSpeed degrees and LerpSpeed units per frame, with no
			// deltaTime scaling.
			this.Transform.rotation = Quaternion.RotateTowards(this.Transform.rotation, this.CurrentRotation, this.LerpSpeed);
			this.Transform.position = Vector3.MoveTowards(this.Transform.position, this.CurrentPosition, this.LerpSpeed);
			break;
		}
	}

	private void ZoomControll(bool adaptImmediately)
	{
		// Example: with the default clamp of (1.5, 5), a starting distance of 233 becomes 5 on the
		// first frame.
		this.distance = Mathf.Clamp(this.distance - this.MouseScrollWheel * this.ScrollSensitivity, this.DistanceClamp.x, this.DistanceClamp.y);
		// This floor of 1 still holds if DistanceClamp.x is set below 1.
		this.distance = ((this.distance >= 1f) ? this.distance : 1f);
		if (adaptImmediately)
		{
			this.Distance = this.distance;
		}
		else
		{
			// The SmoothStep factor is deltaTime times ZoomSpeed, so Distance eases toward the
			// target distance over several frames.
			this.Distance = Mathf.SmoothStep(this.Distance, this.distance, Time.deltaTime * this.ZoomSpeed);
		}
		this.ZoomVector = new Vector3(0f, 0f, -this.Distance);
	}

	public void setStageSize(STAGE_SIZE size)
	{
		this.stageSize = size;
	}

	public void ZoomIn(float value)
	{
		// Only the target changes; the next LateUpdate clamps it and eases toward it. A positive
		// value moves the camera farther away.
		this.distance += value;
	}

	public void ZoomInImmediately(float value)
	{
		this.adaptImmediately = true;
		this.distance += value;
	}

	public void SetPinchZoomIn(float value)
	{
		this.adaptImmediately = true;
		// Example: a value of 10 with PINCH_ZOOM_SPEED 0.2 adds 2, and the next frame applies it
		// without easing.
		this.distance += value * this.PINCH_ZOOM_SPEED;
	}

	public void setCameraFromEditToWrite()
	{
		this.isOrbitOn = true;
		this.Target.position = Vector3.zero;
		this.DistanceClamp = new Vector2(100f, 299f);
		this.distance = ((this.stageSize != STAGE_SIZE.L) ? 233f : 299f);
		// A pitch of 90 is capped by the default YLimitClamp upper limit of 80.
		this.vertical = 90f;
		this.horizontal = 0f;
		this.InputLerp = 6.3f;
	}

	public void setCameraFromWriteToEdit()
	{
		this.DistanceClamp = new Vector2(100f, 350f);
		this.distance = ((this.stageSize != STAGE_SIZE.L) ? 205f : 299f);
		this.vertical = 60f;
		this.horizontal = -45f;
		this.Target.position = Vector3.zero;
		this.isOrbitOn = true;
		this.InputLerp = 6.3f;
	}

	public void setCameraFromEditToPlay()
	{
		this.DistanceClamp = new Vector2(50f, 250f);
		this.distance = 85f;
		this.vertical = 45f;
		this.horizontal = -15f;
		this.isOrbitOn = true;
		// At 40 the orbit follows its targets far faster than at the 6.3 used by the other
		// presets; the Target position is left unchanged.
		this.InputLerp = 40f;
	}

	public void setCameraFromPlayToEdit()
	{
		this.DistanceClamp = new Vector2(100f, 350f);
		this.distance = ((this.stageSize != STAGE_SIZE.L) ? 205f : 299f);
		this.vertical = 60f;
		this.horizontal = -45f;
		this.lasttarget = null;
		this.Target.position = Vector3.zero;
		this.isOrbitOn = true;
		this.InputLerp = 6.3f;
	}

	public void setCameraForBook(float d, float h, float v)
	{
		// All three targets are set and reached on the next frame.
		this.adaptImmediately = true;
		this.distance = d;
		this.horizontal = h;
		this.vertical = v;
	}

	public void rotateCameraForBook(float h)
	{
		this.horizontal += h;
	}

	public void setCameraFromAutoToManual()
	{
	}

	public void setCameraFromManualToAuto()
	{
	}

	public void tellTarget(GameObject go)
	{
		this.lasttarget = go;
	}

	public void tellTargetPosition(Vector3 targetposition, bool immediately)
	{
		// A single helper GameObject is reused as the follow point; when immediately is false,
		// Target moves only through setCameraTarget.
		if (this.pos_target == null)
		{
			this.pos_target = new GameObject();
		}
		this.pos_target.transform.position = targetposition;
		this.lasttarget = this.pos_target;
		if (immediately)
		{
			this.Target.position = this.lasttarget.transform.position;
		}
	}

	public void setCameraTarget()
	{
		if (this.lasttarget != null)
		{
			// Each call moves Target by 3 times deltaTime of the remaining gap toward lasttarget.
			this.Target.position = Vector3.Lerp(this.Target.position, this.lasttarget.transform.position, 3f * Time.deltaTime);
		}
	}

	public void setCameraTargetForEdit()
	{
		if (this.lasttarget != null)
		{
			// The aim point is offset by +20 on x and -20 on z from lasttarget.
			Vector3 offsetTargetPosition = new Vector3(this.lasttarget.transform.position.x + 20f, this.lasttarget.transform.position.y, this.lasttarget.transform.position.z - 20f);
			this.Target.transform.position = Vector3.Lerp(this.Target.transform.position, offsetTargetPosition, 30f * Time.deltaTime);
		}
	}

	public enum STAGE_SIZE
	{
		S,
		L
	}
}
