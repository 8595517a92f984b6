/*
 * Plays a quest dialogue as a series of pages over a fading backdrop and, at the end of a
 * Mission_End dialogue, claims the quest reward. LateInit reads the dialogue type, dialogue rows,
 * quest data and callback from the panel parameters, sorts the rows by step, and shows the first
 * page with its speaker portrait and name. Next advances one page and Skip jumps to the last. Both
 * switch the buttons to the Complete state on the last page. Complete sends the reward request
 * when needed and starts the fade-out, which closes the panel once the backdrop is transparent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QuestRequestPanel : UIBasePanel
{

    public GameObject Center;

    public GameObject NextBackBtn, SkipBtn, CompleteBtn;

    /// <summary>
    /// Ing shows Next and Skip; End shows only Complete.
    /// </summary>
    enum DialogueState
    {
        Ing = 0,
        End = 1
    }

    public enum QusetDialogueType
    {
        Mission_Start = 0,
        Mission_End = 1
    }

    DialogueState eDialogueState;
    QusetDialogueType eDialogueType;

    public GameObject[] NpcTextureGroup, PcTextureGroup;

    public UISprite BlockFrame;
    public UILabel NpcNameLbl, DescLbl;
    List<LocaleLowData.QuestDialogInfo> ListDialog;

    /// <summary>
    /// Index of the shown row in the sorted ListDialog. LastPageIdx is Count - 1, so it is -1 for
    /// an empty list.
    /// </summary>
    int dialogPageIdx;
    int LastPageIdx;

    NetData.QuestData questData;

    System.Action<NetData.QuestData> CompleteCallBack;

    /// <summary>
    /// Button captions come from locale rows 10013 and 70009, found through each button's child
    /// named "name".
    /// </summary>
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
    /// Parameters are positional, and a missing trailing entry leaves the matching field at its
    /// earlier value. ListDialog must be non-null here because it is sorted without a check.
    /// </summary>
    public override void LateInit()
    {
        base.LateInit();
        if (this.parameters.Length > 0)
            eDialogueType = (QusetDialogueType)parameters[0];

        if (this.parameters.Length > 1)
            this.ListDialog = this.parameters[1] as List<LocaleLowData.QuestDialogInfo>;

        if (this.parameters.Length > 2)
            this.questData = this.parameters[2] as NetData.QuestData;

        if (this.parameters.Length > 3)
            this.CompleteCallBack = this.parameters[3] as System.Action<NetData.QuestData>;

        // Orders pages by stepArray ascending, so the page index follows step order whatever the
        // table order.
        ListDialog.Sort((tmp1, tmp2) => { return tmp1.stepArray.CompareTo(tmp2.stepArray); });

        // The state must be set before SetBtn, so the first page starts with Next and Skip
        // visible.
        this.eDialogueState = DialogueState.Ing;
        SetBtn();

        dialogPageIdx = 0;
        LastPageIdx = ListDialog.Count - 1;
        SetText();
        SetNpcTexture();

        OpenEvent(true);
    }

    /// <summary>
    /// Keeps only one fade running: a new open or close stops the previous coroutine, so the two
    /// cannot fight over the backdrop alpha.
    /// </summary>
    void OpenEvent(bool isOpen)
    {
        if (_DissolveCorutine != null)
            StopCoroutine(_DissolveCorutine);

        _DissolveCorutine = StartCoroutine(_OpenEvent(isOpen));
    }

    Coroutine _DissolveCorutine;
    IEnumerator _OpenEvent(bool isOpen)
    {
        float fAlpha_Min = 0f;
        float fAlpha_Max = 1f * 0.78431374f;
        // The frame time is read once, so the step size stays fixed for the whole fade. At 60
        // frames per second each step is about 0.0167 * 2 * fAlpha_Max, roughly 0.026, so the fade
        // takes about 30 frames, half a second.
        float fSpeed = Time.deltaTime * 2f;

        if (isOpen)
        {
            float fAlpha_Current = fAlpha_Min;
            // Dialogue content stays hidden while the backdrop darkens and appears only after full
            // alpha is reached.
            Center.SetActive(false);

            while (fAlpha_Current < fAlpha_Max)
            {
                fAlpha_Current += (fSpeed * fAlpha_Max);

                if (fAlpha_Current > fAlpha_Max)
                    fAlpha_Current = fAlpha_Max;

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

                if (fAlpha_Current < fAlpha_Min)
                    fAlpha_Current = fAlpha_Min;

                BlockFrame.alpha = fAlpha_Current;

                yield return null;
            }

            BlockFrame.alpha = fAlpha_Min;
            // The panel closes only after the fade-out ends.
            Close();
        }

    }


    void SetNpcTexture()
    {
        if (ListDialog.Count <= dialogPageIdx)
            return;

        LocaleLowData.QuestDialogInfo dialogInfo = this.ListDialog[dialogPageIdx];
        if (dialogInfo == null)
            return;

        for (int i = 0; i < NpcTextureGroup.Length; i++)
            NpcTextureGroup[i].SetActive(false);

        // npcIndex selects the portrait slot directly; 0 means the player character.
        NpcTextureGroup[dialogInfo.npcIndex].SetActive(true);

        if (dialogInfo.npcIndex == 0)
        {
            for (int i = 0; i < PcTextureGroup.Length; i++)
                PcTextureGroup[i].SetActive(false);

            // The class slot comes from nCid divided by 1000: 2013 gives 2 and shows
            // PcTextureGroup[1]. Quotients other than 1 to 3 leave all player portraits hidden.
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

        // Speaker 0 shows the player's nickname; other speakers use the locale title keyed by
        // npcDialog.
        if (dialogInfo.npcIndex == 0)
            NpcNameLbl.text = Immortal<NetData>.instance.MainUnit.strNick;
        else
            NpcNameLbl.text = Immortal<LowDataMgr>.instance.GetLocale(dialogInfo.npcDialog).title;
    }

    void SetText()
    {
        SetBtn();
        // These guards keep an empty or short list from being indexed; in that case the label
        // keeps its previous text.
        if (dialogPageIdx <= LastPageIdx && ListDialog.Count > dialogPageIdx)
            DescLbl.text = ListDialog[dialogPageIdx].text;
    }

    void SetBtn()
    {
        switch (eDialogueState)
        {
            case DialogueState.Ing:
                SkipBtn.SetActive(true);
                NextBackBtn.SetActive(true);
                CompleteBtn.SetActive(false);
                break;
            case DialogueState.End:
                SkipBtn.SetActive(false);
                NextBackBtn.SetActive(false);
                CompleteBtn.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// With three pages, LastPageIdx is 2. The first click moves to page 1; the second reaches 2,
    /// which switches to End and shows Complete.
    /// </summary>
    void OnClickNextBack(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        this.dialogPageIdx++;
        if (this.dialogPageIdx >= LastPageIdx)
        {
            this.dialogPageIdx = LastPageIdx;
            this.eDialogueState = DialogueState.End;
        }

        SetNpcTexture();
        SetText();
    }

    void OnClickSkip(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);
        // Jumps straight to the last page in the End state.
        this.dialogPageIdx = this.LastPageIdx;
        this.eDialogueState = DialogueState.End;

        SetText();
        SetNpcTexture();
    }



    void OnClickComplete(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI", 1.0f);

        // Only Mission_End with quest data claims a reward; Mission_Start dialogue just closes.
        if (eDialogueType == QusetDialogueType.Mission_End)
        {
            if (this.questData != null)
            {
                // The indicator stays up until the reply arrives and is hidden first thing in the
                // callback, for both outcomes.
                Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
                Immortal<MClient>.instance.QuestReward(this.questData.QuestId,
                    (data) =>
                    {
                        Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
                        if (data is darkload_common_info.ResError)
                        {
                            UIMgr.OpenPopup(string.Empty,
                                "ERROR",
                                () => { });
                        }
                        else
                        {
                            // On success the reward toast opens, then the callback received from
                            // the quick slot runs.
                            Immortal<UIMgr>.instance.OpenToastQuestRewardPanel(questData);

                            if (CompleteCallBack != null)
                                CompleteCallBack(questData);
                        }
                    });
            }
        }




        // The fade-out starts at once, alongside any pending reward request.
        OpenEvent(false);
    }
		    
}
