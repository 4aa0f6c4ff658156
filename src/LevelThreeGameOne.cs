/*
 * Runs one round of a two-picture hidden-object game for level three, in which every scene object
 * exists as a left copy and a right copy, each seen through its own camera. Start randomizes the
 * camera offset, labels every object pair with a localized word, then schedules StartGame, which
 * only proceeds when level three's game counter is 1. StartGame disables every collider, and
 * RemoveFromScreen then picks the pairs to find, hides each one's picture on a random side and
 * re-enables their colliders through the controller. While Variables.startGame is true, Update
 * handles taps each frame: a tap on an enabled object scores it and turns off both colliders of
 * its pair. Win ends the round once the controller's found count reaches numberOfObjects, saves
 * progress and opens the high-score menu about two seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.UI;

public class LevelThreeGameOne : MonoBehaviour
{
		/// <summary>
		/// Shared controller holding score text, item labels, combo and bingo state; this script
		/// reads and writes its numberOfHiddenObjects count and its hiddenObjectsDictionary.
		/// </summary>
		public GameControllerLevelThree gameController;
		/// <summary>
		/// Pairs are matched by index: element i of the left and right arrays must be the two
		/// copies of the same object, and Start writes words to indices 0 to 43 of each, so both
		/// arrays need at least 44 entries.
		/// </summary>
		public GameObject[] hiddenObjectsInThisGame_left;
		public GameObject[] hiddenObjectsInThisGame_right;

		/// <summary>
		/// Copy of the dictionary keys made in StartGame; the first four fill the item labels.
		/// </summary>
		private List<String> keys;

		/// <summary>
		/// Name returned by the raycast for the current tap, compared against a second raycast at
		/// the same position.
		/// </summary>
		private String clickedOn;
		private String key;
		private String value;

		private String test;

		/// <summary>
		/// Score passed to AddScore for each found object, set to 10000 in Start.
		/// </summary>
		private int pointsPerObject;

		/// <summary>
		/// Last read state of the bingo animator, used by SetBingo to tell whether the bingo
		/// animation is already playing.
		/// </summary>
		private AnimatorStateInfo stateInfo;

		/// <summary>
		/// Template instantiated twice per found object, once under each canvas, as a check mark.
		/// </summary>
		public GameObject checker;
		public GameObject canvasLeft;
		public GameObject canvasRight;
		public Camera cameraLeft;
		public Camera cameraRight;

		/// <summary>
		/// Overwritten in Start with a value in [-2.5, 2.5], so any Inspector value has no effect.
		/// </summary>
		public float randomCameraPosition;
		/// <summary>
		/// Number of objects to find per round; RemoveFromScreen writes this many entries into
		/// randomNumber, so it must not exceed that array's length of four.
		/// </summary>
		public int numberOfObjects = 4;
		/// <summary>
		/// Indices of the chosen pairs; -1 marks an empty slot so that index 0 is not treated as
		/// already picked.
		/// </summary>
		private int[] randomNumber = new int[4];

		void Start () 
		{
				clickedOn = key = value = string.Empty;
				pointsPerObject = 10000;
				gameController.scoreText.text = "0 / " + numberOfObjects;

				// Both cameras share one random x so the two views frame the same area of their
				// scenes; only the left camera is nudged afterward.
				randomCameraPosition= UnityEngine.Random.Range(-2.5f, 2.5f);
		
				cameraLeft.transform.position = new Vector3(randomCameraPosition,cameraLeft.transform.position.y,cameraLeft.transform.position.z);
				cameraRight.transform.position = new Vector3(randomCameraPosition,cameraRight.transform.position.y,cameraRight.transform.position.z);

				// Aspect-dependent offset applied to the left camera only. Example: random x 1.0
				// on a 16:9 screen (aspect about 1.78) gives left x 0.925 while the right stays at
				// 1.0; a 4:3 screen (about 1.33) falls to the 4:3 branch and gives 0.942.
				float temp = cameraLeft.transform.position.x;

				// Thresholds are checked from widest to narrowest, so the first one the aspect
				// passes decides the offset.
				if(Camera.main.aspect > 1.7f)
				{
					Debug.Log("16:9");
					temp = temp - 0.075f;
				}
				else if(Camera.main.aspect > 1.6f)
				{
					Debug.Log("15:9");
					temp = temp - 0.06f;
				}
				else if(Camera.main.aspect >= 1.6f)
				{
					Debug.Log("16:10");
					temp = temp - 0.06f;


				}
				else if(Camera.main.aspect >= 1.5f)
				{
					Debug.Log("3:2");
					temp = temp - 0.058f;
				}
				else if(Camera.main.aspect > 1.3f)
				{
					Debug.Log("4:3");
					temp = temp - 0.058f;
				}
				else
				{
					Debug.Log("unknown aspect");
					temp = temp - 0.058f;
				}

				Vector3 position = new Vector3(temp,cameraLeft.transform.position.y,cameraLeft.transform.position.z);
				cameraLeft.transform.position = position;

				// Each index gets the same word on both sides, so a pair shares one label; the
				// words must be distinct because StartGame uses them as dictionary keys.
				hiddenObjectsInThisGame_left[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
				hiddenObjectsInThisGame_left[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
				hiddenObjectsInThisGame_left[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
				hiddenObjectsInThisGame_left[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
				hiddenObjectsInThisGame_left[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
				hiddenObjectsInThisGame_left[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
				hiddenObjectsInThisGame_left[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
				hiddenObjectsInThisGame_left[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
				hiddenObjectsInThisGame_left[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
				hiddenObjectsInThisGame_left[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
				hiddenObjectsInThisGame_left[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
				hiddenObjectsInThisGame_left[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
				hiddenObjectsInThisGame_left[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
				hiddenObjectsInThisGame_left[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
				hiddenObjectsInThisGame_left[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
				hiddenObjectsInThisGame_left[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
				hiddenObjectsInThisGame_left[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
				hiddenObjectsInThisGame_left[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
				hiddenObjectsInThisGame_left[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
				hiddenObjectsInThisGame_left[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
				hiddenObjectsInThisGame_left[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
				hiddenObjectsInThisGame_left[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
				hiddenObjectsInThisGame_left[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
				hiddenObjectsInThisGame_left[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
				hiddenObjectsInThisGame_left[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
				hiddenObjectsInThisGame_left[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
				hiddenObjectsInThisGame_left[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
				hiddenObjectsInThisGame_left[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
				hiddenObjectsInThisGame_left[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
				hiddenObjectsInThisGame_left[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
				hiddenObjectsInThisGame_left[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
				hiddenObjectsInThisGame_left[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
				hiddenObjectsInThisGame_left[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
				hiddenObjectsInThisGame_left[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
				hiddenObjectsInThisGame_left[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
				hiddenObjectsInThisGame_left[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
				hiddenObjectsInThisGame_left[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
				hiddenObjectsInThisGame_left[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
				hiddenObjectsInThisGame_left[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
				hiddenObjectsInThisGame_left[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
				hiddenObjectsInThisGame_left[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
				hiddenObjectsInThisGame_left[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
				hiddenObjectsInThisGame_left[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
				hiddenObjectsInThisGame_left[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;

				hiddenObjectsInThisGame_right[0].GetComponent<HiddenObject>().translatedWord = LanguageManager.windowBlind;
				hiddenObjectsInThisGame_right[1].GetComponent<HiddenObject>().translatedWord = LanguageManager.binoculars;
				hiddenObjectsInThisGame_right[2].GetComponent<HiddenObject>().translatedWord = LanguageManager.washingMachine;
				hiddenObjectsInThisGame_right[3].GetComponent<HiddenObject>().translatedWord = LanguageManager.pumpkin;
				hiddenObjectsInThisGame_right[4].GetComponent<HiddenObject>().translatedWord = LanguageManager.beerKeg;
				hiddenObjectsInThisGame_right[5].GetComponent<HiddenObject>().translatedWord = LanguageManager.amplifier;
				hiddenObjectsInThisGame_right[6].GetComponent<HiddenObject>().translatedWord = LanguageManager.stool;
				hiddenObjectsInThisGame_right[7].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenGiraffe;
				hiddenObjectsInThisGame_right[8].GetComponent<HiddenObject>().translatedWord = LanguageManager.guitar;
				hiddenObjectsInThisGame_right[9].GetComponent<HiddenObject>().translatedWord = LanguageManager.surfboard;
				hiddenObjectsInThisGame_right[10].GetComponent<HiddenObject>().translatedWord = LanguageManager.present;
				hiddenObjectsInThisGame_right[11].GetComponent<HiddenObject>().translatedWord = LanguageManager.trumpet;
				hiddenObjectsInThisGame_right[12].GetComponent<HiddenObject>().translatedWord = LanguageManager.hydrant;
				hiddenObjectsInThisGame_right[13].GetComponent<HiddenObject>().translatedWord = LanguageManager.securityCamera;
				hiddenObjectsInThisGame_right[14].GetComponent<HiddenObject>().translatedWord = LanguageManager.tireSwing;
				hiddenObjectsInThisGame_right[15].GetComponent<HiddenObject>().translatedWord = LanguageManager.radio;
				hiddenObjectsInThisGame_right[16].GetComponent<HiddenObject>().translatedWord = LanguageManager.woodenPlane;
				hiddenObjectsInThisGame_right[17].GetComponent<HiddenObject>().translatedWord = LanguageManager.hanger;
				hiddenObjectsInThisGame_right[18].GetComponent<HiddenObject>().translatedWord = LanguageManager.speedLimitSign;
				hiddenObjectsInThisGame_right[19].GetComponent<HiddenObject>().translatedWord = LanguageManager.satelliteDish;
				hiddenObjectsInThisGame_right[20].GetComponent<HiddenObject>().translatedWord = LanguageManager.number3;
				hiddenObjectsInThisGame_right[21].GetComponent<HiddenObject>().translatedWord = LanguageManager.blueFlower;
				hiddenObjectsInThisGame_right[22].GetComponent<HiddenObject>().translatedWord = LanguageManager.boomerang;
				hiddenObjectsInThisGame_right[23].GetComponent<HiddenObject>().translatedWord = LanguageManager.speaker;
				hiddenObjectsInThisGame_right[24].GetComponent<HiddenObject>().translatedWord = LanguageManager.discoball;
				hiddenObjectsInThisGame_right[25].GetComponent<HiddenObject>().translatedWord = LanguageManager.spotlight;
				hiddenObjectsInThisGame_right[26].GetComponent<HiddenObject>().translatedWord = LanguageManager.globe;
				hiddenObjectsInThisGame_right[27].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdCage;
				hiddenObjectsInThisGame_right[28].GetComponent<HiddenObject>().translatedWord = LanguageManager.fan;
				hiddenObjectsInThisGame_right[29].GetComponent<HiddenObject>().translatedWord = LanguageManager.redCar;
				hiddenObjectsInThisGame_right[30].GetComponent<HiddenObject>().translatedWord = LanguageManager.stopSign;
				hiddenObjectsInThisGame_right[31].GetComponent<HiddenObject>().translatedWord = LanguageManager.pigPin;
				hiddenObjectsInThisGame_right[32].GetComponent<HiddenObject>().translatedWord = LanguageManager.carnevalMask;
				hiddenObjectsInThisGame_right[33].GetComponent<HiddenObject>().translatedWord = LanguageManager.voleyballBall;
				hiddenObjectsInThisGame_right[34].GetComponent<HiddenObject>().translatedWord = LanguageManager.frogPin;
				hiddenObjectsInThisGame_right[35].GetComponent<HiddenObject>().translatedWord = LanguageManager.redVase;
				hiddenObjectsInThisGame_right[36].GetComponent<HiddenObject>().translatedWord = LanguageManager.garbageCan;
				hiddenObjectsInThisGame_right[37].GetComponent<HiddenObject>().translatedWord = LanguageManager.lizard;
				hiddenObjectsInThisGame_right[38].GetComponent<HiddenObject>().translatedWord = LanguageManager.airConditioner;
				hiddenObjectsInThisGame_right[39].GetComponent<HiddenObject>().translatedWord = LanguageManager.shipsWheel;
				hiddenObjectsInThisGame_right[40].GetComponent<HiddenObject>().translatedWord = LanguageManager.megaphone;
				hiddenObjectsInThisGame_right[41].GetComponent<HiddenObject>().translatedWord = LanguageManager.bearPin;
				hiddenObjectsInThisGame_right[42].GetComponent<HiddenObject>().translatedWord = LanguageManager.birdPin;
				hiddenObjectsInThisGame_right[43].GetComponent<HiddenObject>().translatedWord = LanguageManager.plushBunny;

				// StartGame runs after the controller's startGameTime delay, not at once.
				Invoke("StartGame",gameController.startGameTime);

		}

		private void StartGame()
		{
				// Only the first game of level three is handled; once Win increments the counter,
				// this method and FindHiddenObjects do nothing.
				if (GeneralSettings.gameNumberInLevel[3] == 1)
				{
						Variables.startGame = true;

						// All colliders start off so nothing can be tapped until RemoveFromScreen
						// enables the chosen ones; the right array is indexed with the left
						// array's length.
						for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) 
						{
								hiddenObjectsInThisGame_left [i].collider2D.enabled = false;
								hiddenObjectsInThisGame_right [i].collider2D.enabled = false;
						}

						// Maps each word to itself; Dictionary.Add throws on a repeated word,
						// which would stop StartGame before any objects are chosen.
						gameController.hiddenObjectsDictionary = new Dictionary<string,string> (hiddenObjectsInThisGame_left.Length);

						for (int i = 0; i < hiddenObjectsInThisGame_left.Length; i++) 
						{
								gameController.hiddenObjectsDictionary.Add (
										hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord,
										hiddenObjectsInThisGame_left [i].GetComponent<HiddenObject> ().translatedWord);  
						}
			
						// The item labels read keys 0 to 3, so at least four objects are needed
						// here.
						keys = new List<String> (gameController.hiddenObjectsDictionary.Keys);

						gameController.items.item1text.text = gameController.hiddenObjectsDictionary [keys [0]];
						gameController.items.item2text.text = gameController.hiddenObjectsDictionary [keys [1]];
						gameController.items.item3text.text = gameController.hiddenObjectsDictionary [keys [2]];
						gameController.items.item4text.text = gameController.hiddenObjectsDictionary [keys [3]];
			
						RemoveFromScreen();
				}
		}

		void Update () 
		{
				// Variables.startGame is set by StartGame and cleared by Win, so input, the win
				// check and the wrong-answer pause run only during an active round.
				if (Variables.startGame) 
				{
						FindHiddenObjects ();
						Win ();
						gameController.PauseGameOnFiveWrongAnswers ();

				}
		}

		/// <summary>
		/// Picks numberOfObjects distinct pairs whose left copy lies inside the left camera's
		/// horizontal view, hides one copy of each pair and enables their colliders.
		/// </summary>
		public void RemoveFromScreen()
		{
				//ustalenie widocznego pulasu gry
				Vector3 bottomLeft = cameraLeft.ViewportToWorldPoint (new Vector3 (0, 0, cameraLeft.nearClipPlane));
				// Viewport x values 0 and 1 at the near clip plane give the world x of the left
				// camera's left and right edges; only their x values are used below.
				Vector3 bottomRight = cameraLeft.ViewportToWorldPoint (new Vector3 (1, 0, cameraLeft.nearClipPlane));

				Debug.Log ("removing from screen");

				// Clearing to -1 before picking keeps indices chosen by an earlier call from
				// blocking picks now.
				for (int i = 0; i < randomNumber.Length; i++) 
				{
						randomNumber [i] = -1;
				}

				for (int i = 0; i < numberOfObjects; i++) 
				{
						// Draws until the index is unused, then keeps redrawing while the left
						// copy lies outside the edges or within 0.2 of either one. Example: edges
						// at -3 and 3 accept x between -2.8 and 2.8. If fewer than numberOfObjects
						// unused pairs fall inside, these loops never end.
						int rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
						while (randomNumber.Contains (rnd)) 
						{
								rnd = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
						}
						while (!(hiddenObjectsInThisGame_left [rnd].transform.position.x > bottomLeft.x + 0.2f
						&& hiddenObjectsInThisGame_left [rnd].transform.position.x < bottomRight.x - 0.2f))
						{  
								rnd = Randomness.RndRange(0, hiddenObjectsInThisGame_left.Length);
								while (randomNumber.Contains (rnd)) 
								{
										rnd = Randomness.RndRange (0, hiddenObjectsInThisGame_left.Length);
								}
								Debug.Log(" is outside screen");
						}
						Debug.Log ("chose number: " + rnd);

						randomNumber [i] = rnd;

						// Hides the Picture child on exactly one side, the left when RndRange(1,
						// 3) returns 1, so that pair differs between the two views.
						if(Randomness.RndRange(1, 3) == 1)
						{
								hiddenObjectsInThisGame_left[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
						}
						else
						{
								hiddenObjectsInThisGame_right[randomNumber[i]].transform.Find("AnimationHolder/Picture").gameObject.SetActive(false);
						}
				}
				
				for (int i = 0; i < numberOfObjects; i++) 
				{
						Debug.Log("Object to find is: " + hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().translatedWord);
						// Colliders are enabled by hiddenObjectName through the controller, so only
						// the chosen objects become tappable after StartGame disables them all.
						gameController.EnableCollider(hiddenObjectsInThisGame_right[randomNumber[i]].GetComponent<HiddenObject>().hiddenObjectName);
				}
		}

		/// <summary>
		/// Checked every frame of an active round but fires once, because clearing startGame and
		/// incrementing the game counter both stop it from matching again.
		/// </summary>
		private void Win()
		{
				if (GeneralSettings.gameNumberInLevel[3] == 1 && gameController.numberOfHiddenObjects == numberOfObjects) 
				{
						Variables.startGame = false;
						StartCoroutine (WiatBeforeEnding ());
						// Incremented before the PlayerPrefs write so the saved game number is
						// that of the next game.
						GeneralSettings.gameNumberInLevel [3]++;
						GeneralSettings.coins += GeneralSettings.coinsAddedOnEndOfLevel;
						// Adds the controller's running pointsSum to level three's stored total,
						// which is saved along with the coins and the counter.
						GeneralSettings.points[3] += gameController.pointsSum;

						PlayerPrefs.SetInt("levelThreeGameNumber",GeneralSettings.gameNumberInLevel[3]);
						PlayerPrefs.SetInt ("coins", GeneralSettings.coins);
						PlayerPrefs.SetInt ("pointsInLevelThree", GeneralSettings.points[3]);
						PlayerPrefs.Save();
				}
		}

		/// <summary>
		/// Waits one second, then Invoke adds 1.1 seconds more, so the high-score menu opens about
		/// 2.1 seconds after the win.
		/// </summary>
		private IEnumerator WiatBeforeEnding()
		{
				yield return new WaitForSeconds(1.0f);
				
				Invoke ("CallFinishLevelHolder", 1.1f);
		}

		private void CallFinishLevelHolder()
		{
				// Resets the combo before showing the high-score menu; RequireReceiver makes Unity
				// log an error if nothing on that object has FinishHolderInHighScoreMenu.
				gameController.ResetCombo();
				gameController.menuManager.ShowMenu(gameController.menus.highScoreMenu);
				gameController.scripts.highScoreScript.SendMessage("FinishHolderInHighScoreMenu", SendMessageOptions.RequireReceiver);
		}

		/// <summary>
		/// Handles one tap per frame: a background tap counts as a wrong answer for its side,
		/// interface and edge-collider hits are ignored, and an object whose collider is still
		/// enabled is scored.
		/// </summary>
		private void FindHiddenObjects()
		{
				if (GeneralSettings.gameNumberInLevel[3] == 1)
				{
						if (Input.GetMouseButtonDown (0)) 
						{
								// Two raycasts are made at the same mouse position in the same
								// frame, and the tap is handled only when both return the same
								// name.
								clickedOn = gameController.RaycastFunct2D (Input.mousePosition);
					
								String result = gameController.RaycastFunct2D (Input.mousePosition);
								Debug.Log ("result: " + result);

								if (clickedOn.Equals (result)) 
								{
										if (result.Equals ("BackgroundLeft") || result.Equals ("BackgroundRight")) 
										{  
												Debug.Log ("background: ");

												if(result.Equals("BackgroundLeft"))
												{
														gameController.WrongAnswer(true);//leftSide = true
												}
												else
												{
														gameController.WrongAnswer(false);//leftSide = false
												}
										} 
										else 
										{
												// Returning here also skips ComboByTime for this
												// frame.
												if (result.Equals ("Buttons") ||
										    		result.Equals ("BuyCoins") ||
										    		result.Equals ("ButtonPause") ||
										    		result.Equals ("ButtonHint") ||
										    		result.Equals (string.Empty) ||
													result.Equals ("ColliderLeft") ||
													result.Equals ("ColliderRight")) 
												{
														Debug.Log ("other: ");
														return;
												} 
												else 
												{
														Debug.Log ("object: ");
														//jesli przedmiot jest widoczny
													
														GameObject item = GameObject.Find (result);

														// GameObject.Find returns null when no active object
														// has this name, so every other raycast name must
														// belong to an active object. An enabled collider
														// means the pair was chosen and not yet found.
														if (item.collider2D.enabled) 
														{
											
																// SetBingo and the counter update run before
																// SpawnCheckImage disables both colliders of the
																// pair, so the same pair cannot score twice.
																SetBingo(result,item);
																gameController.numberOfHiddenObjects++;
																// Example: the second find of four shows 2 / 4; Win
																// compares the same counter against numberOfObjects.
																gameController.scoreText.text = gameController.numberOfHiddenObjects + " / " + numberOfObjects;
																gameController.AddScore (pointsPerObject);

																// Key and value are both the object's
																// hiddenObjectName.
																key = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
																value = GameObject.Find (result).GetComponent<HiddenObject> ().hiddenObjectName;
																gameController.ChangeObjectInList (key, value);

																gameController.FillCombo();

																gameController.ResetWrongAnswers ();
																gameController.DisableHint ();

																SpawnCheckImage(item);
														}
												}
										}
								}
						}

            // Runs every frame while the counter is 1, whether or not a tap happened.
            gameController.ComboByTime ();
				}
		}

		/// <summary>
		/// Expects names of the form Object_&lt;id&gt;_&lt;side&gt;; for example, Object_12_Right
		/// splits into Object, 12 and Right and gives the partner Object_12_Left. Any side other
		/// than Right is treated as Left, and a name with fewer than three parts throws on
		/// split[2].
		/// </summary>
		public void SpawnCheckImage(GameObject item)
		{
				GameObject copy;

				String name = item.name;
				String nameRight;
				String nameLeft;
				
				char sep = '_';
				var split = name.Split(sep);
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
				
				GameObject left = GameObject.Find (nameLeft);
				GameObject right = GameObject.Find (nameRight);
				// The right canvas's mark is placed over the right copy: InverseTransformPoint
				// turns the copy's world position into the canvas's local space for
				// anchoredPosition.
				copy = Instantiate(checker) as GameObject;
				copy.transform.SetParent(canvasRight.transform, false);
				copy.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
				
				copy.GetComponent<RectTransform>().anchoredPosition = canvasRight.transform.InverseTransformPoint(right.transform.position);
				copy.SetActive(true);
				// Sibling index 0 puts the mark first among the canvas children, so Unity UI draws
				// it beneath the others.
				copy.transform.SetSiblingIndex(0);
				// Disabling the colliders of both copies keeps the pair from scoring again,
				// whichever side was tapped.
				left.collider2D.enabled = false;
				
				copy = Instantiate(checker) as GameObject;
				copy.transform.SetParent(canvasLeft.transform, false);
				copy.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
				copy.GetComponent<RectTransform>().anchoredPosition = canvasLeft.transform.InverseTransformPoint(left.transform.position);
				copy.SetActive(true);
				copy.transform.SetSiblingIndex(0);
				right.collider2D.enabled = false;
		}

		/// <summary>
		/// Moves the shared bingo effect onto the tapped side's canvas and object, restarts its
		/// animation and shows the current combo multiplier.
		/// </summary>
		private void SetBingo(String result, GameObject item)
		{
				String name = item.name;
				Debug.Log(name);
				
				char sep = '_';
				var split = name.Split(sep);
				
				// A side that is neither Right nor Left leaves the bingo under its current parent;
				// either way its position is set to the item below.
				if(split[2] == "Right")
				{
						gameController.bingos.bingo.transform.SetParent(canvasRight.transform);
				}
				else if(split[2] == "Left")
				{
						gameController.bingos.bingo.transform.SetParent(canvasLeft.transform);
				} 

				stateInfo = gameController.bingos.bingoAnimator.GetCurrentAnimatorStateInfo(0);
				
				// When the animator is already in the bingo state, playing from normalized time 0
				// rewinds it, so a quick second find replays the animation.
				if(stateInfo.nameHash == gameController.bingos.bingoStateHash)
				{
						gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash,-1,0f);
				}
				gameController.bingos.bingoAnimator.Play(gameController.bingos.bingoStateHash);
				
				gameController.bingos.bingo.transform.position = item.transform.position;
				
				// Flags are checked from 2x upward and the first one set decides the text; with
				// none set it shows X1.
				if(gameController.combos.combo2x)
				{
						gameController.bingos.bingoMultiplierText.text = "X2";
				}
				else if(gameController.combos.combo3x)
				{
						gameController.bingos.bingoMultiplierText.text = "X3";
				}
				else if(gameController.combos.combo4x)
				{
						gameController.bingos.bingoMultiplierText.text = "X4";
				}
				else if(gameController.combos.combo5x)
				{
						gameController.bingos.bingoMultiplierText.text = "X5";
				}
				else if(gameController.combos.combo6x)
				{
						gameController.bingos.bingoMultiplierText.text = "X6";
				}
				else
				{
						gameController.bingos.bingoMultiplierText.text = "X1";
				}
		}
}
