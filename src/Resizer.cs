/*
 * One second after starting, sets every listed widget's width to 200 if the first exceeds 190.
 */
using UnityEngine;

public class Resizer : MonoBehaviour
{
	public UIWidget[] Widgets;

	private void Start()
	{
		Invoke("Check", 1f);
	}

	private void Check()
	{
		// Widgets needs at least one entry; otherwise indexing the first throws.
		if (Widgets[0].width > 190)
		{
			foreach (UIWidget widget in Widgets)
			{
				widget.width = 200;
			}
		}
	}

	private void Update()
	{
	}
}
