//======================= Level 3's inspector groups: the same shape as level seven's ========================

[System.Serializable] public class ScriptsL3 : ScriptsL7 { }
[System.Serializable] public class ItemsL3 : ItemsL7 { }
[System.Serializable] public class CombosL3 : CombosL7 { }
[System.Serializable] public class GamesL3 : GamesL7 { }
[System.Serializable] public class MenusL3 : MenusL7 { }
[System.Serializable] public class HintL3 : HintL7 { }
[System.Serializable] public class BingoL3 : BingoL7 { }
