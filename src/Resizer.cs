using UnityEngine;

public class Resizer : MonoBehaviour
{
	public UIWidget[] Widgets;

	private void Start()
	{
		// Name must match Check; renaming silently skips the call.
		Invoke("Check", 1f);
	}

	private void Check()
	{
		// An empty Widgets array throws here.
		if (Widgets[0].width > 190)
		{
			UIWidget[] widgets = Widgets;
			foreach (UIWidget uIWidget in widgets)
			{
				uIWidget.width = 200;
			}
		}
	}

	private void Update()
	{
	}
}
