// Stand-in for NGUI (Tasharen): NGUITools, UICamera and UIRoot. Nothing is drawn and touches never
// hit a widget; the host presses buttons by sending their messages, and drives touches that fall
// through the UI with UICamera.Press, Drag and Release.
using UnityEngine;

public static class NGUITools
{
	/// <summary>True activates the object, and its descendants the same way when none of its children
	/// is active (NGUI's compatibility mode); false deactivates only the object.</summary>
	public static void SetActive(GameObject go, bool state)
	{
		if (go == null) return;
		if (state) Activate(go.transform);
		else go.SetActive(false);
	}

	// Children first, so a subtree that comes alive does so all at once.
	static void Activate(Transform t)
	{
		bool anyActive = false;
		foreach (Transform child in t) anyActive |= child.gameObject.activeSelf;
		if (!anyActive) foreach (Transform child in t) Activate(child);
		t.gameObject.SetActive(true);
	}

	public static void SetActiveSelf(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	/// <summary>Instantiates the prefab under the parent, at its origin, with the parent's layer.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = parent != null ? Object.Instantiate(prefab, parent.transform) as GameObject : Object.Instantiate(prefab);
		Transform t = go.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		if (parent != null) go.layer = parent.layer;
		return go;
	}

	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}
}

public class UICamera : MonoBehaviour
{
	/// <summary>Receives the touches that hit no widget (on the stand-in: every touch).</summary>
	public static GameObject fallThrough;

	static Vector2 last;

	// host side: a finger goes down, moves and lifts at these screen positions
	public static void Press(Vector2 screenPos)
	{
		Input.mousePosition = screenPos;
		last = screenPos;
		Send("OnPress", true);
	}

	public static void Drag(Vector2 screenPos)
	{
		Input.mousePosition = screenPos;
		Vector2 delta = screenPos - last;
		last = screenPos;
		Send("OnDrag", delta);
	}

	public static void Release(Vector2 screenPos)
	{
		Input.mousePosition = screenPos;
		last = screenPos;
		Send("OnPress", false);
	}

	static void Send(string message, object value)
	{
		if (fallThrough != null) fallThrough.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 1334;
}
