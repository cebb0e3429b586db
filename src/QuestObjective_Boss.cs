/*
 * Counts kills exactly like the kill objective and adds no behaviour of its own.
 */
using UnityEngine;

public class QuestObjective_Boss : QuestObjective_Kill
{
}
