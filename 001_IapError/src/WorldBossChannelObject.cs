/*
 * Shows one world boss channel row with its one-based name and a load state from the channel's
 * current and maximum users, and passes clicks to the owning WorldBossChannelPanel. Init must be
 * called before a click, since the handler uses the parent it stores.
 */
using UnityEngine;

/// <summary>
/// 월드 보스 채널 오브젝트
/// </summary>
public class WorldBossChannelObject : MonoBehaviour
{
    public UILabel label_ChannelName = null;
    public UILabel label_State = null;

    public GameObject spr_SelectLine = null;

    /// <summary>
    /// 채널 인포
    /// </summary>
    public landario.ChannelInfo _ChannelInfo = null;

    /// <summary>
    /// 부모
    /// </summary>
    private WorldBossChannelPanel parent = null;

    /// <summary>
    /// Set when the channel is full; Init only ever sets it to true.
    /// </summary>
    public bool Lock = false;
    public uint ChannelIdx = 0;
    /// <summary>
    /// 초기화
    /// </summary>
    /// <param name="_WorldBossChannelPanel"></param>
    /// <param name="idx"></param>
    public void Init(WorldBossChannelPanel _WorldBossChannelPanel, uint idx, landario.ChannelInfo _ChannelInfo)
    {
        parent = _WorldBossChannelPanel;
        this._ChannelInfo = _ChannelInfo;
        ChannelIdx = idx;

        // The shown channel number is idx + 1, so index 0 shows as channel 1.
        this.label_ChannelName.text = string.Format(Immortal<LowDataMgr>.instance.GetLocale(70337u).title, idx + 1);
        // Full when current users reach the maximum, e.g. 100 of 100 shows the full text and locks
        // the row.
        if (_ChannelInfo.nMaxUser <= _ChannelInfo.nCurrentUser)
        {
            this.label_State.text = Immortal<LowDataMgr>.instance.GetLocale(70342u).title;
            Lock = true;
        }
        else if (_ChannelInfo.nMaxUser * 0.7 <= _ChannelInfo.nCurrentUser)
        {
            this.label_State.text = Immortal<LowDataMgr>.instance.GetLocale(70341u).title;
        }
        else
        {
            this.label_State.text = Immortal<LowDataMgr>.instance.GetLocale(70340u).title;
        }

        // Clicking the row passes this object to the parent's SelectObject.
        UIEventListener.Get(this.gameObject).onClick = delegate (GameObject msg)
        {
            parent.SelectObject(this);
        };
    }
}
