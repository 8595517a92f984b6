/*
 * Loading screen that, each time LateInit runs, picks a random game tip for a tip category and
 * zone from LowDataMgr, loads the tip's texture asset by name and shows the tip text over it. The
 * loaded texture name is kept so OnDisable can release it from AssetbundleLoader. An optional
 * callback from the third parameter runs once the texture load answers, even if no texture came
 * back, and the busy indicator shown at the start is hidden at that point. DissolveEvent ramps the
 * shader's _DissolveAmount up to fade the screen out, and SetHideEvent stops that coroutine and
 * closes the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadingPanel : UIBasePanel
{
    public GameObject go_Desc;
    public GameObject go_Center;
    public UILabel DescLbl;
    public BoxCollider MaskCollider;
    public MeshRenderer _mainTexture;

    public Texture2D defaultTipImg;
    public TweenAlpha twBG;

    /// <summary>
    /// Name of the texture currently loaded; empty means there is nothing to release on disable.
    /// </summary>
    string SelectTexureName = string.Empty;

    System.Action LoadingCallBack;

    Coroutine _coroutine;

    private void OnDisable()
    {
        if (!string.IsNullOrEmpty(SelectTexureName))
            Immortal<AssetbundleLoader>.instance.RemoveTextureAsset(SelectTexureName);

        SelectTexureName = string.Empty;
    }

    public override void LateInit()
    {
        base.LateInit();

        Immortal<UIMgr>.instance.ShowIndicatorPanel(true);
        go_Center.SetActive(false);

        // A dissolve left from an earlier showing is stopped and the shader reset, so the new tip
        // starts from a dissolve amount of zero.
        if (_coroutine != null)
        {
            StopCoroutine(_coroutine);
            _coroutine = null;

            _mainTexture.material.SetFloat("_DissolveAmount", 0f);
        }

        // The category defaults to 2 when no parameter is given, and the zone defaults to 0.
        byte tapGB = 2;
        byte zoneid = 0;
        if (parameters.Length > 0) tapGB = (byte)parameters[0];   // 팁 구분
        if (parameters.Length > 1) zoneid = (byte)parameters[1];   // 존별 식별자
        if (parameters.Length > 2) LoadingCallBack = (System.Action)parameters[2];

        // Any category other than 1, including the default 2, is replaced below by a random choice
        // between 2 and 3.
        int randomTapGB = 0;
        if (tapGB == 1) ;                      // 1는 방어팁
        else
        {
            randomTapGB = Random.Range(0, 2);   // 0, 1
            if (randomTapGB == 0) tapGB = 2;    // 2는 문파 팁
            else tapGB = 3;                     // 3는 일반 팁
        }

        List<GameTipLowData.GameTipInfo> tipData = Immortal<LowDataMgr>.instance.GetGameTipList(tapGB, zoneid);
        MaskCollider.enabled = true;
        go_Desc.SetActive(true);
        DescLbl.text = string.Empty;
        _mainTexture.material.SetFloat("_DissolveAmount", 0f);      // 초기화
        twBG.ResetToBeginning();

        // Integer Random.Range excludes its upper bound, so rand covers each index of tipData; the
        // list must hold at least one tip for the lookups below.
        int rand = UnityEngine.Random.Range(0, tipData.Count);
        string texDesc = Immortal<LowDataMgr>.instance.GetLocale(tipData[rand].tipName).title;
        string texName = tipData[rand].tipPagename;

        SelectTexureName = texName;
        Immortal<AssetbundleLoader>.instance.TextureAssetLoad(SelectTexureName + ".texture", (tex) =>
        {
            // The tip text is set only when a texture arrived, while the indicator, the center
            // group and the callback are handled either way.
            if (tex != null)
            {
                _mainTexture.material.SetTexture("_MainTexture", tex as Texture2D);
                DescLbl.text = texDesc;
            }

            Immortal<UIMgr>.instance.ShowIndicatorPanel(false);
            go_Center.SetActive(true);

            LoadingCallBack?.Invoke();
            // Clearing the callback keeps it from firing again on a later showing that passes no
            // third parameter, since the field is only assigned when one is given.
            LoadingCallBack = null;
        }, true);
    }

    /// <summary>
    /// Acts only while the panel is active: any running dissolve is stopped before the panel
    /// closes.
    /// </summary>
    public void SetHideEvent()
    {
        if (gameObject.activeSelf)
        {
            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
                _coroutine = null;
            }

            Close();
        }
    }

    IEnumerator DissolveEvent()
    {
        float alphaValue = 0f;
        float fDissolveSpeed = 0.65f;

        twBG.duration = 1f;
        twBG.PlayForward();

        while (true)
        {
            // At 0.65 per second the amount passes 0.5 after about 0.77 s, hiding the tip and
            // disabling the mask collider, and reaches 1 after about 1.54 s, when the panel
            // closes.
            alphaValue = alphaValue + Time.deltaTime * fDissolveSpeed;
            if (alphaValue >= 1)
            {
                Close();
                _coroutine = null;
                yield break;
            }
            else if (alphaValue > 0.5f)
            {
                MaskCollider.enabled = false;
                go_Desc.SetActive(false);
            }

            _mainTexture.material.SetFloat("_DissolveAmount", alphaValue);

            yield return null;
        }
    }
}
