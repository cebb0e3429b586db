/// <summary>
/// A zombie kind with nothing of its own.
/// </summary>
public class ZombieUncle : Zombie
{
}
