// A small stand-in for the iTween plug-in, which no registry serves. There is no frame loop here,
// so each tween sets its end value at once; time, delay and easetype are not used.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		target.transform.position = Apply (target.transform.position, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		target.transform.localScale = Apply (target.transform.localScale, args);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		target.guiTexture.color.a = Convert.ToSingle (args["alpha"]);
	}

	// Sets only the coordinates that args names.
	static Vector3 Apply (Vector3 vector, Hashtable args)
	{
		if (args.ContainsKey ("x"))
			vector.x = Convert.ToSingle (args["x"]);
		if (args.ContainsKey ("y"))
			vector.y = Convert.ToSingle (args["y"]);
		if (args.ContainsKey ("z"))
			vector.z = Convert.ToSingle (args["z"]);
		return vector;
	}
}
