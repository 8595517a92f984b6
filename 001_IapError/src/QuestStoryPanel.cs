/*
 * Plays a story NPC dialogue page by page over a fading backdrop and advances the story step when
 * finished. LateInit takes the dialogue rows from the first panel parameter, sorts them by step,
 * shows the first page, starts the fade-in and re-enables the main camera if one exists. Each
 * row's npcIndex is looked up as a story NPC, whose textIndex picks the portrait slot and whose
 * npcName gives the shown name. Complete advances the current StoryGameInfo step, starts the
 * fade-out that closes the panel, and calls EndCallBack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QuestStoryPanel : UIBasePanel
{

    public GameObject Center;

    public GameObject NextBackBtn, SkipBtn, CompleteBtn;

    enum StoryType
    {
        Ing = 0,
        End = 1
    }

    StoryType eStoryType;

    public GameObject[] NpcTextureGroup, PcTextureGroup;

    public UISprite BlockFrame;
    public UILabel NpcNameLbl, DescLbl;
    List<StoryLowData.NpcDialogInfo> ListDialog;
    int StoryIdx;
    int LastPageIdx;

    /// <summary>
    /// Set directly by the opener rather than through panel parameters, and called on Complete.
    /// </summary>
    public System.Action EndCallBack;

    public override void Init()
    {
        base.Init();

        SkipBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10013u).title;
        CompleteBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70009u).title;

        UIEventListener.Get(NextBackBtn).onClick = OnClickNextBack;
        UIEventListener.Get(SkipBtn).onClick = OnClickSkip;
        UIEventListener.Get(CompleteBtn).onClick = OnClickComplete;
    }

    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }

    /// <summary>
    /// parameters[0] must hold a List&lt;StoryLowData.NpcDialogInfo&gt;, since the list is sorted
    /// without a null check.
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();

        if (this.parameters.Length > 0)
            this.ListDialog = this.parameters[0] as List<StoryLowData.NpcDialogInfo>;

        ListDialog.Sort((tmp1, tmp2) => { return tmp1.stepArray.CompareTo(tmp2.stepArray); });

        this.eStoryType = StoryType.Ing;
        SetBtn();

        StoryIdx = 0;
        LastPageIdx = ListDialog.Count - 1;
        SetText();
        SetNpcTexture();
        OpenEvent(true);

        // Switches the main camera on for the story view when CameraManager has one.
        if (Immortal<CameraManager>.instance.mainCamera != null)
            Immortal<CameraManager>.instance.mainCamera.enabled = true;
    }

    /// <summary>
    /// Each call starts a new fade coroutine without stopping one that is already running.
    /// </summary>
    void OpenEvent(bool isOpen)
    {
        StartCoroutine(_OpenEvent(isOpen));
    }

    IEnumerator _OpenEvent(bool isOpen)
    {
        float fAlpha_Min = 0f;
        float fAlpha_Max = 1f * 0.78431374f;
        // Uses one frame's time as the step factor, half the rate used in QuestRequestPanel. At 60
        // frames per second each step adds about 0.013 alpha, so a fade takes about 60 frames.
        float fSpeed = Time.deltaTime;

        if (isOpen)
        {
            float fAlpha_Current = fAlpha_Min;
            Center.SetActive(false);

            while (fAlpha_Current < fAlpha_Max)
            {
                // The loop can overshoot the maximum by one step; the assignment after the loop
                // sets the exact final value.
                fAlpha_Current += (fSpeed * fAlpha_Max);
                BlockFrame.alpha = fAlpha_Current;

                yield return null;
            }

            BlockFrame.alpha = fAlpha_Max;
            Center.SetActive(true);
        }
        else
        {
            float fAlpha_Current = fAlpha_Max;
            Center.SetActive(false);

            while (fAlpha_Current > fAlpha_Min)
            {
                fAlpha_Current -= (fSpeed * fAlpha_Max);
                BlockFrame.alpha = fAlpha_Current;

                yield return null;
            }

            BlockFrame.alpha = fAlpha_Min;
            Close();
        }

    }

    void SetNpcTexture()
    {
        if (ListDialog.Count <= StoryIdx)
            return;

        StoryLowData.NpcDialogInfo storyInfo = this.ListDialog[StoryIdx];
        if (storyInfo == null)
            return;

        // A story NPC missing from the table leaves the portraits and name unchanged.
        StoryLowData.StroyNPCInfo npcInfo = Immortal<LowDataMgr>.instance.GetStoryNpcInfo(storyInfo.npcIndex);
        if (npcInfo == null)
            return;


        for (int i = 0; i < NpcTextureGroup.Length; i++)
            NpcTextureGroup[i].SetActive(false);

        // textIndex, not npcIndex, selects the portrait slot; 0 means the player character.
        NpcTextureGroup[npcInfo.textIndex].SetActive(true);


        if (npcInfo.textIndex == 0)
        {
            for (int i = 0; i < PcTextureGroup.Length; i++)
                PcTextureGroup[i].SetActive(false);

            // Uses the same class mapping as the quest dialogue: nCid / 1000 of 1, 2 or 3 picks
            // PcTextureGroup 0, 1 or 2.
            switch (Immortal<NetData>.instance.MainUnit.nCid / 1000)
            {
                case 1:
                    PcTextureGroup[0].SetActive(true);
                    break;
                case 2:
                    PcTextureGroup[1].SetActive(true);
                    break;
                case 3:
                    PcTextureGroup[2].SetActive(true);
                    break;
            }
        }

        if (npcInfo.textIndex == 0)
        {
            NpcNameLbl.text = Immortal<NetData>.instance.MainUnit.strNick;
        }
        else
            NpcNameLbl.text = Immortal<LowDataMgr>.instance.GetStoryLocal(npcInfo.npcName).title;
    }

    void SetText()
    {
        SetBtn();
        if (StoryIdx <= LastPageIdx && ListDialog.Count > StoryIdx)
            DescLbl.text = ListDialog[StoryIdx].text;
    }

    void SetBtn()
    {
        switch (eStoryType)
        {
            case StoryType.Ing:

                SkipBtn.SetActive(true);
                NextBackBtn.SetActive(true);
                CompleteBtn.SetActive(false);
                break;
            case StoryType.End:

                SkipBtn.SetActive(false);
                NextBackBtn.SetActive(false);
                CompleteBtn.SetActive(true);
                break;
        }
    }

    void OnClickNextBack(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        this.StoryIdx++;
        // Reaching the last index switches to End, so Complete appears on the last page. A
        // one-page list reaches End on the first click.
        if (this.StoryIdx >= LastPageIdx)
        {
            this.StoryIdx = LastPageIdx;
            this.eStoryType = StoryType.End;
        }

        SetNpcTexture();
        SetText();
    }

    void OnClickSkip(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        this.StoryIdx = this.LastPageIdx;
        this.eStoryType = StoryType.End;


        SetText();
        SetNpcTexture();
    }

    void OnClickComplete(GameObject sender)
    {
        // After the click sound, the current game info, which must be a StoryGameInfo, advances
        // its story step before the fade-out begins.
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        (G_GameInfo._GameInfo as StoryGameInfo).UpdateStep();

        OpenEvent(false);

        // The callback runs right away, before the fade-out finishes and closes the panel.
        if (EndCallBack != null)
            EndCallBack();
    }


}
