/// <summary>
/// Four units an ingredient amount can be given in.
/// </summary>
public enum IngredientUnit
{
	Spoon,
	Cup,
	Bowl,
	Piece
}
