using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tutorials: a tutorial shows its dialog (Locale "TutorialDialog" rows of the id, dialog type 1)
/// on TutorialPanel and ends when the player closes the guide. StartTutorial records the end on the
/// server (MClient.TutorialComplete); prologue chapters wait with StartTutorialReady and record the
/// chapter themselves. TutorialCheck tells whether an id was cleared (server list) or already seen.
/// </summary>
public class TutorialMgr : Immortal<TutorialMgr>
{
    public static bool TutorialActive = false;

    /// <summary>
    /// Ids seen in this run (help shown once), besides the server's cleared list.
    /// </summary>
    static readonly HashSet<uint> SeenTutorials = new HashSet<uint>();

    public TutorialPanel _TutorialPanel;
    public TutorialListData SelectTutorialData;
    public uint NowTutorialIdx;

    /// <summary>
    /// True when id is cleared or was seen. mark true records it as seen; false forgets it.
    /// </summary>
    public static bool TutorialCheck(uint id, bool mark = true)
    {
        bool done = SeenTutorials.Contains(id) || Immortal<NetData>.instance.ListClearTutorialIdx.Contains(id);
        if (mark)
        {
            SeenTutorials.Add(id);
        }
        else
        {
            SeenTutorials.Remove(id);
        }
        return done;
    }

    /// <summary>
    /// Makes the tutorial panel when there is none.
    /// </summary>
    public static void Setup()
    {
        if (instance._TutorialPanel == null)
        {
            GameObject go = ResourceMgr.InstantiateUI("Tutorial/TutorialPanel");
            if (UICamera.mainCamera != null)
            {
                go.transform.parent = UICamera.mainCamera.transform;
            }
            instance._TutorialPanel = go.GetComponent<TutorialPanel>();
        }
    }

    public void StartTutorial(uint id)
    {
        ShowTutorial(id, delegate ()
        {
            Immortal<MClient>.instance.TutorialComplete(id, null);
        });
    }

    /// <summary>
    /// Runs until the tutorial's guide is closed.
    /// </summary>
    public IEnumerator StartTutorialReady(uint id)
    {
        ShowTutorial(id, null);
        while (TutorialActive && NowTutorialIdx == id)
        {
            yield return null;
        }
    }

    /// <summary>
    /// The help button: shows the guide again, recording nothing.
    /// </summary>
    public void QuestionCall(uint id)
    {
        ShowTutorial(id, null);
    }

    void ShowTutorial(uint id, Action onEnd)
    {
        Setup();
        TutorialCheck(id);
        NowTutorialIdx = id;
        SelectTutorialData = new TutorialListData(id, onEnd);

        if (Immortal<LowDataMgr>.instance.GetTutorialLocalList(id, 1).Count == 0)
        {
            EndTutorial();
            return;
        }

        TutorialActive = true;
        _TutorialPanel.gameObject.SetActive(true);
        _TutorialPanel.ClickCB = EndTutorial;
        _TutorialPanel.SetNpcMessage(id, 1, 0);
    }

    void EndTutorial()
    {
        TutorialActive = false;
        if (_TutorialPanel != null)
        {
            _TutorialPanel.AllHide();
        }

        TutorialListData data = SelectTutorialData;
        SelectTutorialData = null;
        if (data != null && data.EndCallback != null)
        {
            data.EndCallback();
        }
    }

    /// <summary>
    /// A game event reached a step of the running tutorial (id 0: whichever runs); the step is
    /// kept and callback runs.
    /// </summary>
    public void TutorialComplete(uint tutorialId, uint step, Action callback = null)
    {
        if (!TutorialActive || SelectTutorialData == null || (tutorialId != 0 && tutorialId != NowTutorialIdx))
        {
            return;
        }

        SelectTutorialData.Step = step;
        if (callback != null)
        {
            callback();
        }
    }

    public void TutorialComplete(uint tutorialId, eEventTutorial step, Action callback = null)
    {
        TutorialComplete(tutorialId, (uint)step, callback);
    }

    public void TutorialComplete(uint tutorialId, TutorialListData.TRIGGER_TYPE step, Action callback = null)
    {
        TutorialComplete(tutorialId, (uint)step, callback);
    }

    /// <summary>
    /// A tutorial named by an enum (eOPEN_TUTORIAL_TYPE); generic so that a literal 0 id still
    /// picks the uint form.
    /// </summary>
    public void TutorialComplete<T>(T tutorial, uint step, Action callback = null) where T : struct, Enum
    {
        TutorialComplete(Convert.ToUInt32(tutorial), step, callback);
    }

    /// <summary>
    /// The skip button ends the running tutorial as if its guide were closed.
    /// </summary>
    public void TutorialSkip()
    {
        EndTutorial();
    }

    /// <summary>
    /// Item id of the equipment mounted in slot (1: the weapon), 0 when none.
    /// </summary>
    public ulong EnchantWeapon(int slot)
    {
        List<NetData.EquipItemData> items = Immortal<NetData>.instance.EquipItemDatas;
        for (int i = 0; i < items.Count; i++)
        {
            if ((int)items[i].eSlot == slot)
            {
                return items[i].nIuid;
            }
        }
        return 0;
    }

    public void AllClear()
    {
        SeenTutorials.Clear();
        TutorialActive = false;
        NowTutorialIdx = 0;
        if (_TutorialPanel != null)
        {
            _TutorialPanel.DeletePanel();
            _TutorialPanel = null;
        }
        SelectTutorialData = null;
    }
}
