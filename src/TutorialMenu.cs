/*
 * Runs a tutorial overlay that types a localized instruction and then spotlights targets on a main
 * view and two side views through animated focus holes. Each time the object is enabled, OnEnable
 * uses the current phase to pick the sentence and which focus animators show, then starts
 * AnimateText. The continue button becomes usable when typing ends or when SkipText cuts it short.
 * Pressing it runs PlayFocusBtn and PlayFocusAnimation, which anchor the holes through
 * SetFocusPosition, play them and, in every phase but HINT_2, deactivate this object. OnDisable
 * then advances the phase, so the next enable shows the following step. ChangeFontForThai swaps
 * fonts on Text components when the saved language switches to or from "_th".
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using System.Collections;

public class TutorialMenu : MonoBehaviour
{
	/// <summary>
	/// Used only in HINT_2, where PlayFocusAnimation hands over to it instead of hiding the
	/// overlay.
	/// </summary>
	public GameControllerTutorial gameController;

	/// <summary>
	/// Side cameras that turn the left and right targets into viewport points for the two side
	/// focus holes.
	/// </summary>
	public Camera cameraLeft;
	public Camera cameraRight;
	public Text frameText;
	public Animator tutorialFocusAnimatorLeft;
	public Animator tutorialFocusAnimatorRight;
	public Animator tutorialFocusAnimatorMainScreen;
	/// <summary>
	/// Toggled per phase in SetFocusPosition: HINT_1 turns only the main one off, while the other
	/// phases turn only the main one on. OnEnable in DEFAULT turns all three off.
	/// </summary>
	public GameObject clickBlockerMain;
	public GameObject clickBlockerLeft;
	public GameObject clickBlockerRight;
	public Transform focusedHiddenObjectLeft;
	public Transform focusedHiddenObjectRight;
	public Transform focusedHint;
	public Transform centerTransform;
	public Transform objectWordToFocus;
	public Transform objectToHintLeft;
	public Transform objectToHintRight;
	public GameObject blackBackground;
	public Animator zoomHandAnimator;
	public Animator tapHandAnimatorLeft;
	public Animator tapHandAnimatorRight;
	public Transform positionForTapHandLeft;
	public Transform positionForTapHandRight;
	public Transform positionForPanHand;
	public GameObject skipText;
	public GameObject TapToContinueText;
	public Button nextStepInTutorialButton;
	/// <summary>
	/// Paired by index: ChangeFontForThai maps normalFonts[i] to thaiFonts[i] and back, so both
	/// arrays need at least six entries in matching order.
	/// </summary>
	public Font[] normalFonts;
	public Font[] thaiFonts;
	/// <summary>
	/// Records which font set is applied, so ChangeFontForThai converts only when this flag and the
	/// saved language disagree.
	/// </summary>
	public bool usingThaiFont;

	private Transform focusedObjectLeft;
	private Transform focusedObjectRight;

	/// <summary>
	/// Serialized starting phase; OnDisable advances it, and the value persists between enables to
	/// select what OnEnable shows.
	/// </summary>
	public Enums.TutorialPhases tutorialPhases;

	/// <summary>
	/// Seconds between typed characters; a 50-character sentence takes at least 1 second (50 ×
	/// 0.02).
	/// </summary>
	private float waitTime = .02f;
	/// <summary>
	/// Full text of the current step, kept so SkipText can show all of it at once.
	/// </summary>
	private string tutorialSentence = string.Empty;
	private string str;
	/// <summary>
	/// Raised on each enable in DEFAULT; in that phase PlayFocusBtn plays the focus animation only
	/// while this is 0.
	/// </summary>
	private int counter;

	/// <summary>
	/// State hashes filled in Start and passed to Animator.Play; each is built from the full "Base
	/// Layer." path.
	/// </summary>
	private int tutorialFocusAnimStateHash;
	private int tutorialFocusAnimIdleStateHash;
	private int tapHandStateHash;

	public Enums.TutorialPhases TutorialPhases
	{
		get {
			return tutorialPhases;
		}
		set {
			tutorialPhases = value;
		}
	}

	public int Counter
	{
		get {
			return counter;
		}
		set {
			counter = value;
		}
	}

	void Awake()
	{
		// Awake runs before OnEnable, so Text components already carry the right font when the
		// first sentence is typed.
		ChangeFontForThai();
	}


	void Start()
	{
		Counter = 0;
		tutorialFocusAnimStateHash = Animator.StringToHash("Base Layer.MaskHoleAnimation");
		tutorialFocusAnimIdleStateHash = Animator.StringToHash("Base Layer.MaskHoleIdleAnimation");
		tapHandStateHash = Animator.StringToHash("Base Layer.TutorialMoveHand");
	}

	void OnEnable()
	{
		// Resets shared UI before the phase switch. Continue stays off until typing ends, and each
		// focus animator is shown and restarted in its idle state (layer -1, time 0) so the last
		// step's focus animation does not carry over. The cases below then hide the animators they
		// don't need.
		blackBackground.SetActive(true);
		TapToContinueText.SetActive(false);
		nextStepInTutorialButton.interactable = false;
		tutorialFocusAnimatorLeft.gameObject.SetActive(true);
		tutorialFocusAnimatorLeft.Play(tutorialFocusAnimIdleStateHash, -1, 0);
		tutorialFocusAnimatorRight.gameObject.SetActive(true);
		tutorialFocusAnimatorRight.Play(tutorialFocusAnimIdleStateHash, -1, 0);
		tutorialFocusAnimatorMainScreen.gameObject.SetActive(true);
		tutorialFocusAnimatorMainScreen.Play(tutorialFocusAnimIdleStateHash, -1, 0);
		switch (TutorialPhases)
		{
		case Enums.TutorialPhases.HIDDEN_OBJECTS:

			tutorialSentence = LanguageManager.tutorialSentenceFTDGarden;

			// The sentence is adjusted before typing, so AnimateText reveals the already adjusted
			// characters one at a time.
			if (PlayerPrefs.GetString("choosenLanguage") == "_th")
			{
				tutorialSentence = ThaiFontAdjuster.Adjust(tutorialSentence);
			}

			// activate focus for each area
			tutorialFocusAnimatorLeft.gameObject.SetActive(true);
			tutorialFocusAnimatorRight.gameObject.SetActive(true);
			tutorialFocusAnimatorMainScreen.gameObject.SetActive(false);

			// disable the tap hands for each area
			tapHandAnimatorLeft.gameObject.SetActive(false);
			tapHandAnimatorRight.gameObject.SetActive(false);

			// set the focus objects
			focusedObjectLeft = focusedHiddenObjectLeft;
			focusedObjectRight = focusedHiddenObjectRight;

			StartCoroutine(AnimateText(tutorialSentence, focusedObjectLeft));
			
			break;
		case Enums.TutorialPhases.HINT_1:

			tutorialSentence = LanguageManager.tutorialSentenceHintFTD;

			if (PlayerPrefs.GetString("choosenLanguage") == "_th")
			{
				tutorialSentence = ThaiFontAdjuster.Adjust(tutorialSentence);
			}

			// disable focus screen
			tutorialFocusAnimatorLeft.gameObject.SetActive(false);
			tutorialFocusAnimatorRight.gameObject.SetActive(false);
			tutorialFocusAnimatorMainScreen.gameObject.SetActive(true);

			// disable the animation hands
			tapHandAnimatorLeft.gameObject.SetActive(false);
			tapHandAnimatorRight.gameObject.SetActive(false);
			zoomHandAnimator.gameObject.SetActive(false);

			// set the focus objects
			focusedObjectLeft = focusedHint;
			// Both sides point at focusedHint, but in HINT_1 SetFocusPosition places only the
			// main-screen hole, using the main camera.
			focusedObjectRight = focusedHint;

			StartCoroutine(AnimateText(tutorialSentence, focusedObjectLeft));
			
			break;
		// HINT_2 sets no new sentence, so it types again whatever text HINT_1 left in tutorialSentence.
		case Enums.TutorialPhases.HINT_2:
			// enable focus screen
			tutorialFocusAnimatorLeft.gameObject.SetActive(true);
			tutorialFocusAnimatorRight.gameObject.SetActive(true);
			tutorialFocusAnimatorMainScreen.gameObject.SetActive(false);

			// disable the animation hands
			tapHandAnimatorLeft.gameObject.SetActive(false);
			tapHandAnimatorRight.gameObject.SetActive(false);
			zoomHandAnimator.gameObject.SetActive(false);
			
			// set the focus objects
			focusedObjectLeft = focusedHint;
			focusedObjectRight = focusedHint;

			StartCoroutine(AnimateText(tutorialSentence, focusedObjectLeft));
			
			break;
		case Enums.TutorialPhases.DEFAULT:

			tutorialSentence = LanguageManager.tutorialSentenceDefaultFTD;
			if (PlayerPrefs.GetString("choosenLanguage") == "_th")
			{
				tutorialSentence = ThaiFontAdjuster.Adjust(tutorialSentence);
			}

			// deactivate all the click blocker
			clickBlockerMain.SetActive(false);
			clickBlockerLeft.SetActive(false);
			clickBlockerRight.SetActive(false);

			// disable focus screen
			tutorialFocusAnimatorLeft.gameObject.SetActive(false);
			tutorialFocusAnimatorRight.gameObject.SetActive(false);
			tutorialFocusAnimatorMainScreen.gameObject.SetActive(false);

			StartCoroutine(AnimateText(tutorialSentence));
			// Once Counter is above 0, PlayFocusBtn in DEFAULT skips PlayFocusAnimation and only
			// closes the overlay.
			Counter++;
			break;

		}
	}


	public void ChangeFontForThai()
	{
		// Converts only when the saved language is "_th" and the Thai set is not yet applied;
		// repeated calls with no language change do nothing.
		if (PlayerPrefs.GetString("choosenLanguage") == "_th" && !usingThaiFont)
		{
			usingThaiFont = true;
			// FindObjectsOfTypeAll also returns inactive Text objects, so hidden screens are
			// converted too.
			Text[] texts = Resources.FindObjectsOfTypeAll<Text>();

			for (int i = 0; i < texts.Length; i++)
			{
				if (texts[i].font == normalFonts[0])
				{
					texts[i].font = thaiFonts[0];
				}
				else if (texts[i].font == normalFonts[1])
				{
					texts[i].font = thaiFonts[1];
				}
				else if (texts[i].font == normalFonts[2])
				{
					texts[i].font = thaiFonts[2];
				}
				else if (texts[i].font == normalFonts[3])
				{
					texts[i].font = thaiFonts[3];
				}
				else if (texts[i].font == normalFonts[4])
				{
					texts[i].font = thaiFonts[4];
				}
				else if (texts[i].font == normalFonts[5])
				{
					texts[i].font = thaiFonts[5];
				}
				else
				{
					// A font not found in normalFonts gets thaiFonts[4].
					texts[i].font = thaiFonts[4];
				}


				// adjust BrowalliaUPC text
				texts[i].text = ThaiFontAdjuster.Adjust(texts[i].text);
			}
		}

		// Reverse pass when the language is no longer "_th": fonts go back by index, and any
		// unmatched font gets normalFonts[4].
		if (PlayerPrefs.GetString("choosenLanguage") != "_th" && usingThaiFont)
		{
			usingThaiFont = false;
			Text[] texts = Resources.FindObjectsOfTypeAll<Text>();

			for (int i = 0; i < texts.Length; i++)
			{
				if (texts[i].font == thaiFonts[0])
				{
					texts[i].font = normalFonts[0];
				}
				else if (texts[i].font == thaiFonts[1])
				{
					texts[i].font = normalFonts[1];
				}
				else if (texts[i].font == thaiFonts[2])
				{
					texts[i].font = normalFonts[2];
				}
				else if (texts[i].font == thaiFonts[3])
				{
					texts[i].font = normalFonts[3];
				}
				else if (texts[i].font == thaiFonts[4])
				{
					texts[i].font = normalFonts[4];
				}
				else if (texts[i].font == thaiFonts[5])
				{
					texts[i].font = normalFonts[5];
				}
				else
				{
					texts[i].font = normalFonts[4];
				}
			}
		}
	}

	/// <summary>
	/// Types strComplete one character per waitTime; the focusObject parameter is not used here.
	/// </summary>
	private IEnumerator AnimateText(string strComplete, Transform focusObject = null)
	{
		// The skip prompt shows while typing; the continue prompt and button come only after the
		// last character or through SkipText.
		skipText.SetActive(true);

		int i = 0;
		str = string.Empty;
		// An empty sentence skips the loop and enables continuing at once.
		while (i < strComplete.Length)
		{
			// Each step appends one character and rewrites the whole label; for example, "Tap"
			// shows "T", "Ta", then "Tap" across three waits.
			str += strComplete[i++];
			frameText.text = str;
			yield return new WaitForSeconds(waitTime);
			
		}

		skipText.SetActive(false);
		TapToContinueText.SetActive(true);
		nextStepInTutorialButton.interactable = true;
	}

	public void SkipText()
	{
		// Stops the typing coroutine, the only one this component starts, so it cannot overwrite
		// the full sentence set below.
		StopAllCoroutines();
		skipText.SetActive(false);
		TapToContinueText.SetActive(true);
		nextStepInTutorialButton.interactable = true;
		frameText.text = tutorialSentence;
	}

	// button is pressed
	public void PlayFocusBtn()
	{
		if (TutorialPhases != Enums.TutorialPhases.DEFAULT || Counter == 0)
		{
			PlayFocusAnimation(focusedObjectLeft);
		}

		// In DEFAULT the overlay closes here; deactivating runs OnDisable, which leaves the phase
		// at DEFAULT.
		if (TutorialPhases == Enums.TutorialPhases.DEFAULT)
		{
			blackBackground.SetActive(false);
			gameObject.SetActive(false);
		}

	}

	public void PlayFocusAnimation(Transform focusObject = null)
	{
		// Hole anchors are set before the animations play, so the holes start on their targets.
		SetFocusPosition(focusObject);

		switch (TutorialPhases)
		{
		case Enums.TutorialPhases.HIDDEN_OBJECTS:
			tutorialFocusAnimatorLeft.Play(tutorialFocusAnimStateHash, -1, 0);
			tutorialFocusAnimatorRight.Play(tutorialFocusAnimStateHash, -1, 0);

			// set the hand to the fixed position
			tapHandAnimatorLeft.gameObject.transform.position = positionForTapHandLeft.position;
			tapHandAnimatorLeft.gameObject.SetActive(true);
			tapHandAnimatorLeft.Play(tapHandStateHash, -1, 0);
			tapHandAnimatorRight.gameObject.transform.position = positionForTapHandRight.position;
			tapHandAnimatorRight.gameObject.SetActive(true);
			tapHandAnimatorRight.Play(tapHandStateHash, -1, 0);


			blackBackground.SetActive(false);
			gameObject.SetActive(false);
			break;

		case Enums.TutorialPhases.HINT_1:
			// Only the main-screen hole plays; deactivating advances the phase to HINT_2.
			tutorialFocusAnimatorMainScreen.Play(tutorialFocusAnimStateHash, -1, 0);	
			blackBackground.SetActive(false);
			gameObject.SetActive(false);
			break;

		case Enums.TutorialPhases.HINT_2:
			tutorialFocusAnimatorLeft.Play(tutorialFocusAnimStateHash, -1, 0);
			tutorialFocusAnimatorRight.Play(tutorialFocusAnimStateHash, -1, 0);
			// HINT_2 keeps the overlay open and hands over to the game controller; the phase
			// becomes DEFAULT only when this object is next disabled.
			gameController.StartWaitForCheckAnim();
			break;
		}
	}

	private void SetFocusPosition(Transform focusObject = null)
	{
		// A null target falls back to centerTransform; only the HINT_1 branch reads focusObject.
		if (focusObject == null)
		{
			focusObject = centerTransform;
		}

		// main screen
		if (tutorialPhases == Enums.TutorialPhases.HINT_1)
		{
			clickBlockerMain.SetActive(false);
			clickBlockerLeft.SetActive(true);
			clickBlockerRight.SetActive(true);

			// WorldToViewportPoint gives on-screen targets 0..1 fractions, and the Vector2
			// conversion drops depth. Setting anchorMin and anchorMax to the same point pins the
			// hole there; a target at the screen centre gives (0.5, 0.5).
			Vector2 vec = Camera.main.WorldToViewportPoint(focusObject.position);
			tutorialFocusAnimatorMainScreen.GetComponent<RectTransform>().anchorMin = vec;
			tutorialFocusAnimatorMainScreen.GetComponent<RectTransform>().anchorMax = vec;
		}
		else if (tutorialPhases == Enums.TutorialPhases.HINT_2)
		{
			clickBlockerMain.SetActive(true);
			clickBlockerLeft.SetActive(false);
			clickBlockerRight.SetActive(false);

			// Each side uses its own camera, so each hole is placed in that view's viewport space.
			Vector2 vecLeft = cameraLeft.WorldToViewportPoint(objectToHintLeft.position);
			Vector2 vecRight = cameraRight.WorldToViewportPoint(objectToHintRight.position);

			tutorialFocusAnimatorLeft.GetComponent<RectTransform>().anchorMin = vecLeft;
			tutorialFocusAnimatorLeft.GetComponent<RectTransform>().anchorMax = vecLeft;

			tutorialFocusAnimatorRight.GetComponent<RectTransform>().anchorMin = vecRight;
			tutorialFocusAnimatorRight.GetComponent<RectTransform>().anchorMax = vecRight;
		}
		else
		{
			clickBlockerMain.SetActive(true);
			clickBlockerLeft.SetActive(false);
			clickBlockerRight.SetActive(false);

			// Other phases use the hidden-object targets directly, whatever focusObject was
			// passed.
			Vector2 vecLeft = cameraLeft.WorldToViewportPoint(focusedHiddenObjectLeft.position);
			Vector2 vecRight = cameraRight.WorldToViewportPoint(focusedHiddenObjectRight.position);

			tutorialFocusAnimatorLeft.GetComponent<RectTransform>().anchorMin = vecLeft;
			tutorialFocusAnimatorLeft.GetComponent<RectTransform>().anchorMax = vecLeft;

			tutorialFocusAnimatorRight.GetComponent<RectTransform>().anchorMin = vecRight;
			tutorialFocusAnimatorRight.GetComponent<RectTransform>().anchorMax = vecRight;
		}
		
	}

	void OnDisable()
	{
		// Each disable advances one step, HIDDEN_OBJECTS then HINT_1, HINT_2 and DEFAULT, so the
		// next OnEnable shows the next step. DEFAULT stays put, and any other value resets to
		// DEFAULT.
		switch (TutorialPhases)
		{
		case Enums.TutorialPhases.HIDDEN_OBJECTS:
			TutorialPhases = Enums.TutorialPhases.HINT_1;
			break;
		case Enums.TutorialPhases.HINT_1:
			TutorialPhases = Enums.TutorialPhases.HINT_2;
			break;
		case Enums.TutorialPhases.HINT_2:
			TutorialPhases = Enums.TutorialPhases.DEFAULT;
			break;
		case Enums.TutorialPhases.DEFAULT:
			
			break;
		default:
			TutorialPhases = Enums.TutorialPhases.DEFAULT;
			break;
		}
	}
}
