/*
 * Holds string constants naming five achievement identifiers and one leaderboard identifier. Being
 * const, their values are copied into calling code at compile time.
 */
using UnityEngine;

public static class GPGSIds {
	public const string achievement_achievement_5 = "ACHIEVEMENT_5_ID";
	public const string leaderboard_top_list = "LEADERBOARD_TOP_LIST_ID";
	public const string achievement_achievement_1 = "ACHIEVEMENT_1_ID";
	public const string achievement_achievement_2 = "ACHIEVEMENT_2_ID";
	public const string achievement_achievement_3 = "ACHIEVEMENT_3_ID";
	public const string achievement_achievement_4 = "ACHIEVEMENT_4_ID";
}
