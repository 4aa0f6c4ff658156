//======================= Level 2's inspector groups: the same shape as level seven's ========================

[System.Serializable] public class ScriptsL2 : ScriptsL7 { }
[System.Serializable] public class ItemsL2 : ItemsL7 { }
[System.Serializable] public class CombosL2 : CombosL7 { }
[System.Serializable] public class GamesL2 : GamesL7 { }
[System.Serializable] public class MenusL2 : MenusL7 { }
[System.Serializable] public class HintL2 : HintL7 { }
[System.Serializable] public class BingoL2 : BingoL7 { }
