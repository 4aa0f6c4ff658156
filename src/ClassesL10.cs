//======================= Level 10's inspector groups: the same shape as level seven's ========================

[System.Serializable] public class ScriptsL10 : ScriptsL7 { }
[System.Serializable] public class ItemsL10 : ItemsL7 { }
[System.Serializable] public class CombosL10 : CombosL7 { }
[System.Serializable] public class GamesL10 : GamesL7 { }
[System.Serializable] public class MenusL10 : MenusL7 { }
[System.Serializable] public class HintL10 : HintL7 { }
[System.Serializable] public class BingoL10 : BingoL7 { }
