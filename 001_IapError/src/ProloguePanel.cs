using System;
using UnityEngine;

/// <summary>
/// The prologue's story pages before play (also replayed from the options). Each touch turns a
/// page; after the last one the panel closes and runs the callback of parameters[0].
/// </summary>
public class ProloguePanel : UIBasePanel
{
    public GameObject[] Pages;
    public GameObject NextBtn;
    public GameObject SkipBtn;

    int page;
    Action endCallback;

    public override void Init()
    {
        base.Init();
        UIEventListener.Get(NextBtn).onClick = (GameObject go) => ShowPage(page + 1);
        UIEventListener.Get(SkipBtn).onClick = (GameObject go) => ShowPage(Pages.Length);
    }

    public override void LateInit()
    {
        base.LateInit();
        endCallback = parameters.Length > 0 ? parameters[0] as Action : null;
        ShowPage(0);
    }

    void ShowPage(int idx)
    {
        page = idx;
        if (page >= Pages.Length)
        {
            Close();
            if (endCallback != null)
            {
                endCallback();
            }
            return;
        }

        for (int i = 0; i < Pages.Length; i++)
        {
            Pages[i].SetActive(i == page);
        }
    }

    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }
}
