using UnityEngine;

public class Enums : MonoBehaviour
{
	//numer of levels in each world
	public enum NumberOfGames
	{
		GAME_ONE = 1,
		GAME_TWO = 2,
		GAME_THREE = 3,
		GAME_FOUR =4,
		GAME_FIVE = 5,
		GAME_SIX = 6,

		/// <summary>
		/// These share the value 1 with GAME_ONE, so converting 1 back to a name can give any of
		/// the three.
		/// </summary>
		GAME_TUTORIAL = 1,
		GAME_TA=1
	}
	//enum for each levels in world one
	public enum WorldOneLevels{
		/// <summary>
		/// There is no LEVEL_ONE_TA, so values shift: LEVEL_TWO is 1 and LEVEL_TWO_TA is 2, unlike
		/// the other worlds.
		/// </summary>
		LEVEL_ONE = 0,
		LEVEL_TWO,
		LEVEL_TWO_TA,
		LEVEL_THREE,
		LEVEL_THREE_TA,
		LEVEL_FOUR,
		LEVEL_FOUR_TA,
		LEVEL_FIVE,
		LEVEL_FIVE_TA,
	}

	public enum WorldThreeLevels
	{
		LEVEL_11 = 0,
		LEVEL_11_TA,
		LEVEL_12,
		LEVEL_12_TA,
		LEVEL_13,
		LEVEL_13_TA,
		LEVEL_14,
		LEVEL_14_TA,
		LEVEL_15,
		LEVEL_15_TA,
	}

	//enum for each levels in world two
	public enum WorldTwoLevels{
		LEVEL_SIX=0,
		LEVEL_SIX_TA,
		LEVEL_SEVEN,
		LEVEL_SEVEN_TA,
		LEVEL_EIGHT,
		LEVEL_EIGHT_TA,
		LEVEL_NINE,
		LEVEL_NINE_TA,
		LEVEL_TEN,
		LEVEL_TEN_TA,
	}

	//enum for worlds
	public enum Worlds
	{
		WORLD_ONE=0,
		WORLD_TWO,
		WORLD_THRE
	}

	public enum TutorialPhases
	{
		HIDDEN_OBJECTS = 0,
		HINT_1,
		HINT_2,
		DEFAULT
	}
	// number of hidden objects in each game
	public enum NumberOfHiddenObjectsInGame
	{
		HO_GAME_ONE = 4,
		HO_GAME_TWO = 6,
		HO_GAME_THREE = 8,
		HO_GAME_FOUR = 10,
		HO_GAME_FIVE = 12,
		HO_GAME_SIX = 12,
		HO_GAME_TUTORIAL = 5


	}

}
