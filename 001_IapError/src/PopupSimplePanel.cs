/// <summary>
/// The one-button form of the popup ("PopupSimplePanel"), opened through UIMgr.OpenSimplePopup.
/// </summary>
public class PopupSimplePanel : PopupPanel
{
}
