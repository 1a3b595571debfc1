// Small working replacement for the NGUI interface kit (not NGUI itself), written from the calls that
// the game's scripts make: widgets with anchors, panel, root, slider, button, toggle, camera,
// localization and event delegates. Widgets hold their values; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	[Serializable]
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;
		public AnchorPoint(float relative) { this.relative = relative; }
	}

	public int width = 100;
	public int height = 100;
	public int depth;
	public Color color = Color.white;
	public AnchorPoint leftAnchor = new AnchorPoint(0f);
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint(0f);
	public AnchorPoint topAnchor = new AnchorPoint(1f);

	public float alpha { get { return color.a; } set { color.a = value; } }

	/// <summary>Anchors all four sides to the target's edges with no offset.</summary>
	public void SetAnchor(Transform target)
	{
		leftAnchor = new AnchorPoint(0f) { target = target };
		rightAnchor = new AnchorPoint(1f) { target = target };
		bottomAnchor = new AnchorPoint(0f) { target = target };
		topAnchor = new AnchorPoint(1f) { target = target };
	}
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UIPanel : MonoBehaviour
{
	float panelAlpha = 1f;
	public float alpha { get { return panelAlpha; } set { panelAlpha = Mathf.Clamp01(value); } }
}

public class UIRoot : MonoBehaviour
{
	public static List<UIRoot> list = new List<UIRoot>();
	public int manualHeight = 720;

	void Awake() { list.Add(this); }
	void OnDestroy() { list.Remove(this); }
}

public class UISlider : MonoBehaviour
{
	float sliderValue = 1f;
	public float value { get { return sliderValue; } set { sliderValue = Mathf.Clamp01(value); } }
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick() { EventDelegate.Execute(onClick); }
}

public class UIToggle : MonoBehaviour { }

public class UICamera : MonoBehaviour
{
	static Camera camera;

	/// <summary>The interface's camera: screen centre at 0, half the screen's height is one world unit.</summary>
	public static Camera mainCamera { get { return camera ?? (camera = new Camera()); } }
}

public class Localization : MonoBehaviour
{
	public TextAsset[] languages;
	public string currentLanguage;
}

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	Callback callback;

	public EventDelegate(Callback call) { callback = call; }

	public bool isValid { get { return callback != null; } }

	public void Execute() { if (callback != null) callback(); }

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		EventDelegate d = new EventDelegate(callback);
		list.Add(d);
		return d;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; i++) list[i].Execute();
	}

	public static bool IsValid(List<EventDelegate> list)
	{
		if (list != null) foreach (EventDelegate d in list) if (d.isValid) return true;
		return false;
	}
}
