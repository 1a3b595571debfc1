/*
 * Update popup showing a message and a spinner whose spin duration callers can set. The back
 * button is ignored while it is open, and Close plays the scale tween backwards before destroying
 * it.
 */
using UnityEngine;

public class UIUpdatePopup : MonoBehaviour
{
    public UILabel mMessage;
    public TweenRotation progress;

    public UIButton mBackgroud;


    void Start()
    {
        mBackgroud.GetComponent<UIWidget>().SetAnchor(UIRoot.list[0].transform);

        // An empty handler keeps back presses from closing the popup.
        BackButton.onBackPressed = delegate
        {

        };
    }

    public void SetMessage(string text)
    {
        this.mMessage.text = text;
    }

    public void SetProgressSpinTime(float time)
    {
        this.progress.duration = time;
    }

    public void Close()
    {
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
