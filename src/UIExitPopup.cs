/*
 * Exit popup that stretches its background over the first UI root and ignores the back button
 * while open. On Close it plays its scale tween backwards and then destroys itself.
 */
using UnityEngine;

public class UIExitPopup : MonoBehaviour
{
    public UIButton mYes;
    public UIButton mNo;
    public UIToggle mShowOffer;

    public UIButton mBackgroud;


    void Start()
    {
        mBackgroud.GetComponent<UIWidget>().SetAnchor(UIRoot.list[0].transform);

        BackButton.onBackPressed = delegate
        {

        };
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
