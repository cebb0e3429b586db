/// <summary>
/// Achievement categories numbered 1 to 7, so no member equals zero.
/// </summary>
public enum AchievementType
{
    Kill = 1,
    Boss = 2,
    PlayTime = 3,
    Day = 4,
    WeaponOwn = 5,
    WeaponUpgrades = 6,
    HeroUpgrades = 7
}
