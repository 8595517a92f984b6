/*
 * Fills one VIP grade card in the VIP list: its title, daily token amount, up to GuideLbl.Length
 * reward lines, and a highlight or lock state measured against the player's VIP level. VIPPanel's
 * paging callback calls Init with a grade record or with null, Init stores the record, and
 * UpdateData draws everything from it. The IsLock result is kept public so other code can read it.
 */
using System;
using UnityEngine;

/// <summary>
/// VIP 컨텐츠
/// </summary>
public class VIPContent : MonoBehaviour
{

    #region 인스펙터

    /// <summary>
    /// 컨텐츠부모
    /// </summary>
    public GameObject Center = null;
    /// <summary>
    /// 잠김
    /// </summary>
    public GameObject Lock = null;
    /// <summary>
    /// 배경
    /// </summary>
    public UISprite MainBack = null;

    /// <summary>
    /// 포인트
    /// </summary>
    public UILabel PointLbl = null;
    /// <summary>
    /// 타이틀
    /// </summary>
    public UILabel TitleLbl = null;

    /// <summary>
    /// 안내 라벨
    /// </summary>
    public UILabel[] GuideLbl = null;

    #endregion

    #region 인스턴스 변수
    /// <summary>
    /// VIP 등급 정보
    /// </summary>
    private VipLowData.VipGradeInfo VipGradeInfo = null;
    /// <summary>
    /// Read-only access to the grade record stored by Init.
    /// </summary>
    public VipLowData.VipGradeInfo GetVipGradeInfo
    {
        get { return VipGradeInfo; }
    }

    /// <summary>
    /// 잠김상태
    /// </summary>
    public bool IsLock = false;
    #endregion
    /// <summary>
    /// 초기화
    /// </summary>
    /// <param name="_baseData"></param>
    public void Init(params object[] _baseData)
    {
        // Init(null) passes a null array through params, so a paging slot with no grade takes this
        // branch and hides its content.
        if (null == _baseData || 0 >= _baseData.Length)
        {
            Center.SetActive(false);
        }
        else
        {
            Center.SetActive(true);
            if (0 < _baseData.Length)
            {
                // An argument of another type becomes null here, and UpdateData then leaves the
                // card unchanged.
                VipGradeInfo = _baseData[0] as VipLowData.VipGradeInfo;
            }

            UpdateData();
        }
    }
    /// <summary>
    /// 업데이트 데이터
    /// </summary>
    public void UpdateData()
    {
        if (null != VipGradeInfo)
        {
            // The card for the player's current grade gets a different sprite and is flipped
            // vertically, and every other card uses the normal sprite at scale 1.
            if (VipGradeInfo.grade == Immortal<NetData>.instance.vipData.VipLevel)
            {
                MainBack.spriteName = "n_btn_d_08";
                MainBack.transform.localScale = new Vector3(1f, -1f, 1f);
            }
            else
            {
                MainBack.spriteName = "n_skin_a_03";
                MainBack.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            TitleLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70092u).title, VipGradeInfo.grade);
            // The daily token count is formatted with thousands separators, e.g. 12000 shows as
            // "12,000".
            PointLbl.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70093u).title, VipGradeInfo.dailyVipToken.ToString("N0"));

            var vipRewardInfoList = Immortal<LowDataMgr>.instance.GetVipRewardInfoList(VipGradeInfo.grade);
            // Sorting by package index makes the reward lines appear in a fixed order.
            vipRewardInfoList.Sort((tmp1, tmp2) => tmp1.packeageIdx.CompareTo(tmp2.packeageIdx));

            // All labels are hidden first so that lines from a grade shown earlier in this reused
            // slot don't linger.
            for (int i = 0; i < GuideLbl.Length; i++)
            {
                GuideLbl[i].gameObject.SetActive(false);
            }

            int GuideLblCnt = 0;
            for (int i = 0; i < vipRewardInfoList.Count; i++)
            {
                // Once every label is used, the remaining rewards are skipped.
                if (GuideLbl.Length <= GuideLblCnt)
                    continue;

                var item = Immortal<LowDataMgr>.instance.GetItemData(vipRewardInfoList[i].itemLink);
                // A reward line is shown only when its item data exists and its item group is not
                // 11, so the label count only goes up for shown rewards.
                if (null != item)
                {
                    if (vipRewardInfoList[i].itemGroup != 11)
                    {
                        GuideLbl[GuideLblCnt].gameObject.SetActive(true);
                        GuideLbl[GuideLblCnt].text = string.Format("{0} x{1}", Immortal<LowDataMgr>.instance.GetLocale(item.itemName).title, vipRewardInfoList[i].rewardValue.ToString("N0"));
                        GuideLblCnt++;
                    }
                }

            }

            // A grade above the player's level is locked, so the current grade and lower ones are
            // unlocked.
            IsLock = VipGradeInfo.grade > Immortal<NetData>.instance.vipData.VipLevel;
            Lock.SetActive(IsLock);
        }
    }
}
