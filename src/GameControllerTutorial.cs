using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tutorial's round: five hidden objects, each missing in one of the two pictures, found by
/// taps. The tutorial menu is shown again for each next step: the first find, the hint, then the
/// free play; the last find ends on the results screen in tutorial mode.
/// </summary>
public class GameControllerTutorial : MonoBehaviour
{
	public MenuManager menuManager;
	public TutorialMenu tutorialMenu;
	public TutorialFocusElementMover tutorialFocusElementMover;
	public GameObject gamePlayMenu;
	public GameObject highScoreMenu;
	public HighScoreMenu highScoreScript;

	public Text scoreText;
	public Text[] itemsText;

	public Camera cameraLeft, cameraRight;
	public GameObject canvasLeft, canvasRight;
	public GameObject checker;
	/// <summary>
	/// The left objects first, then the right ones in the same order: index i and
	/// i + numberOfObjects are the two copies of one object.
	/// </summary>
	public GameObject[] hiddenObjectsInThisGame;

	private int pointsSum;
	private int numberOfHiddenObjects;
	private int numberOfObjects;
	private int pointsPerObject;
	private int checkStateHash;
	private GameObject hintedObject;

	void Awake()
	{
		Variables.startGame = false;

		this.numberOfObjects = (int)Enums.NumberOfHiddenObjectsInGame.HO_GAME_TUTORIAL;
		this.pointsSum = this.numberOfHiddenObjects = 0;
		// Base score for each object found by a tap; the hinted object scores nothing, as in the
		// levels.
		this.pointsPerObject = 10000;
		this.checkStateHash = Animator.StringToHash("Base Layer.CheckAnimation");

		//MenuManager
		this.menuManager.disabledObjects = new GameObject[1];
		this.menuManager.disabledObjects[0] = this.highScoreMenu;
		this.menuManager.DisableObject(this.highScoreMenu);
		this.menuManager.ShowMenu(this.gamePlayMenu);

		string[] words = { LanguageManager.apple, LanguageManager.longMask, LanguageManager.greenFlower, LanguageManager.knocker, LanguageManager.baseballBat };

		for (int i = 0; i < this.numberOfObjects; i++)
		{
			this.hiddenObjectsInThisGame[i].GetComponent<HiddenObject>().translatedWord = words[i];
			this.hiddenObjectsInThisGame[i + this.numberOfObjects].GetComponent<HiddenObject>().translatedWord = words[i];
			this.itemsText[i].text = words[i];
		}

		// Nothing can be tapped until the first step's focus has reached its object, which then
		// switches every collider on (TutorialFocusElementMover).
		for (int i = 0; i < this.hiddenObjectsInThisGame.Length; i++)
		{
			this.hiddenObjectsInThisGame[i].collider2D.enabled = false;
		}

		this.scoreText.text = "0 / " + this.numberOfObjects;

		SoundManager.Instance.BackgroundMenuMusicStop();
		SoundManager.Instance.BackgroundMusicPlay();
	}

	void Start()
	{
		// The first step: the tutorial menu in its first phase, HIDDEN_OBJECTS.
		this.ShowNextStep();
	}

	void Update()
	{
		if (Variables.startGame)
		{
			this.FindHiddenObjects();
		}
	}

	/// <summary>
	/// Shows the tutorial menu for the next step. A step still open (HINT_2 stays open while the
	/// hint's check plays) is closed first, and its OnDisable moves the phase on.
	/// </summary>
	private void ShowNextStep()
	{
		if (this.tutorialMenu.gameObject.activeSelf)
		{
			this.menuManager.DisableObject(this.tutorialMenu.gameObject);
		}

		this.menuManager.EnableObject(this.tutorialMenu.gameObject);
		StartCoroutine(WaitForTutorialMenu());
	}

	/// <summary>
	/// Waits until the player has closed the step with its button; the phase has then moved on
	/// to the one after the closed step.
	/// </summary>
	private IEnumerator WaitForTutorialMenu()
	{
		do
		{
			yield return null;
		} while (this.tutorialMenu.gameObject.activeSelf);

		switch (this.tutorialMenu.TutorialPhases)
		{
		case Enums.TutorialPhases.HINT_1:
			// HIDDEN_OBJECTS was closed: the focus glides onto the object and makes the objects
			// tappable.
			this.tutorialFocusElementMover.StartMoveFocusToObject();
			Variables.startGame = true;
			break;
		case Enums.TutorialPhases.HINT_2:
			// HINT_1 was closed: the round waits for the hint button.
			break;
		case Enums.TutorialPhases.DEFAULT:
			// The last step was closed: the rest of the objects are found freely.
			Variables.startGame = true;
			break;
		}
	}

	/// <summary>
	/// A tap on an object that can still be found counts it; every other tap does nothing in the
	/// tutorial.
	/// </summary>
	private void FindHiddenObjects()
	{
		if (Input.GetMouseButtonDown(0))
		{
			string result = this.RaycastFunct2D(Input.mousePosition);
			Debug.Log("result: " + result);

			if (!result.StartsWith("Object_"))
			{
				return;
			}

			GameObject item = GameObject.Find(result);

			if (item.collider2D.enabled)
			{
				Animator check = this.FoundObject(item);
				this.AddScore(this.pointsPerObject);
				SoundManager.Instance.SoundCorrectPlay();

				if (this.numberOfHiddenObjects == this.numberOfObjects)
				{
					this.Win();
				}
				else if (this.tutorialMenu.TutorialPhases == Enums.TutorialPhases.HINT_1)
				{
					// The first find: the hint step follows once its check has played.
					Variables.startGame = false;
					StartCoroutine(WaitForCheckAnim(check));
				}
			}
		}
	}

	/// <summary>
	/// Marks both copies of the object found: a check mark on each side, both colliders off, the
	/// count and the word list updated. Returns the left check's animator.
	/// </summary>
	private Animator FoundObject(GameObject item)
	{
		string[] tokens = item.name.Split('_');
		GameObject itemLeft = GameObject.Find("Object_" + tokens[1] + "_Left");
		GameObject itemRight = GameObject.Find("Object_" + tokens[1] + "_Right");

		this.SpawnCheckImage(this.canvasRight, itemRight);
		Animator check = this.SpawnCheckImage(this.canvasLeft, itemLeft);

		itemLeft.collider2D.enabled = false;
		itemRight.collider2D.enabled = false;

		this.numberOfHiddenObjects++;
		this.scoreText.text = this.numberOfHiddenObjects + " / " + this.numberOfObjects;
		this.itemsText[System.Array.IndexOf(this.hiddenObjectsInThisGame, itemLeft)].text = string.Empty;

		return check;
	}

	private Animator SpawnCheckImage(GameObject canvas, GameObject item)
	{
		GameObject go = Instantiate(this.checker) as GameObject;
		go.transform.SetParent(canvas.transform, false);
		go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		go.GetComponent<RectTransform>().anchoredPosition = canvas.transform.InverseTransformPoint(item.transform.position);
		go.SetActive(true);
		go.transform.SetSiblingIndex(0);

		Animator check = go.GetComponent<Animator>();
		check.Play(this.checkStateHash, -1, 0f);
		return check;
	}

	private void AddScore(int points)
	{
		this.pointsSum += points;
		GeneralSettings.pointsSum = this.pointsSum;
	}

	///Hints//////////////////////////////////////////////////////////

	/// <summary>
	/// The hint button. It works once, in the hint step: the first object not yet found is shown by
	/// the next step (HINT_2), whose focus goes onto it.
	/// </summary>
	public void Hint()
	{
		if (this.tutorialMenu.TutorialPhases != Enums.TutorialPhases.HINT_2 || this.tutorialMenu.gameObject.activeSelf)
		{
			return;
		}

		for (int i = 0; i < this.numberOfObjects; i++)
		{
			if (this.hiddenObjectsInThisGame[i].collider2D.enabled)
			{
				this.hintedObject = this.hiddenObjectsInThisGame[i];
				this.tutorialMenu.objectToHintLeft = this.hiddenObjectsInThisGame[i].transform;
				this.tutorialMenu.objectToHintRight = this.hiddenObjectsInThisGame[i + this.numberOfObjects].transform;
				break;
			}
		}

		SoundManager.Instance.SoundClickPlay();
		this.menuManager.EnableObject(this.tutorialMenu.gameObject);
	}

	/// <summary>
	/// Called by the HINT_2 step's button: the hinted object is checked (counted, not scored), and
	/// once its check has played control goes back to the player through the last step.
	/// </summary>
	public void StartWaitForCheckAnim()
	{
		if (this.hintedObject == null)
		{
			return;
		}

		Animator check = this.FoundObject(this.hintedObject);
		this.hintedObject = null;

		StartCoroutine(WaitForCheckAnim(check));
	}

	private IEnumerator WaitForCheckAnim(Animator check)
	{
		AnimatorStateInfo currentState;
		do
		{
			yield return null;

			currentState = check.GetCurrentAnimatorStateInfo(0);
		} while (currentState.normalizedTime < 1f);

		this.ShowNextStep();
	}

	/// <summary>
	/// All objects found: the points go to the tutorial's totals and the results screen follows.
	/// </summary>
	private void Win()
	{
		Variables.startGame = false;

		GeneralSettings.pointsSum = this.pointsSum;
		GeneralSettings.pointsTutorial = this.pointsSum;

		StartCoroutine(WaitBeforeEnding());
	}

	private IEnumerator WaitBeforeEnding()
	{
		yield return new WaitForSeconds(2.0f);

		this.menuManager.ShowMenu(this.highScoreMenu);
		this.highScoreScript.SendMessage("FinishHolderInHighScoreMenu");
	}

	/// <summary>
	/// The name of the object under the tap, through the camera of the half that was tapped, as in
	/// the levels.
	/// </summary>
	private string RaycastFunct2D(Vector3 v)
	{
		Vector2 worldPosition;

		if (v.x < Screen.width / 2)
		{
			worldPosition = this.cameraLeft.ScreenToWorldPoint(v);
		}
		else
		{
			worldPosition = this.cameraRight.ScreenToWorldPoint(v);
		}

		RaycastHit2D hit = Physics2D.Raycast(worldPosition, Vector2.zero);

		if (hit.collider != null)
		{
			return hit.transform.name;
		}

		return string.Empty;
	}
}
