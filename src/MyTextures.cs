/// <summary>
/// Four texture keys: play plus three share variants.
/// </summary>
public enum MyTextures{
	play,
	t_share,
	f_share,
	b_share
};
