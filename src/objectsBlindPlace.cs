/// <summary>
/// The objects of level three, in the order its scenes hold them (LevelThreeGameThree indexes its
/// object arrays by this enum).
/// </summary>
public enum objectsBlindPlace
{
	windowBlind, binoculars, washingMachine, pumpkin, beerKeg, amplifier, stool, giraffeLamp, guitar,
	surfboard, present, trumpet, hydrant, securityCamera, tireSwing, radio, woodenPlane, hanger,
	speedLimitSign, satelliteDish, number3, flower, boomerang, loudSpeaker, discoBall, spotlight,
	globe, birdCage, fan, redCar, stopSign, pigPin, carnevalMask, voleyballBall, frogPin, redVase,
	garbageCan, lizard, airConditioner, shipsWheel, megaphone, bearPin, birdPin, plushBunny
}
