/*
 * Repeats the six constant names and values of GPGSIds under a second class name. Being const,
 * each value is compiled into the code that reads it.
 */
using UnityEngine;

public static class GPGSIds2 {
	public const string achievement_achievement_5 = "ACHIEVEMENT_5_ID";
	public const string leaderboard_top_list = "LEADERBOARD_TOP_LIST_ID";
	public const string achievement_achievement_1 = "ACHIEVEMENT_1_ID";
	public const string achievement_achievement_2 = "ACHIEVEMENT_2_ID";
	public const string achievement_achievement_3 = "ACHIEVEMENT_3_ID";
	public const string achievement_achievement_4 = "ACHIEVEMENT_4_ID";
}
