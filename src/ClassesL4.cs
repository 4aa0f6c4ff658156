//======================= Level 4's inspector groups: the same shape as level seven's ========================

[System.Serializable] public class ScriptsL4 : ScriptsL7 { }
[System.Serializable] public class ItemsL4 : ItemsL7 { }
[System.Serializable] public class CombosL4 : CombosL7 { }
[System.Serializable] public class GamesL4 : GamesL7 { }
[System.Serializable] public class MenusL4 : MenusL7 { }
[System.Serializable] public class HintL4 : HintL7 { }
[System.Serializable] public class BingoL4 : BingoL7 { }
