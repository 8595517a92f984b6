/*
 * Explains one of five infinite-dungeon mission types in a panel that can't be closed with back.
 * `LateInit` reads the type and an optional start callback from the panel parameters, then draws
 * the selected tab, the type's image, the guide text and a title built from the current stage's
 * level. Clicking a tab swaps all three views. The loaded texture's name is kept so it can be
 * released before the next load and when the panel is disabled. OK closes the panel and runs the
 * start callback at most once.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class InfiniteQuestionPanel : UIBasePanel
{
    /// <summary>
    /// Values must match tab positions in `TabGroup`, since `SetTab` compares the value with the
    /// array index and `Init` labels tabs 0 to 4 in this order.
    /// </summary>
    public enum InfiniteQuestionType
    {
        NormalKill = 0,
        BossKill = 1,
        SelectKill = 2,
        InOrderKill = 3,
        Avoid = 4,
    };
    InfiniteQuestionType eInfiniteQuestionType = InfiniteQuestionType.NormalKill;

    public GameObject OkBtn;
    public GameObject NotQuestionViewBtn;
    public GameObject[] TabGroup;
    public UITexture Img;
    public UILabel GuideLbl;
    public UILabel TitleLbl;
    public UIScrollView ScrollView;

    Action StartCallBack = null;

    bool IsNotQuestionView = true;

    //이미지 파일
    Dictionary<InfiniteQuestionType, string> DicInfiniteQuestionImg = new Dictionary<InfiniteQuestionType, string>();
    /// <summary>
    /// Name of the currently loaded texture, including the ".texture" suffix; it is empty until the
    /// first load.
    /// </summary>
    string InfiniteQuestionImgName = string.Empty;

    public override void Init()
    {
        base.Init();

        InitImg();

        // `TabGroup` needs at least five entries, each with a "name" child holding a `UILabel`.
        OkBtn.transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(70004).title;
        TabGroup[0].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10002001).title;//일반몬스터 
        TabGroup[1].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10002002).title;//보스몬스터
        TabGroup[2].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10002003).title;//선택 격파
        TabGroup[3].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10002004).title;//순차 격파
        TabGroup[4].transform.FindChild("name").GetComponent<UILabel>().text = Immortal<LowDataMgr>.instance.GetLocale(10002005).title;//회피
        NotQuestionViewBtn.transform.FindChild("name").GetComponent<UILabel>().text = "다시 보지 않기";

        for (int i = 0; i < TabGroup.Length; ++i)
        {
            UIEventListener.Get(TabGroup[i]).onClick = OnClickTab;
        }

        UIEventListener.Get(OkBtn).onClick = OnClickOk;
        UIEventListener.Get(NotQuestionViewBtn).onClick = OnClickNotQuestionView;
		
    }

	public override PrevReturnType Prev()
	{
		//해당 패널에선 닫히지 않는다.
		return PrevReturnType.Not;
	}

    public override void LateInit()
    {
        base.LateInit();

        if (parameters.Length > 0)
        {
            // The first parameter is unboxed as int and cast to the type; without parameters the
            // previous type is kept.
            eInfiniteQuestionType = (InfiniteQuestionType)(int)parameters[0];
        }

        if (parameters.Length > 1)
        {
            // A second parameter of any other type gives null, and OK then only closes the panel.
            StartCallBack = parameters[1] as Action;
        }

        SetTab();
        SetImg();
        SetGuide();

		string strQusetionText = string.Empty;
		switch (eInfiniteQuestionType)
        {
            case InfiniteQuestionType.NormalKill://일반몬스터 
				strQusetionText = Immortal<LowDataMgr>.instance.GetLocale(10002001).title;
                break;
            case InfiniteQuestionType.BossKill://보스몬스터
				strQusetionText = Immortal<LowDataMgr>.instance.GetLocale(10002002).title;
                break;
            case InfiniteQuestionType.SelectKill://선택 격파
				strQusetionText = Immortal<LowDataMgr>.instance.GetLocale(10002003).title;
                break;
            case InfiniteQuestionType.InOrderKill://순차 격파
				strQusetionText = Immortal<LowDataMgr>.instance.GetLocale(10002004).title;
                break;
            case InfiniteQuestionType.Avoid://회피
				strQusetionText = Immortal<LowDataMgr>.instance.GetLocale(10002005).title;
                break;
        }

		// Without data for the selected stage the title label keeps its previous text. With data
		// it reads as the level-formatted locale text followed by the type name in parentheses.
		ContentsLowData.InfinityDataInfo infdata = Immortal<LowDataMgr>.instance.GetInfinityData(InfiniteDungeonState.SelectStageIdx);
        if(null != infdata)
        {
			TitleLbl.text = string.Format("{0}({1})", String.Format(Immortal<LowDataMgr>.instance.GetLocale(70233).title, infdata.level), strQusetionText);
        }
    }

    void OnClickTab(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        // Tab objects must be named after an enum member or its number; `Enum.Parse` throws on any
        // other name.
        InfiniteQuestionType type = (InfiniteQuestionType)(int)Enum.Parse(typeof(InfiniteQuestionType), sender.name);
        // Clicking the already selected tab does nothing, so the texture is not reloaded.
        if (type != eInfiniteQuestionType)
        {
            eInfiniteQuestionType = type;
            SetTab();
            SetImg();
            SetGuide();
        }
    }

    void SetTab()
    {
        for (int i = 0; i < TabGroup.Length; ++i)
        {
            if ((int)eInfiniteQuestionType == i)
            {
                TabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(true);
            }
            else
            {
                TabGroup[i].transform.FindChild("SelectSprite").gameObject.SetActive(false);
            }
        }
    }

    void SetGuide()
    {
        switch (eInfiniteQuestionType)
        {
            case InfiniteQuestionType.NormalKill:
                GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10002006).title;
                break;
            case InfiniteQuestionType.BossKill:
                GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10002007).title;
                break;
            case InfiniteQuestionType.SelectKill:
                GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10002008).title;
                break;
            case InfiniteQuestionType.InOrderKill:
                GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10002012).title;
                break;
            case InfiniteQuestionType.Avoid:
                GuideLbl.text = Immortal<LowDataMgr>.instance.GetLocale(10002013).title;
                break;
        }
        // The view is enabled and reset to its start for the new text before its final state is
        // chosen.
        ScrollView.enabled = true;
		ScrollView.ResetPosition();
		// Scrolling stays on only when the guide text is taller than 264: a 300-high label
		// scrolls, a 200-high one stays fixed.
		ScrollView.enabled = GuideLbl.height > 264;
    }

    void OnDisable()
    {
        // Passing true only releases the current texture and loads no new one.
        SetImg(true);
    }

    void InitImg()
    {
        DicInfiniteQuestionImg.Clear();
        DicInfiniteQuestionImg[InfiniteQuestionType.NormalKill] = "img_infinityType_00";
        DicInfiniteQuestionImg[InfiniteQuestionType.BossKill] = "img_infinityType_01";
        DicInfiniteQuestionImg[InfiniteQuestionType.SelectKill] = "img_infinityType_02";
        DicInfiniteQuestionImg[InfiniteQuestionType.InOrderKill] = "img_infinityType_03";
        DicInfiniteQuestionImg[InfiniteQuestionType.Avoid] = "img_infinityType_04";
    }

    void SetImg(bool isRemove = false)
    {
        if (!string.IsNullOrEmpty(InfiniteQuestionImgName))
        {
            Immortal<AssetbundleLoader>.instance.RemoveTextureAsset(InfiniteQuestionImgName);
        }

        if (!isRemove && DicInfiniteQuestionImg.ContainsKey(eInfiniteQuestionType))
        {
            // The key is the dictionary base name plus ".texture", for example
            // "img_infinityType_02.texture" for `SelectKill`.
            InfiniteQuestionImgName = DicInfiniteQuestionImg[eInfiniteQuestionType] + ".texture";
            Immortal<AssetbundleLoader>.instance.TextureAssetLoad(InfiniteQuestionImgName, (tex) =>
            {
                // A null result leaves the previously shown texture in place.
                if (tex != null)
                {
                    Img.mainTexture = tex as Texture;
                }
            }, false);
        }
    }

    void OnClickOk(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");

        // The panel is closed before the callback runs, and the callback is cleared so a second OK
        // can't run it again.
        Close();

        if (StartCallBack != null)
        {
            StartCallBack();
        }
        StartCallBack = null;
    }

    void OnClickNotQuestionView(GameObject sender)
    {
        Immortal<SoundHelper>.instance.PlaySound("ui_main", "UI");
        // Only flips the flag; nothing in this panel reads it.
        IsNotQuestionView = !IsNotQuestionView;
    }
}
