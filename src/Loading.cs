using UnityEngine;


/// <summary>
/// The Loading scene's script: loads the level that the scene before it named in levelName.
/// </summary>
public class Loading : MonoBehaviour
{
	public static string levelName;

	void Start ()
	{
		Application.LoadLevel (levelName);
	}
}
