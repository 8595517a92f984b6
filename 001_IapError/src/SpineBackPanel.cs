/// <summary>
/// The animated title background behind the login screen; back navigation stops at it.
/// </summary>
public class SpineBackPanel : UIBasePanel
{
    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }
}
