/// <summary>
/// Short names of the managers: Single.low, Single.ui, Single.net, Single.sound, Single.talk.
/// </summary>
public static class Single
{
    public static LowDataMgr low { get { return Immortal<LowDataMgr>.instance; } }
    public static UIMgr ui { get { return Immortal<UIMgr>.instance; } }
    public static NetData net { get { return Immortal<NetData>.instance; } }
    public static SoundHelper sound { get { return Immortal<SoundHelper>.instance; } }
    public static MClient talk { get { return Immortal<MClient>.instance; } }
}
