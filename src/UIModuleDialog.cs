/*
 * Dialog of module buttons that records the clicked button's index in position, notifies the
 * OnItemClick listeners, then closes. The cancel button, a background click or the back button
 * close it without a choice, leaving position at -1. Closing plays the scale tween in reverse and
 * destroys the object when the tween ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIModuleDialog : MonoBehaviour
{
    public UIButton[] mButtons;
    public UIButton mCancel;

    public UIButton mBackgroud;

    [HideInInspector]
    public int position;

    public List<EventDelegate> OnItemClick = new List<EventDelegate>();

    void Start()
    {

        position = -1;

        for (int i = 0; i < this.mButtons.Length; i++)
        {
            // A per-iteration copy, so each handler passes its own index instead of the loop
            // variable's final value.
            int index = i;
            EventDelegate.Add(mButtons[i].onClick, delegate
            {
                OnClickModule(index);
            });
        }
        if (mCancel != null)
        {
            EventDelegate.Add(mCancel.onClick, delegate
            {
                OnCancel();
            });
        }

        mBackgroud.GetComponent<UITexture>().SetAnchor(UIRoot.list[0].transform);

        EventDelegate.Add(mBackgroud.onClick, delegate
        {
            OnCancel();
        });

        BackButton.onBackPressed = delegate
        {
            OnCancel();
        };
    }

    void OnClickModule(int position)
    {
        this.position = position;

        EventDelegate.Execute(this.OnItemClick);

        OnCancel();
    }

    void OnCancel()
    {
        TweenScale tween = gameObject.GetComponent<TweenScale>();
        GameObject instance = this.gameObject;
        EventDelegate.Add(tween.onFinished, delegate
        {
            Destroy(instance);
        });
        BackButton.SetDefaultAction();
        tween.PlayReverse();
    }
}
