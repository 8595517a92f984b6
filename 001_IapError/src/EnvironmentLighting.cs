using UnityEngine;

/// <summary>
/// The ambient light of the scene, switched to the character-preview lighting while a unit or pet
/// board is shown, and back afterwards.
/// </summary>
public static class EnvironmentLighting
{
    public static Color Ambient = Color.gray;
    public static Color UICharAmbient = Color.white;

    static Color saved;
    static bool uiCharActive;

    public static void setUICharEnvironment()
    {
        if (uiCharActive)
        {
            return;
        }
        saved = Ambient;
        Ambient = UICharAmbient;
        uiCharActive = true;
    }

    public static void restoreEnvironment()
    {
        if (!uiCharActive)
        {
            return;
        }
        Ambient = saved;
        uiCharActive = false;
    }
}
