/// <summary>
/// A premium item of the guild shop: shown and locked as a normal one.
/// </summary>
public class GuildShop_PremiumPref : GuildShop_NormalPref
{
}
