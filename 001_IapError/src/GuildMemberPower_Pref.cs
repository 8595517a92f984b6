/*
 * Shows one guild permission row with its title and one check mark per grade, each switched on
 * where list_gradePower holds true; that list needs at least as many entries as spr_CheckMark.
 */
using UnityEngine;

/// <summary>
/// 길드 권한 설정 Pref
/// </summary>
public class GuildMemberPower_Pref : MonoBehaviour
{
    public GameObject go_Center;

    public UILabel label_PowerName;
    public UISprite[] spr_CheckMark;

    public void SetActiveCenter(bool isActive)
    {
        go_Center.SetActive(isActive);
    }
    public void SetData(GuildMemberPowerData memberPowerData)
    {
        label_PowerName.text = UIHelper.GetGuildMemberPowerTitle(memberPowerData.MemberPower);

        for (int i = 0; i < spr_CheckMark.Length; i++)
            spr_CheckMark[i].gameObject.SetActive(memberPowerData.list_gradePower[i]);
    }
}
