//======================= Level 5's inspector groups: the same shape as level seven's ========================

[System.Serializable] public class ScriptsL5 : ScriptsL7 { }
[System.Serializable] public class ItemsL5 : ItemsL7 { }
[System.Serializable] public class CombosL5 : CombosL7 { }
[System.Serializable] public class GamesL5 : GamesL7 { }
[System.Serializable] public class MenusL5 : MenusL7 { }
[System.Serializable] public class HintL5 : HintL7 { }
[System.Serializable] public class BingoL5 : BingoL7 { }
