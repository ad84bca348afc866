using UnityEngine;


/// <summary>
/// The player's car in a level scene. The level just finished and its time stay behind in these
/// statics for the results screen.
/// </summary>
public class JControlledCar : MonoBehaviour
{
	public static int currentlevel;
	public static float timeseconds;
}
