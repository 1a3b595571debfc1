/*
 * Checks dialog prefabs in the Dialogs scene. Spawned dialogs grow in, report the clicked item and
 * close. While open, they take the escape key, so it does not quit until they are gone.
 */
using UnityEngine;
using Xunit;

public class DialogTests
{
	[Fact]
	public void DialogsOpenReportTheChoiceCloseAndTakeTheBackKey()
	{
		Game.Load("Dialogs");
		Game.Do("key escape down");
		Assert.True(Engine.quit);

		Game.Load("Dialogs");
		Game.Do("spawn ModuleDialog", "frames 10");
		UIModuleDialog dialog = Game.Get<UIModuleDialog>("ModuleDialog(Clone)");
		Assert.Equal(Vector3.one, dialog.transform.localScale);
		int chosen = -1;
		EventDelegate.Add(dialog.OnItemClick, () => chosen = dialog.position);
		Game.Do("click ModuleDialog(Clone)/Module2", "frames 10");
		// Position is zero-based, so Module2 reports 1, and the click also destroys the dialog.
		Assert.Equal(1, chosen);
		Assert.Null(GameObject.Find("ModuleDialog(Clone)"));

		Game.Do("spawn ModuleDialog", "key escape down", "frames 10");
		Assert.False(Engine.quit);
		Assert.Null(GameObject.Find("ModuleDialog(Clone)"));

		// Escape is released between presses so each press is a new key-down. With ExitPopup open
		// it does not quit; after Close it does.
		Game.Do("key escape up", "frames 30", "spawn ExitPopup", "key escape down", "frames 30");
		Assert.False(Engine.quit);
		Game.Do("key escape up", "send ExitPopup(Clone) Close", "frames 30", "key escape down");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void UpdateAndLoadingPopupsShowTheirStateAndHoldTheBackKey()
	{
		Game.Load("Dialogs");
		Game.Do("spawn UpdatePopup");
		Game.Do("key escape down", "frames 30");
		Assert.False(Engine.quit);

		Game.Load("Dialogs");
		Game.Do("spawn LoadingProgress");
		int shown = 0;
		Game.Get<UILoadingProgress>("LoadingProgress(Clone)").onShow.Add(new EventDelegate(() => shown++));
		// onShow fires once, somewhere between frame 5 and frame 15, and not again on Close.
		Game.Do("frames 5");
		Assert.Equal(0, shown);
		Game.Do("frames 10");
		Assert.Equal(1, shown);
		Game.Do("send LoadingProgress(Clone) Close", "frames 60");
		Assert.Equal(1, shown);
		Assert.Null(GameObject.Find("LoadingProgress(Clone)"));
	}
}
