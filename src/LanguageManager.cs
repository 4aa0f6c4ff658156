/*
 * Keeps every text of the game as a public static string field and fills the fields from a JSON
 * file for the chosen language. RefreshJSON matches each JSON key to the field of the same name by
 * reflection, so adding a text means adding both a field and a key spelled the same way. The
 * fields start as null and change only when RefreshJSON runs, which LoadSettings calls at startup.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Every text of the game in the chosen language. RefreshJSON reads the language file
/// Resources/Languages/&lt;choosenLanguage&gt;.json and sets each string from it.
/// </summary>
public static class LanguageManager
{
	// A code as the language buttons pass it: "_en", "_ger", "_tur", "_th", ...
	public static string choosenLanguage = "_en";

	// Menu and tutorial texts.
	public static string FIND_THE_DIFFERENCE, FTD_GARDENS, freeSimilarGames, languageBtn, lngChinese, lngDanish;
	/// <summary>
	/// UI strings read by the menus. For example, the level menu builds its points text from
	/// pointsToNextStar and youWonAllStars.
	/// </summary>
	public static string lngDutch, lngEnglish, lngFinnish, lngFrench, lngGerman, lngGreek, lngIndonesian, lngItalian;
	public static string lngJapanese, lngKorean, lngMalay, lngNorwegian, lngPolish, lngPortuguese, lngRussian;
	public static string lngSerbian, lngSpanish, lngSwedish, lngThai, lngTurkish, lngVietnamese, playBtn, pointsToNextStar;
	public static string pointsWon, quitGame, quitNo, quitYes, rateBtn, rateThisApp, remindLater, selectYourLanguage;
	public static string settings, startButton, thanksForRating, tutorialSentenceDefaultFTD, tutorialSentenceFTDGarden;
	public static string tutorialSentenceHintFTD, unlockNextLevel, unlockNextWorld, videoTitle, youWonAllStars;

	// The words of the hidden objects.
	public static string africanDrum, africanMask, airConditioner, alarmClock, americanPie, amphora, amplifier;
	/// <summary>
	/// The hidden objects' words. The tutorial copies apple, longMask, greenFlower, knocker and
	/// baseballBat into its objects and word list. Each word is looked up under its exact field
	/// name, so the JSON key must be spelled exactly as the field is.
	/// </summary>
	public static string ant, antiqueKnife, anvil, apple, balloon, bananas, barbell, baseball, baseballBat;
	public static string baseballGlove, basket, basketball, beachBall, bearPin, beer, beerKeg, bell, billiardBalls;
	public static string binoculars, birdCage, birdPin, birdStatue, birdie, blueBird, blueFlower, bluePlate;
	public static string blueStar, blueVase, bonnet, bonsai, book, boomerang, boot, bottle, bottleOfWine, bowlingBall;
	public static string bowlingPin, boxingGlove, bread, bronzeDragon, brownVase, bucket, buddha, bulblebeeSticker;
	public static string butterfly, button, cabbage, calculator, cameraHO, candle, candlestick, cap, carnevalMask;
	public static string cat, catStatue, cauldron, cd, ceramicPiggy, chair, cheeseburger, chestnuts, chineseLute;
	public static string clock, clothespin, coatHanger, cockroach, comb, cookingPot, copier, corn, creditCard;
	public static string cymbals, dartBoard, decorativeDisc, dice, didgeridoo, discoball, dog, doorbell, dreamcatcher;
	public static string duck, dumbbells, easel, electricKettle, espressoMachine, ewer, extensionCord, fan;
	public static string faucet, fife, fin, fireExtinguisher, fish, flag, flamingo, football, fountain, friedEgg;
	public static string frog, frogPin, fryingPan, garbageCan, gardenLamp, gifts, ginger, glasses, globe, gnome;
	public static string goggles, goldenDragon, goldenFrame, goldenGear, golfBall, golfClub, gong, grandfathersCap;
	public static string grapes, grater, greenFlower, greenTruck, grill, guitar, gymBag, hairBrush, hairDryer;
	public static string hammer, handFan, handStatue, handbag, handball, hanger, hannyaMask, headStatue, heart;
	public static string helmet, hipFlask, hockeyStick, honey, horseSpringRider, horseshoe, hourglass, hydrant;
	public static string iceSkate, iron, jamJar, juice, katana, keepOutSign, kettle, kettlebell, key, knocker;
	public static string ladybug, lamp, lantern, laptop, lemonSqueezer, lemons, leopardStatue, letterA, limes;
	public static string lizard, longMask, loupe, mailbox, manStatue, marbleCup, measuringTape, megaphone, metalCanister;
	public static string microscope, mingVase, monkeyWrench, mouseTrap, mushroom, noParkingSign, number2, number3;
	public static string number4, octopusMask, oldCamera, oldRadio, oliveOil, olives, orange, orangePlate, oranges;
	public static string oxygenTank, pacifier, paddle, padlock, painting, panFlute, paperBag, parkingMeter;
	public static string parrot, pencil, peppermill, pigPin, pigeon, pillow, pineapple, pinecone, pinkFlower;
	public static string pitcher, plate, plushBunny, plushElephant, powerSocket, present, pumaStatue, pumpkin;
	public static string rabbitStatue, radio, radish, ratchetingWrench, redBird, redCar, redLips, redToyCar;
	public static string redUmbrella, redVase, roosterStatue, roundMask, rubberDuck, rugbyBall, rustyCow, saltshaker;
	public static string samuraiStatue, satelliteDish, scale, scissors, scroll, seagull, seashell, securityCamera;
	public static string sewingMachine, shipScaleModel, shipsWheel, shoppingBag, shovel, signalLight, skateboard;
	public static string snail, snailStatue, snorkel, sock, solarPanel, speaker, speedLimitSign, spotlight;
	public static string stickyNote, stool, stopSign, stuffedDice, stuffedGiraffe, stuffedMouseToy, suitcase;
	public static string sunglasses, surfboard, swan, table, tableTennisRacket, teaCaddy, teapot, teddyBear;
	public static string telescope, temple, tennisBall, tennisRacket, tinBucket, tire, tireSwing, toaster, toolbox;
	public static string toyAmbulance, toyFiretruck, toyFrog, toyPlane, toySun, toyTooth, trafficCone, trafficSign;
	public static string trebleClef, trombone, trophy, trumpet, tshirt, turrtleToy, turtle, tv, twine, umbrella;
	public static string underConstructionSign, vinyl, violin, voleyballBall, washingMachine, waterJug, wateringCan;
	public static string whiteTeddyBear, whiteUmbrella, whiteVase, windowBlind, wine, wings, womansShoe, woodenBox;
	public static string woodenCheetah, woodenCrate, woodenGiraffe, woodenPlane, woodenZebra, worldMap, wrench;
	public static string yellowOldtimer, yellowPepper, yellowVase;

	/// <summary>
	/// This can run again after choosenLanguage changes. Only keys present in the new file are
	/// overwritten, so a text missing from that file keeps the previous language's value, or stays
	/// null if none was ever loaded.
	/// </summary>
	public static void RefreshJSON()
	{
		// Resources.Load takes a path under a Resources folder without the file extension; for
		// example, "_ger" loads Languages/_ger.json.
		TextAsset file = Resources.Load<TextAsset>("Languages/" + choosenLanguage);
		// An unknown code falls back to the English file instead of leaving every text unset.
		if (file == null)
		{
			Debug.LogWarning("No language file for " + choosenLanguage + ", English is used.");
			file = Resources.Load<TextAsset>("Languages/_en");
		}

		// The file must be one flat JSON object whose values are all strings, such as {"settings":
		// "Settings"}.
		Dictionary<string, string> strings = JsonSerializer.Deserialize<Dictionary<string, string>>(file.text);
		foreach (KeyValuePair<string, string> entry in strings)
		{
			// The lookup is case-sensitive and only sees public static fields. A key with no such
			// field is skipped without a warning.
			FieldInfo field = typeof(LanguageManager).GetField(entry.Key, BindingFlags.Public | BindingFlags.Static);
			// The type check keeps a key from writing into a field that is not a string. Because
			// choosenLanguage is also a public static string, a key with that name would change it
			// too.
			if (field != null && field.FieldType == typeof(string))
			{
				// The null target is the static form of SetValue.
				field.SetValue(null, entry.Value);
			}
		}
	}
}
