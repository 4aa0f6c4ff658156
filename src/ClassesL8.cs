//======================= Level 8's inspector groups: the same shape as level seven's ========================

[System.Serializable] public class ScriptsL8 : ScriptsL7 { }
[System.Serializable] public class ItemsL8 : ItemsL7 { }
[System.Serializable] public class CombosL8 : CombosL7 { }
[System.Serializable] public class GamesL8 : GamesL7 { }
[System.Serializable] public class MenusL8 : MenusL7 { }
[System.Serializable] public class HintL8 : HintL7 { }
[System.Serializable] public class BingoL8 : BingoL7 { }
