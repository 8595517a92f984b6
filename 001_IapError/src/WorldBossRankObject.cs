/*
 * Fills one world boss ranking row from a rank number and a player's damage entry.
 */
using landario;
using UnityEngine;
using UnityEngine.UI;

public class WorldBossRankObject : MonoBehaviour
{
    public UISprite RankIcon;
    public UISprite ClassIcon;
    public UILabel RankLbl;
    public UILabel ClassNameLbl;
    public UILabel LevelLbl;
    public UILabel NickNameLbl;
    public UILabel DescLbl;

    public void Init(int rank, WorldBossDamageInfo _WorldBossDamageInfo)
    {
         // Ranks 1 to 3 show a medal sprite and hide the text label. Rank 4 and above hide the
         // icon and show the number, e.g. rank 5 shows "5" followed by the fixed suffix.
         RankIcon.gameObject.SetActive(rank<4);
        if (rank < 4)
        {
            if (rank == 1)
                RankIcon.spriteName = "icon_1st";
            else if(rank == 2)
                RankIcon.spriteName = "icon_2nd";
            else if (rank == 3)
                RankIcon.spriteName = "icon_3rd";
        }
        RankLbl.gameObject.SetActive(rank > 3);
        RankLbl.text = rank.ToString() + "위";

        NickNameLbl.text = _WorldBossDamageInfo.nickName;

        ClassIcon.spriteName = UIHelper.GetClassSymbolName((int)_WorldBossDamageInfo.cid);
        ClassNameLbl.text = UIHelper.GetClassName((int)_WorldBossDamageInfo.cid);

        LevelLbl.text = "Lv." + _WorldBossDamageInfo.lv;

        // Total damage is shown in thousands, with group separators and a "k" suffix.
        DescLbl.text = ((_WorldBossDamageInfo.totaldamage) / 1000).ToString("N0") + "k";
    }
}
