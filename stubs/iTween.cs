// Stand-in for iTween: no animation; MoveTo puts the object where the tween would end, and MoveFrom
// and FadeFrom end where the object already is, so they leave it.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeIn }

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		var position = target.transform.position;
		if (args.Contains("x")) position.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) position.y = Convert.ToSingle(args["y"]);
		target.transform.position = position;
	}

	public static void MoveFrom(GameObject target, Hashtable args) { }
	public static void FadeFrom(GameObject target, Hashtable args) { }
}
