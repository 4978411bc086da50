/*
 * Static flags shared between scripts for control scheme, pause, music and level outcome; steering
 * and music start on.
 */
using UnityEngine;

public class GamePlayValues : MonoBehaviour {

	public static bool isButtonsConrtol;
	public static bool isAccelerometerConrtol;
	public static bool isGamePaused;

	public static bool isSteeringConrtol=true;
	public static bool islevelCompleted;
	public static bool isLevelFailed;

	public static bool isMusicOn=true;
}
