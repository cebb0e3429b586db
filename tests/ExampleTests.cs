/*
 * Runs the example program in a fresh battle and checks that its output holds every listed line.
 */
using UnityEngine;
using Xunit;

public class ExampleTests
{
	[Fact]
	public void ExampleBattleEndsInTheQuestsWin()
	{
		using (Battle battle = new Battle())
		{
			Host.Clear();
			Program.Main();
			// Order doesn't matter: each line only has to appear somewhere in the output.
			string[] seen = { "GO banner hidden", "Snipe line reached", "Kill: Walker", "Sound: SpendGold", "Weapon switched to Rifle II",
				"Nurse boss casts skill1, backs away", "Hero frozen by the ice", "Enemies left: 9", "Quest finished: the battle is won!", "Fire released: sprite fire_up" };
			foreach (string line in seen)
				Assert.Contains(line, battle.Output);
		}
	}
}
