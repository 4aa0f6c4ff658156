/*
 * Holders for the results screen's five big stars: the star objects, then the Animation on each.
 * LevelScenes.HighScoreScene sets these fields by their names, so renaming one breaks it.
 */
using UnityEngine;

//======================= The five big stars of the results screen ========================

[System.Serializable]
public class BigStars
{
	public GameObject finishBigStar1;
	public GameObject finishBigStar2;
	public GameObject finishBigStar3;
	public GameObject finishBigStar4;
	public GameObject finishBigStar5;
}

[System.Serializable]
public class BigStarsAnimations
{
	public Animation bigStar1AnimationHolder;
	public Animation bigStar2AnimationHolder;
	public Animation bigStar3AnimationHolder;
	public Animation bigStar4AnimationHolder;
	public Animation bigStar5AnimationHolder;
}
