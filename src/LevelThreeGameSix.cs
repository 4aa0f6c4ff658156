/*
 * Runs one spot-the-difference round with two mirrored scenes, each seen through its own camera
 * and canvas. Start puts both cameras at a shared random x, nudges the left camera by screen
 * aspect, gives every hidden object on both sides its localized word, then schedules StartGame
 * after the controller's start delay. StartGame fills the controller's name-to-word dictionary,
 * shows four words and calls RemoveFromScreen, which picks the targets and hides one side's
 * picture of each. While Variables.startGame is set, Update handles clicks, checks for a win and
 * lets the controller pause on wrong answers; a found pair is marked on both canvases and disabled
 * so it scores once. Winning stores coins and points in PlayerPrefs and opens the high score menu
 * about two seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelThreeGameSix : MonoBehaviour
{
		/// <summary>
		/// Shared controller that owns the score text, the name-to-word dictionary, the found
		/// counter, combos, the bingo effect and the menus; most of this script's effects go
		/// through it.
		/// </summary>
		public GameControllerLevelThree gameController;

		/// <summary>
		/// Left and right copies of the same objects, matched by index; Start writes indices 0 to
		/// 43 of each, so both arrays need at least 44 entries, and StartGame indexes the right
		/// array with the left array's length.
		/// </summary>
		public GameObject[] hiddenObjectsInThisGame_left;
		public GameObject[] hiddenObjectsInThisGame_right;

		/// <summary>
		/// Dictionary keys copied in its enumeration order; only the first four are read, to fill
		/// the item texts.
		/// </summary>
		List<string> keys;

		/// <summary>
		/// Number of differences to find; it is both the win target and the denominator of the
		/// score text, so the text starts as "0 / 7" by default.
		/// </summary>
		public int numberOfObjects = 7;

		/// <summary>
		/// Indices chosen by RemoveFromScreen, one slot per target; with seven slots,
		/// numberOfObjects must not exceed 7.
		/// </summary>
		int[] randomNumber = new int[7];

		/// <summary>
		/// Prefab cloned twice per found pair, once onto each canvas.
		/// </summary>
		public GameObject checker;

		public GameObject canvasLeft;

		public GameObject canvasRight;

		public Camera cameraLeft, cameraRight;

		/// <summary>
		/// Shared x for both cameras, drawn from [-2.5, 2.5] in every Start, so the visible strip
		/// of the scene changes per round; any Inspector value is overwritten.
		/// </summary>
		public float randomCameraPosition;

		/// <summary>
		/// Hold the last click result and the found object's name and word; Start resets all three.
		/// </summary>
		string clickedOn = string.Empty;
		string key = string.Empty;
		string value = string.Empty;

		string test;

		/// <summary>
		/// Score added per found object; Start sets it to 10000.
		/// </summary>
		int pointsPerObject;

		/// <summary>
		/// Cached animator state, used by SetBingo to see whether the bingo state is already
		/// playing.
		/// </summary>
		AnimatorStateInfo stateInfo;

		void Start()
		{
				clickedOn = key = value = string.Empty;

				pointsPerObject = 10000;
				// FindHiddenObjects rewrites this text as the found count grows.
				gameController.scoreText.text = "0 / " + numberOfObjects;

				randomCameraPosition = Random.Range(-2.5f, 2.5f);

				// Both cameras keep their own y and z and take the same x.
				cameraLeft.transform.position = new Vector3(randomCameraPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

				cameraRight.transform.position = new Vector3(randomCameraPosition, cameraRight.transform.position.y, cameraRight.transform.position.z);

	 

				// Starts from the shared x and moves the left camera further left by an amount
				// picked from Camera.main.aspect; the first matching branch wins. A 1920x1080
				// screen (aspect about 1.78) subtracts 0.075; an aspect of exactly 1.6 fails ">
				// 1.6" but meets ">= 1.6" and subtracts 0.06; 4:3 (about 1.33) subtracts 0.058,
				// the same as 3:2 and any unknown aspect.
				float newHorizontalPosition = cameraLeft.transform.position.x;
				if (Camera.main.aspect > 1.7f) {
						Debug.Log("16:9");
						newHorizontalPosition -= 0.075f;
				} else if (Camera.main.aspect > 1.6f) {
						Debug.Log("15:9");
						newHorizontalPosition -= 0.06f;
				} else if (Camera.main.aspect >= 1.6f) {
						Debug.Log("16:10");
						newHorizontalPosition -= 0.06f;
				} else if (Camera.main.aspect >= 1.5f) {
						Debug.Log("3:2");
						newHorizontalPosition -= 0.058f;
				} else if (Camera.main.aspect > 1.3f) {
						Debug.Log("4:3");
						newHorizontalPosition -= 0.058f;
				} else {
						Debug.Log("unknown aspect");
						newHorizontalPosition -= 0.058f;
				}

				// Only the left camera gets the nudge; the right camera stays at
				// randomCameraPosition, so the two views are slightly offset.
				Vector3 newCameraPosition = new Vector3(newHorizontalPosition, cameraLeft.transform.position.y, cameraLeft.transform.position.z);

				cameraLeft.transform.position = newCameraPosition;

				// The index-to-word order must match the scene order of the left array, because
				// StartGame reads these words back into the dictionary.
				hiddenObjectsInThisGame_left [0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
				hiddenObjectsInThisGame_left [1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
				hiddenObjectsInThisGame_left [2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
				hiddenObjectsInThisGame_left [3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
				hiddenObjectsInThisGame_left [4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
				hiddenObjectsInThisGame_left [5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
				hiddenObjectsInThisGame_left [6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
				hiddenObjectsInThisGame_left [7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
				hiddenObjectsInThisGame_left [8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
				hiddenObjectsInThisGame_left [9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
				hiddenObjectsInThisGame_left [10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
				hiddenObjectsInThisGame_left [11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
				hiddenObjectsInThisGame_left [12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
				hiddenObjectsInThisGame_left [13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
				hiddenObjectsInThisGame_left [14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
				hiddenObjectsInThisGame_left [15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
				hiddenObjectsInThisGame_left [16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
				hiddenObjectsInThisGame_left [17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
				hiddenObjectsInThisGame_left [18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
				hiddenObjectsInThisGame_left [19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
				hiddenObjectsInThisGame_left [20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
				hiddenObjectsInThisGame_left [21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
				hiddenObjectsInThisGame_left [22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
				hiddenObjectsInThisGame_left [23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
				hiddenObjectsInThisGame_left [24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
				hiddenObjectsInThisGame_left [25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
				hiddenObjectsInThisGame_left [26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
				hiddenObjectsInThisGame_left [27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
				hiddenObjectsInThisGame_left [28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
				hiddenObjectsInThisGame_left [29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
				hiddenObjectsInThisGame_left [30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
				hiddenObjectsInThisGame_left [31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
				hiddenObjectsInThisGame_left [32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
				hiddenObjectsInThisGame_left [33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
				hiddenObjectsInThisGame_left [34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
				hiddenObjectsInThisGame_left [35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
				hiddenObjectsInThisGame_left [36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
				hiddenObjectsInThisGame_left [37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
				hiddenObjectsInThisGame_left [38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
				hiddenObjectsInThisGame_left [39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
				hiddenObjectsInThisGame_left [40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
				hiddenObjectsInThisGame_left [41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
				hiddenObjectsInThisGame_left [42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
				hiddenObjectsInThisGame_left [43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;

	 

	 

				// Same words for the right copies, index for index; RemoveFromScreen treats
				// left[i] and right[i] as one pair.
				hiddenObjectsInThisGame_right [0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
				hiddenObjectsInThisGame_right [1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
				hiddenObjectsInThisGame_right [2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
				hiddenObjectsInThisGame_right [3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
				hiddenObjectsInThisGame_right [4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
				hiddenObjectsInThisGame_right [5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
				hiddenObjectsInThisGame_right [6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
				hiddenObjectsInThisGame_right [7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
				hiddenObjectsInThisGame_right [8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
				hiddenObjectsInThisGame_right [9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
				hiddenObjectsInThisGame_right [10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
				hiddenObjectsInThisGame_right [11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
				hiddenObjectsInThisGame_right [12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
				hiddenObjectsInThisGame_right [13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
				hiddenObjectsInThisGame_right [14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
				hiddenObjectsInThisGame_right [15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
				hiddenObjectsInThisGame_right [16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
				hiddenObjectsInThisGame_right [17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
				hiddenObjectsInThisGame_right [18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
				hiddenObjectsInThisGame_right [19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
				hiddenObjectsInThisGame_right [20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
				hiddenObjectsInThisGame_right [21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
				hiddenObjectsInThisGame_right [22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
				hiddenObjectsInThisGame_right [23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
				hiddenObjectsInThisGame_right [24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
				hiddenObjectsInThisGame_right [25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
				hiddenObjectsInThisGame_right [26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
				hiddenObjectsInThisGame_right [27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
				hiddenObjectsInThisGame_right [28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
				hiddenObjectsInThisGame_right [29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
				hiddenObjectsInThisGame_right [30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
				hiddenObjectsInThisGame_right [31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
				hiddenObjectsInThisGame_right [32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
				hiddenObjectsInThisGame_right [33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
				hiddenObjectsInThisGame_right [34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
				hiddenObjectsInThisGame_right [35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
				hiddenObjectsInThisGame_right [36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
				hiddenObjectsInThisGame_right [37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
				hiddenObjectsInThisGame_right [38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
				hiddenObjectsInThisGame_right [39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
				hiddenObjectsInThisGame_right [40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
				hiddenObjectsInThisGame_right [41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
				hiddenObjectsInThisGame_right [42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
				hiddenObjectsInThisGame_right [43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;

				// StartGame runs after gameController.startGameTime seconds; this script does not
				// set Variables.startGame before then.
				Invoke("StartGame", gameController.startGameTime);
		}

		void StartGame()
		{
				// Acts only when the stored game number at index 3 is 6; otherwise the flag is not
				// set here and Update stays idle.
				if (GeneralSettings.gameNumberInLevel [3] == 6) 
				{
						Variables.startGame = true;

						// Every collider starts disabled; RemoveFromScreen enables only the chosen
						// targets, so only they can score.
						for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) 
						{

								hiddenObjectsInThisGame_left[i].GetComponent<Collider2D>().enabled = false;
							hiddenObjectsInThisGame_right [i].GetComponent<Collider2D> ().enabled = false;
						}

						// Key is hiddenObjectName and value translatedWord of each left copy; Add
						// throws if two left copies share a hiddenObjectName.
						gameController.hiddenObjectsDictionary = new Dictionary<string, string>(hiddenObjectsInThisGame_left.Length);

						for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) 
						{
								gameController.hiddenObjectsDictionary.Add (hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject>().hiddenObjectName, hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject>().translatedWord);
						}

						keys = new List<string>(gameController.hiddenObjectsDictionary.Keys);

						// Shows the words of the first four keys, so the dictionary needs at least
						// four entries.
						gameController.items.item1text.text = gameController.hiddenObjectsDictionary[keys[0]];
						gameController.items.item2text.text = gameController.hiddenObjectsDictionary[keys [1]];
						gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
						gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];


						// Runs after the colliders are disabled and the dictionary is built, so
						// the collider enabling done there is not undone by the loop above.
						RemoveFromScreen();
				}
		}


		void Update()
		{
				// Each frame while the flag is set: click handling, then the win check, then the
				// pause check; Win clears the flag, so all three stop after a win.
				if (Variables.startGame) 
				{
						FindHiddenObjects();
						Win();
						gameController.PauseGameOnFiveWrongAnswers();
				}
		}

		public void RemoveFromScreen()
		{
				// World x range seen by the left camera, from its bottom-left and bottom-right
				// viewport corners at the near clip plane; only x is used below.
				Vector3 lowerLeftCamera = cameraLeft.ViewportToWorldPoint(new Vector3(0f, 0f, cameraLeft.nearClipPlane));
				Vector3 lowerRightCamera = cameraLeft.ViewportToWorldPoint(new Vector3(1f, 0f, cameraLeft.nearClipPlane));


				for (int i = 0; i < numberOfObjects; i++) 
				{
						int randomIndex = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);

						// Repicks until the index differs from every entry in randomNumber, so no
						// object is chosen twice.
						while (randomNumber.Contains(randomIndex)) 
						{
								randomIndex = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
						}

						// A candidate must lie more than 0.2 world units inside both edges of the
						// left view; a rejected one is replaced by a fresh unused index and tested
						// again. The loops finish only when at least numberOfObjects unused
						// objects sit inside that margin.
						while (!(hiddenObjectsInThisGame_left [randomIndex].transform.position.x > lowerLeftCamera.x+0.2f) || 
								!(hiddenObjectsInThisGame_left [randomIndex].transform.position.x < lowerRightCamera.x-0.2f)) 
						{
								randomIndex = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);

								while (randomNumber.Contains(randomIndex)) 
								{
										randomIndex = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
								}

								Debug.Log (" is outside screen");
						}

						randomNumber [i] = randomIndex;

						Debug.Log ("i: " + i);

						// Coin flip: a result of 1 hides the left picture, anything else the right
						// one, so each target is missing from exactly one side.
						if (Randomness.RndRange (1, 3) == 1) 
						{
								hiddenObjectsInThisGame_left [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
						} else 
						{
								hiddenObjectsInThisGame_right [randomNumber [i]].transform.Find ("AnimationHolder/Picture").gameObject.SetActive (false);
						}
				}

				// Runs only after all picks are done, enabling the colliders by hiddenObjectName
				// for every hidden pair.
				for (int i = 0; i < numberOfObjects; i++) 
				{
						Debug.Log ("Object to find is: " + hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject>().translatedWord);
						gameController.EnableCollider (hiddenObjectsInThisGame_right [randomNumber [i]].GetComponent<HiddenObject>().hiddenObjectName);
				}
		}

		void Win()
		{
				// Fires when the controller's found count reaches numberOfObjects; clearing
				// Variables.startGame stops Update from calling Win again, so the rewards are
				// added once.
				if (GeneralSettings.gameNumberInLevel [3] == 6 && gameController.numberOfHiddenObjects == numberOfObjects) 
				{
						Debug.Log ("Win");
						Variables.startGame = false;
						StartCoroutine (WiatBeforeEnding ());

						GeneralSettings.gameNumberInLevel [3] = 6;
						// Coins grow by a fixed amount per win, and the level's points accumulate
						// the controller's pointsSum.
						GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
					
						GeneralSettings.points[3] += gameController.pointsSum;
						// Writes the game number, coins and level points under three keys; Save
						// then flushes them to disk.
						PlayerPrefs.SetInt ("levelThreeGameNumber", GeneralSettings.gameNumberInLevel [3]);
						PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
						PlayerPrefs.SetInt("pointsInLevelThree", GeneralSettings.points[3]);
						PlayerPrefs.Save ();
				}
		}

		IEnumerator WiatBeforeEnding()
		{
				// Waits 1 s, then schedules CallFinishLevelHolder 1.1 s later, so the high score
				// menu appears about 2.1 s after the win.
				yield return new WaitForSeconds(1.0f);
				Invoke("CallFinishLevelHolder", 1.1f);
		}

		void CallFinishLevelHolder()
		{
				// Resets the combo before showing the menu; DontRequireReceiver lets SendMessage
				// pass silently if nothing on that object has FinishHolderInHighScoreMenu.
				gameController.ResetCombo ();
				gameController.menuManager.ShowMenu (gameController.menus.highScoreMenu);
				gameController.scripts.highScoreScript.SendMessage ("FinishHolderInHighScoreMenu", SendMessageOptions.DontRequireReceiver);
		}

		void FindHiddenObjects()
		{
				if (GeneralSettings.gameNumberInLevel [3] == 6)
				{
						if (Input.GetMouseButtonDown (0))
						{
								// Raycasts the same mouse position twice and goes on only when
								// both calls give the same name; that name is then matched against
								// object names below.
								clickedOn = gameController.RaycastFunct2D (Input.mousePosition);
								string result = gameController.RaycastFunct2D (Input.mousePosition);

								Debug.Log ("result: " + result);

								if (clickedOn.Equals(result)) 
								{
										// A background click counts as a wrong answer, with true
										// for the left side and false for the right.
										if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) 
										{
												Debug.Log ("background: " + result);

												if (result.Equals ("BackgroundLeft")) 
												{
														gameController.WrongAnswer (true);
								
												} 
												else 
												{
														gameController.WrongAnswer (false);
							
												}
										} else if (result.Equals("Buttons") || 
												result.Equals("BuyCoins") ||
												result.Equals("ButtonPause") || 
												result.Equals("ButtonHint") || 
												result.Equals(string.Empty) ||
												result.Equals("ColliderLeft") || 
												result.Equals("ColliderRight")) 
										{
												// Clicks on buttons, the side colliders or an empty
												// result are ignored; the return also skips
												// ComboByTime for this frame.
												Debug.Log ("other: ");
												return;
										}
										else
										{
												Debug.Log ("object: ");

												// Finds the object by the hit name, so it must be an
												// active scene object; its collider is enabled only
												// while it is an unfound target, which blocks repeat
												// scoring.
												GameObject click = GameObject.Find(result);

												if (click.GetComponent<Collider2D> ().enabled) 
												{
														// The bingo effect is placed first, then the count,
														// text and score are updated; once the count reaches
														// numberOfObjects, the Win call later in this frame
														// ends the round.
														SetBingo(result,click);

														gameController.numberOfHiddenObjects ++;
														gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
														gameController.AddScore (pointsPerObject);

														// Name and word come from the clicked copy, left or
														// right, and are passed to ChangeObjectInList.
														key = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
														value = GameObject.Find (result).GetComponent<HiddenObject> ().translatedWord;

														gameController.ChangeObjectInList (key, value);

														// Every correct find fills the combo, clears the
														// wrong-answer streak and disables the hint.
														gameController.FillCombo ();
														gameController.ResetWrongAnswers ();
														gameController.DisableHint ();

														// Runs last; it disables both colliders of the pair,
														// so neither copy can score again.
														SpawnCheckImage (click);
												}
										}
								}
						}

						// Runs every frame while the game number is 6, click or not, except on
						// frames where an ignored click returned early.
						gameController.ComboByTime();
				}
		}

		public void SpawnCheckImage(GameObject item)
		{
				GameObject clone;

				// Names must follow Object_<id>_<Left|Right>: for Object_12_Left, split gives
				// Object, 12 and Left, so nameLeft stays the clicked name and nameRight becomes
				// Object_12_Right. Any third part other than Right is handled as left, and a name
				// with fewer than three parts makes split[2] throw.
				string name = item.name;

				string nameRight;
				string nameLeft;

				char splitter = '_';

				string[] split = name.Split (splitter);

				if (split[2] == "Right") 
				{
						nameRight = item.name;
						nameLeft = "Object_" + split[1] + "_Left";
				}
				else
				{
						nameRight = "Object_" + split[1] + "_Right";
						nameLeft = item.name;
				}

				// Both copies must be active for GameObject.Find to return them.
				GameObject gameObjectHiddenObjectLeft = GameObject.Find (nameLeft);

				GameObject gameObjectHiddenObjectRight = GameObject.Find (nameRight);

				// The mark on the right canvas goes over the right copy: its world position is
				// converted into the canvas's local space and used as anchoredPosition. SetParent
				// with false keeps the prefab's local values before the scale is set to 0.8.
				clone = Instantiate(checker) as GameObject;

				clone.transform.SetParent(canvasRight.transform,false);

				clone.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

				clone.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(gameObjectHiddenObjectRight.transform.position);

				clone.SetActive(true);

				// Index 0 makes the mark the first child, so it is drawn behind later siblings.
				clone.transform.SetSiblingIndex(0);

				// Each half disables one copy's collider, left here and right at the end, so the
				// pair is closed whichever side was clicked.
				gameObjectHiddenObjectLeft.GetComponent<Collider2D>().enabled = false;


				// Same steps for the left canvas, placed over the left copy.
				clone = Instantiate(checker) as GameObject;

				clone.transform.SetParent(canvasLeft.transform,false);

				clone.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

				clone.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(gameObjectHiddenObjectLeft.transform.position);

				clone.SetActive(true);

				clone.transform.SetSiblingIndex(0);

				gameObjectHiddenObjectRight.GetComponent<Collider2D>().enabled = false;
		}

		private void SetBingo(string result, GameObject item) 
		{
				string gameObjectName = item.name;

				Debug.Log (gameObjectName);

				char splitter = '_';

				string[] split = gameObjectName.Split (splitter);

				// Moves the shared bingo object under the canvas of the clicked side; a third name
				// part other than Right or Left leaves its parent unchanged. SetParent keeps the
				// world position, which is replaced by the item's position below.
				if (split[2]=="Right") 
				{
						gameController.bingos.bingo.transform.SetParent (canvasRight.transform);

				} 
				else if (split[2]=="Left") 
				{
						gameController.bingos.bingo.transform.SetParent (canvasLeft.transform);
				}

				// If the bingo state is already playing, it is restarted from time 0 so a quick
				// second find replays it; otherwise the Play call below starts it.
				stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
				if(stateInfo.nameHash == gameController.bingos.bingoStateHash){
						gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash, -1, 0f);               
				}
				gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);

				gameController.bingos.bingo.transform.position = item.transform.position;

				// The label shows the first combo flag that is set, from 2x up to 6x, or X1 when
				// none is set.
				if (gameController.combos.combo2x) 
				{
						gameController.bingos.bingoMultiplierText.text = "X2";
				} 
				else if (gameController.combos.combo3x) 
				{
						gameController.bingos.bingoMultiplierText.text = "X3";
				} 
				else if (gameController.combos.combo4x) 
				{
						gameController.bingos.bingoMultiplierText.text = "X4";
				} 
				else if (gameController.combos.combo5x) 
				{
						gameController.bingos.bingoMultiplierText.text = "X5";
				} 
				else if (gameController.combos.combo6x) {
						gameController.bingos.bingoMultiplierText.text = "X6";
				
				}
				else 
				{
						gameController.bingos.bingoMultiplierText.text = "X1";
				}
		}
}
