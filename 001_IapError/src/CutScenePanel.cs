/*
 * Runs a skip callback at most once per assignment, clearing it after each click, and returns
 * PrevReturnType.Not from Prev so going back leaves the panel open.
 */
using System;
using UnityEngine;

public class CutScenePanel : UIBasePanel
{
    public GameObject SkipBtn;
    public Action CutSceneSkipCallBack;

    public override void Init()
    {
        base.Init();

        UIEventListener.Get(SkipBtn).onClick = delegate (GameObject sender)
        {
            if(CutSceneSkipCallBack != null)
                CutSceneSkipCallBack();

            CutSceneSkipCallBack = null;
        };
    }

    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    public override void LateInit()
    {
        base.LateInit();
    }
}
