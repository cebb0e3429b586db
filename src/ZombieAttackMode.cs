/// <summary>
/// Idle waits for the target to come within view range; Attacking chases it.
/// </summary>
public enum ZombieAttackMode
{
	Idle,
	Attacking,
}
