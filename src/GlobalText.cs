/*
 * Gathers the game's English display text in public static fields: street names, quest templates,
 * loading tips, short spoken lines, dialog titles and store messages, plus three integer settings.
 * Templates use composite-format placeholders {0} and {1}, and some wrap parts of the text in
 * bracketed markup tags closed by [-]. No field is readonly or const, so any code can reassign
 * them, and the change is seen by every reader.
 */
using UnityEngine;
using System.Collections.Generic;

public class GlobalText {
    /// <summary>
    /// Seven entries. Forest and Laboratory each appear twice, so two indexes give the same name,
    /// and an index outside 0 to 6 throws IndexOutOfRangeException.
    /// </summary>
    public static string[] StreetName = { "West", "Supermarket", "Forest", "Forest", "Laboratory", "Laboratory", "Basearea" };

    // quest info forat, escape, survive, kill
    public static Dictionary<string, string> QuestText = new Dictionary<string, string>{
        {"Escape", "Run {0} meters!"},
        {"Survive", "Survive in {0} seconds!"},
        {"Defense", "{0}"},
        {"Boss", "Kill the {0}!"},
        {"Money", "{0}"},
        {"Endless", "{0}"},
        {"Kill", "Kill {0} zombies!"},
    };

    /// <summary>
    /// Plain sentences with no placeholders. The array holds 27 tips, so the valid indexes are 0 to
    /// 26.
    /// </summary>
    public static string[] TipsText = {
		"Level failed again? Why not go to the Gun Shop to get some new weapons?",
        "Carefully observe the zombie types, and then select the appropriate weapons fight them.",
        "Machine gun and rifle have additional damage when attacking Bosses. And also make good damage to other zombies.",
        "Shotgun is good for attack normal zombies and gaint zombies. But makes less damage to armor zombies.",
        "Stick and knive can attack all the zombies in the range. And they have no ammunition limit.",
        "RPG can cause AOE damge. And make fatal strike to gaint zombies.",
        "Laser gun makes splash damage to attack multi-enemies. And it slows zombies.",
        "Sniper rifle can cause damage to all enemies on one line, that makes armor zombies useless.",
        "Upgrade you favorite weapons! It improves their performance significantly.",
        "Have you tried a new hero? Those who have better attributes and talents have greater advantage in battle.",
        "In the escape mode, faster heros get rid of the zombies much easilier .",
        "The higher HP and armor you have, the longer you can stay in survival mode.",
        "Each hero has different skills, talents, and weapons. They can also transform the most adept weapon!",
        "Upgrade not only increase attributes of the hero, but also make transform the most adept weapon!",
        "Battle does not always mean straight ahead. Hit & run make you safe.",
        "Try lead the zombies to the drums, then blow up them together!",
        "Some enemies are dreaming. Let`s quietly walked over. Do not bother them.",
        "There will be arrows on the ground in some levels. They lead you to avoid most of the zombies.",
        "Greed is a sin. Some golds is the bait of enemies!",
        "Sometimes you just have to keep running.",
        "Always keep your eye in the boss, in order to escape their skills.",
        "Level fail is never terrible. The bad thing is no inspiration.",
        "Surrounded by zombies is really bad. The worse thing is you give up.",
        "Tap and hold the attack button to fire!",
        "Tap and hold the attack button and the virtual joystick at the same time, to hit & run!",
        "Always check your achievements and daily tasks. They give you huge rewards.",
        "Game fail and unhappy? Hang out and get some fresh air. Everything will be fine."
    };

    /// <summary>
    /// Three short lines with no placeholders, so valid indexes are 0 to 2.
    /// </summary>
    public static string[] GirlSayText = { 
		"You will win jackpot!",
		"Wanna play with me?",
		"Come see me tomorrow!" 
	};


    /// <summary>
    /// Needs two format arguments, the day number first and the gem count second. Passing 5 and 30
    /// puts "day 5" inside the first tagged span and "30 gems" inside the second.
    /// </summary>
    public static string UnlockWeaponTip = "Unlock at [00ffde]day {0}[-], or spend [00ffde]{1} gems[-] Unlock&Buy now!";

    /// <summary>
    /// {0} goes in the first tagged span and {1} in the second. With "10%" and "Rifle", the text
    /// reads "increase 10% damage when use Rifle" apart from the tags.
    /// </summary>
    public static string FavoriteWeaponText = "increase [ff5400]{0}[-] damage when use [00d2ff]{1}[-]";

    /// <summary>
    /// Formatting with 3 yields "DAY 3".
    /// </summary>
    public static string DailyAwardsTitle = "DAY {0}";

    public static string DialogTitleTip = "TIPS";

    public static string DialogTitleCONGRATS = "CONGRATS!";

    /// <summary>
    /// These store and purchase messages take no placeholders and are shown as they are.
    /// </summary>
    public static string Cannot_Connect_To_Store = "Cannot Connect To Store!";
    public static string Purchase_Fail = "Purchase Fail";
    public static string Please_Try_Again = "Please try again.";
    public static string New_Hero_Selected = "New Hero was selected!";
    public static string New_Weapon_Equiped = "New Weapon was equiped!";
    public static string New_Weapon_Unlocked = "New weapon unlocked!";
    public static string Weapon_Full_Tip = "No more weapons can be equiped. Please remove one first.";
    public static string You_Just_Obtained = "You just obtained:";

    /// <summary>
    /// Integer settings kept beside the text. Because they are static and writable, a change here
    /// reaches every reader.
    /// </summary>
    public static int GuideTextNewLine = 60;
    public static int DialogTextNewLine = 30;
    public static int TalentTextNewLine = 30;

    /// <summary>
    /// The placeholder follows a literal dollar sign, so passing "0.99" yields "$0.99 Only".
    /// </summary>
    public static string ResurrectionPrice = "${0} Only";
}
