/*
 * Zombie subclass that declares no members, so all behaviour comes from Zombie.
 */
using UnityEngine;

public class Zombie_Dr_Beauty_Boss : Zombie
{
}
