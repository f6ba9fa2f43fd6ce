// Stand-in for the iTween library, a renderer's part: the animation is printed, not drawn.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void PunchScale(GameObject target, Hashtable args) { Console.WriteLine(target.name + " punched for " + args["time"] + " s"); }
}
