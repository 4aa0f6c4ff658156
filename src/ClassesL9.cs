//======================= Level 9's inspector groups: the same shape as level seven's ========================

[System.Serializable] public class ScriptsL9 : ScriptsL7 { }
[System.Serializable] public class ItemsL9 : ItemsL7 { }
[System.Serializable] public class CombosL9 : CombosL7 { }
[System.Serializable] public class GamesL9 : GamesL7 { }
[System.Serializable] public class MenusL9 : MenusL7 { }
[System.Serializable] public class HintL9 : HintL7 { }
[System.Serializable] public class BingoL9 : BingoL7 { }
