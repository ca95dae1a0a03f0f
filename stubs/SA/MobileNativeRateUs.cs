// Stand-in for the store plugin's native rating popup: it is written as a line and stays open
// until the player answers it (the example's rate command); OnComplete then gets that answer.
using System;
using UnityEngine;

public class MobileNativeRateUs
{
    internal static MobileNativeRateUs open;

    public event Action<MNDialogResult> OnComplete;

    readonly string title;
    readonly string message;
    string appUrl;

    public MobileNativeRateUs(string title, string message)
    {
        this.title = title;
        this.message = message;
    }

    public void SetAndroidAppUrl(string url)
    {
        appUrl = url;
    }

    public void Start()
    {
        Engine.Log("rate popup: " + title + " " + message + " " + appUrl);
        open = this;
    }

    /// <summary>
    /// The player's answer to the open popup; false when none is open.
    /// </summary>
    public static bool Answer(MNDialogResult result)
    {
        MobileNativeRateUs popup = open;
        if (popup == null)
        {
            return false;
        }
        open = null;
        Engine.Log("rate popup answered: " + result);
        if (popup.OnComplete != null)
        {
            popup.OnComplete(result);
        }
        return true;
    }
}
