using UnityEngine;

/// <summary>
/// The first loading screen. Opening it starts the table and asset download
/// (JsonLoader.StartLoader) and shows its progress; it stays open behind the login screen until
/// character select closes it.
/// </summary>
public class StartLoadingPanel : UIBasePanel
{
    public UILabel ProgressLbl;
    public UISlider ProgressBar;

    bool started = false;

    public override void LateInit()
    {
        base.LateInit();

        if (!started)
        {
            started = true;
            Singleton<JsonLoader>.instance.StartLoader(SetProgress);
        }
    }

    void SetProgress(float progress, string text)
    {
        ProgressLbl.text = string.IsNullOrEmpty(text) ? string.Empty : string.Format("{0} {1:0}%", text, progress * 100f);
        ProgressBar.value = progress;
    }

    public override PrevReturnType Prev()
    {
        return PrevReturnType.Not;
    }
}
