using UnityEngine;

/// <summary>
/// Opponent profile data; field meanings follow the trailing comments.
/// </summary>
public class ChampionBridgeEnemyInfo
{
    public uint nCid;                          //CID
    public ulong nCuid;							//CUID
    public uint nLv;							//레벨
    public uint nRank;							//랭킹
    public uint nRankId;						//계급
    public string strName;						//이름
    public string strGuildName;					//길드이름
    public uint nCostume;						//피의견장
    public uint WeaponId;                      //주무기 id
    public uint WeaponEnchantCount;            //주무기 강화
}
