using UnityEngine;

//======================= Level one's inspector groups: level seven's shape, without a time attack ========================

[System.Serializable] public class Scripts : ScriptsL7 { }
[System.Serializable] public class Items : ItemsL7 { }
[System.Serializable] public class Combos : CombosL7 { }
[System.Serializable] public class Menus : MenusL7 { }
[System.Serializable] public class Hint : HintL7 { }
[System.Serializable] public class Bingo : BingoL7 { }

/// <summary>
/// Level one has six games and no time attack.
/// </summary>
[System.Serializable]
public class Games
{
	public GameObject game1;
	public GameObject game2;
	public GameObject game3;
	public GameObject game4;
	public GameObject game5;
	public GameObject game6;
}
