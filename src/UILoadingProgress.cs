using UnityEngine;
using System.Collections.Generic;

public class UILoadingProgress : MonoBehaviour
{
    public TweenRotation progress;
    public UIButton mBackgroud;
    public List<EventDelegate> onShow;
    public BackButton mBack;

    void Start()
    {
        mBackgroud.GetComponent<UIWidget>().SetAnchor(UIRoot.list[0].transform);

        mBack = UIRoot.list[0].GetComponent<BackButton>();

        TweenScale tween = gameObject.GetComponent<TweenScale>();
        // The onShow listeners run once the scale tween finishes.
        EventDelegate.Add(tween.onFinished, delegate
        {
            EventDelegate.Execute(onShow);
        });
    }
    public void Close()
    {
        OnCancel();
    }

    void OnCancel()
    {
        TweenScale tween = gameObject.GetComponent<TweenScale>();
        GameObject instance = this.gameObject;
        // The GameObject is destroyed only after the reversed scale tween ends, and the onShow
        // listeners do not run again then. This class never changes the back-button handler.
        tween.onFinished.Clear();
        EventDelegate.Add(tween.onFinished, delegate
        {
            Destroy(instance);
        });
        tween.PlayReverse();
    }
}
