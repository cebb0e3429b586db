/*
 * Zombie variant that adds nothing, inheriting all behaviour from ZombieUncle.
 */
using UnityEngine;

public class ZombieMech : ZombieUncle
{
}
