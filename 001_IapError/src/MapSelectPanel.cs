/*
 * Drives a horizontally scrolling map picker. Clicking a map checks its lock state and then opens
 * the portal panel for the matching stage while the main panel slides left. Each frame, Update
 * compares the list's x with the last value seen. When the list has moved or an auto-snap is
 * pending, MoveUpdate2 finds the map nearest the centre and rescales and tints every map. After a
 * short delay on release it starts AutoSetPositionUpdate to scroll onto that map. The press state
 * from SetClick, StageSelectOpen and PrevListPosX tie these steps together, and the UI camera is
 * off while the main panel tweens.
 */
using UnityEngine;
using System.Collections;

public class MapSelectPanel : UIBasePanel
{
    public MapObject[] _MapObjectGroup;
    /// <summary>
    /// Index of the last chosen map; static, so it outlives this panel and is read by the public
    /// SetImmediatelyPos and by the tint check in MoveUpdate2.
    /// </summary>
    public static int ChoiceIdx = 0;
    public GameObject MainPanel;
    public GameObject MapList;
    public GameObject pointLight;
    public GameObject BackBtn;
    public UIGrid grid;
    public UIScrollView scrollView;
    public UILabel TitleLbl;
    bool Live;
    /// <summary>
    /// Last list x seen by Update; -1 forces the next Update to recompute scales and the centred
    /// map.
    /// </summary>
    float PrevListPosX;
    public override void Init()
    {
        base.Init ();
        TitleLbl.text = "맵 선택";
        UIEventListener.Get(BackBtn).onClick = (delegate (GameObject sender) {
            Immortal<SoundHelper>.instance.PlaySound("ui_cancel","UI",1);
            Immortal<UIMgr>.instance.Prev(1);
          });
        for (int i = 0; i < _MapObjectGroup.Length; i++)
        {
            UIEventListener.Get(_MapObjectGroup[i].gameObject).onClick = (delegate (GameObject sender)
            {	
                Immortal<SoundHelper>.instance.PlaySound("ui_main","UI",1);
                int Idx;
                // Object names carry a 1-based number, so "MapObject3" parses to 3 and becomes
                // index 2 after the decrement; names that do not parse are ignored.
                if (int.TryParse(sender.name.Replace("MapObject", string.Empty), out Idx))
                {
                    Idx--;
                    if (_MapObjectGroup[Idx].IsLock)
                    {													
                        Immortal<UIMgr>.instance.ShowToastMessagePanel("오픈 되지 않은 지역입니다");
                        return;
                    }
                    if (Idx >= 0) SetSelectStageMode(true,sender);
                }
            });

            UIEventListener.Get(_MapObjectGroup[i].gameObject).onPress = (delegate (GameObject sender, bool isPress)
                {						
                        SetClick(isPress);					
                });
        }
    }

    public override void LateInit ()
    {
        base.LateInit ();
        pointLight.SetActive(false);
        PrevListPosX = -1;								// 기존 리스트 포지션
        MainPanel.transform.localPosition = new Vector3(0, 0, 0); 		// 메인패널
        MainPanel.GetComponent<TweenPosition>().enabled = false;

        for(int i=0;i<_MapObjectGroup.Length;i++)
        {
            // A map is locked while the main unit's level is below the openLevel of the stage list
            // entry with the same index, so the stage list is read in the same order as
            // _MapObjectGroup.
            bool isLock = Immortal<NetData>.instance.MainUnit.nLv < Immortal<LowDataMgr>.instance.GetStageListData()[i].openLevel;
            _MapObjectGroup[i].Init(isLock);
        }
    }

    void OnEnable()
    {
    }

    public override PrevReturnType Prev ()
    {
        return base.Prev ();
    }
	
	public override void Hide ()
	{
		base.Hide ();
		Immortal<UIMgr>.instance.UICamera.enabled = true;
		MainPanel.transform.localPosition = Vector3.zero;
	}

    public void SetClick(bool type)
    {
        if (StageSelectOpen) return;
        if (Live == type) return;
        Live = type;
        // Releasing a press arms the auto-snap with a 0.3 s delay that MoveUpdate2 counts down;
        // presses are ignored entirely while a stage is being selected.
        if (!Live)
        {
            if (AutoSetDelay <= 0)
            {
                AutoSetCheck = true;
                AutoSetDelay = 0.3f;
                StopAllCoroutines();
                StopCoroutine("AutoSetPositionUpdate");
            }
        }
    }
    public void SetSelectStageMode(bool type, GameObject obj = null)
    {
		StageSelectOpen = type;
        for (int i = 0; i < _MapObjectGroup.Length; i++)
        {
            // Only the clicked object matches: its index becomes ChoiceIdx, the list snaps to it,
            // the main panel tweens left, and the portal panel gets a callback that calls this
            // method with false to slide back.
            if (type && _MapObjectGroup[i].gameObject == obj)
            {
                EventDelegate.Callback c = () =>
                {
                    SetSelectStageMode(false);
                };				
                ChoiceIdx = i;
                SetImmediatelyPos(i);
                MoveUpdate();

                UIMgr.Open("Portal/PortalPanel", Immortal<LowDataMgr>.instance.GetStageListData()[ChoiceIdx].stage,c);
            }
        }
        if (!type)
        {
            AutoSetPositionUpdateCheck = false;
            if (gameObject.activeSelf) MoveUpdate();
        }
        
    }

    void MoveUpdate()
    {
        // The UI camera stays off for the tween and is turned back on in MainPanelPosEnd, or in
        // Hide if the panel closes first; the target x is -320 while a stage is open and 0
        // otherwise.
        Immortal<UIMgr>.instance.UICamera.enabled = false;
        TweenPosition sc = MainPanel.GetComponent<TweenPosition>();
        sc.from = MainPanel.transform.localPosition;

        if (StageSelectOpen)
        {
            sc.to = new Vector3(-320.0f, 0, 0);
        }
        else
        {
            sc.to = new Vector3(0, 0, 0);
        }
        
        sc.ResetToBeginning();
        sc.PlayForward();
        sc.SetOnFinished(MainPanelPosEnd);
    }

    void MainPanelPosEnd()
    {        
		Immortal<UIMgr>.instance.UICamera.enabled = true;
        PrevListPosX = -1;
    }
    public bool AutoSetCheck = false;
    float AutoSetDelay;
    #region UpdateMove
    public bool StageSelectOpen = false;
    void Update()
    {
        if (PrevListPosX == MapList.transform.localPosition.x && !AutoSetCheck) return;
        PrevListPosX = MapList.transform.localPosition.x;
        MoveUpdate2();   
    }

    int SelectIdx;
    void MoveUpdate2()
    {
        // The list moves opposite to its content, so the negated x is the scroll offset; a map is
        // chosen when its x minus one cell lies within half a cell of it, e.g. cellWidth 200 and
        // list x -410 give offset 410, and a map at x 600 gives 400, inside 310 to 510.
        float CenterX = MapList.transform.localPosition.x;
        CenterX *= -1.0f;
        for (int i = 0; i < _MapObjectGroup.Length; i++)
        {
            if (CenterX - grid.cellWidth / 2 <= _MapObjectGroup[i].transform.localPosition.x - grid.cellWidth)
            {
                if (CenterX + grid.cellWidth / 2 > _MapObjectGroup[i].transform.localPosition.x - grid.cellWidth)
                {
                    SelectIdx = i;
                    break;
                }
            }
        }

        CenterX += grid.cellWidth;        
        for (int i = 0; i < _MapObjectGroup.Length; i++)
        {
            // The scale works out to 1 - 0.3 * min(|x|, 1) of the map's world x, taken relative to
            // the main panel while a stage is open: x 0 gives 1, x 0.5 gives 0.85, x of 1 or more
            // gives 0.7.
            float UiPower = _MapObjectGroup[i].transform.position.x;
            if (StageSelectOpen)
            {
                UiPower -= MainPanel.transform.position.x;
            }
            if (UiPower < 0.0f) UiPower *= -1.0f;
            if (UiPower > 1) UiPower = 1;
            UiPower /= 1;
            UiPower *= 0.3f;
            UiPower -= 1;
            if (UiPower < 0) UiPower *= -1;

            // CenterX was raised by one cell, so this tests the original offset below 0, i.e. the
            // list pulled past its start; the first map then keeps full scale and its tint is left
            // unchanged.
            if ((CenterX - grid.cellWidth < 0) && i == 0)
            {
                _MapObjectGroup[i].Center.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                _MapObjectGroup[i].Center.transform.localScale = new Vector3(UiPower, UiPower, UiPower);
                if (_MapObjectGroup[i].IsLock)
                {
                    _MapObjectGroup[i].texture.color = new Color32(50, 50, 50, 255);
                }
                else
                {
                    if (Immortal<LowDataMgr>.instance.GetStageListData()[ChoiceIdx].openLevel < 50)
                    {
                        // Unlocked maps take the scale as grey level, so 0.7 gives 178 and 1 gives
                        // 255.
                        byte uCheck = (byte)(UiPower * 255.0f);
                        _MapObjectGroup[i].texture.color = new Color32(uCheck, uCheck, uCheck, 255);
                    }
                    else
                    {
                        _MapObjectGroup[i].texture.color = new Color32(100, 100, 100, 255);
                    }
                }
            }
        }

        #region AutoSelect
        // Counts down only while no map is held; when the delay runs out, any running snap is
        // stopped and a new one starts for the map chosen above.
        if (!Live&&AutoSetCheck)
        {
            AutoSetDelay -= Time.deltaTime;
            if (AutoSetDelay <= 0)
            {
				AutoSetCheck = false;
                StopCoroutine("AutoSetPositionUpdate");
                StartCoroutine("AutoSetPositionUpdate", SelectIdx);
            }
        }
        #endregion
    }
    public bool AutoSetPositionUpdateCheck = false;
    IEnumerator AutoSetPositionUpdate(int idx)
    {
        AutoSetPositionUpdateCheck = true;
        Vector3 TargetPos = new Vector3(idx * grid.cellWidth, 0, 0);
        float CenterX = MapList.transform.localPosition.x;
        CenterX *= -1.0f;
        // Scrolls 500 units per second towards idx * cellWidth, taking the sign from which side of
        // the target map the current offset lies, and stops early if a stage opens.
        float MoveX = 500;
        if (CenterX < _MapObjectGroup[idx].transform.localPosition.x - grid.cellWidth)
            MoveX *= -1;
        while (true)
        {
            if (StageSelectOpen) break;
            float TargetMoveX = MoveX * Time.deltaTime;
            float NowPos = MapList.transform.localPosition.x * -1;
            scrollView.MoveRelative(new Vector3(TargetMoveX, 0, 0));
            float AbsTargetX = (TargetMoveX < 0) ? TargetMoveX * -1 : TargetMoveX;
            float XValue = (TargetPos.x > NowPos) ? TargetPos.x - NowPos : NowPos - TargetPos.x;
            // Once the remaining distance is no more than one frame's step, momentum is cancelled
            // and the panel is placed exactly on the target, so it cannot overshoot.
            if (XValue <= AbsTargetX)
            {
                scrollView.mShouldMove = false;
                scrollView.SetPanelPos(TargetPos);
                break;
            }
            yield return null;
        }
        AutoSetPositionUpdateCheck = false;
    }
    void SetImmediatelyPos(int idx)
    {
        PrevListPosX = -1;
        AutoSetPositionUpdateCheck = false;
        // Stopping coroutines first keeps a running auto-snap from pulling the list away from the
        // new position.
        StopAllCoroutines();
        Vector3 TargetPos = new Vector3(idx * grid.cellWidth, 0, 0);
        scrollView.SetPanelPos(TargetPos);
    }
    public void SetImmediatelyPos()
    {
        SetImmediatelyPos(ChoiceIdx);
        // Puts the main panel at the same -320 offset MoveUpdate tweens to, but at once.
        MainPanel.transform.localPosition = new Vector3(-320.0f, 0, 0); 
    }
    #endregion
}
