// Stand-in for NGUI (Tasharen): UITweener and its TweenPosition, TweenScale and TweenAlpha, and
// EventDelegate. A tween runs while it is enabled and its object active, on unscaled time as in
// NGUI, then disables itself and runs its onFinished delegates. A tween enabled when its object
// comes alive plays forward, as NGUI's do; a tween that waits for Play is set disabled.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public float delay;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float factor;
	bool forward = true;
	bool begun;
	float waitLeft;

	/// <summary>How far along the tween is, 0 at from and 1 at to.</summary>
	public float tweenFactor
	{
		get { return factor; }
		set { factor = Mathf.Clamp01(value); }
	}

	public void Play(bool forward)
	{
		this.forward = forward;
		enabled = true;
	}
	public void PlayForward() => Play(true);
	public void PlayReverse() => Play(false);

	/// <summary>Goes back to the start of the current direction, and waits the delay again.</summary>
	public void ResetToBeginning()
	{
		begun = false;
		factor = forward ? 0f : 1f;
		OnUpdate(factor);
	}

	void Update()
	{
		if (!begun)
		{
			begun = true;
			waitLeft = delay;
		}
		if (waitLeft > 0f)
		{
			waitLeft -= Engine.FrameStep;
			return;
		}
		float step = duration > 0f ? Engine.FrameStep / duration : 1f;
		factor += forward ? step : -step;
		bool done = forward ? factor >= 1f : factor <= 0f;
		factor = Mathf.Clamp01(factor);
		OnUpdate(factor);
		if (!done) return;
		enabled = false;
		foreach (EventDelegate d in onFinished.ToArray())
		{
			if (d != null) d.Execute();
		}
	}

	/// <summary>Applies the value at the factor.</summary>
	protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Vector3 value
	{
		get { return transform.localPosition; }
		set { transform.localPosition = value; }
	}

	protected override void OnUpdate(float factor) { value = from * (1f - factor) + to * factor; }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	public Vector3 value
	{
		get { return transform.localScale; }
		set { transform.localScale = value; }
	}

	protected override void OnUpdate(float factor) { value = from * (1f - factor) + to * factor; }
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	/// <summary>The alpha; nothing is drawn, so it is only held.</summary>
	public float value = 1f;

	protected override void OnUpdate(float factor) { value = from * (1f - factor) + to * factor; }
}

/// <summary>A method of a MonoBehaviour named in the scene, called with no arguments.</summary>
[Serializable]
public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;

	public EventDelegate() { }
	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	/// <summary>Calls the method (public or private) if the target is alive; false if it could not.</summary>
	public bool Execute()
	{
		if (target == null || string.IsNullOrEmpty(methodName)) return false;
		if (Engine.Call(target, methodName, null)) return true;
		Debug.LogError("EventDelegate: " + target.GetType().Name + "." + methodName + " not found");
		return false;
	}
}
