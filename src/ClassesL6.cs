//======================= Level 6's inspector groups: the same shape as level seven's ========================

[System.Serializable] public class ScriptsL6 : ScriptsL7 { }
[System.Serializable] public class ItemsL6 : ItemsL7 { }
[System.Serializable] public class CombosL6 : CombosL7 { }
[System.Serializable] public class GamesL6 : GamesL7 { }
[System.Serializable] public class MenusL6 : MenusL7 { }
[System.Serializable] public class HintL6 : HintL7 { }
[System.Serializable] public class BingoL6 : BingoL7 { }
