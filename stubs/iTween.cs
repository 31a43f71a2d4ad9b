// A small working replacement of the iTween plug-in: MoveTo and RotateTo tweens that really run over
// the frames, with the keys the scripts pass (x, y, z, time, delay, looptype, easetype).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, pingPong }
	public enum EaseType { linear, spring }

	Hashtable args;
	bool rotates, running;
	float elapsed;
	Vector3 from;

	public static Hashtable Hash(params object[] keysAndValues)
	{
		Hashtable hash = new Hashtable();
		for(int i = 0; i < keysAndValues.Length; i += 2)
			hash[keysAndValues[i]] = keysAndValues[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, true);

	static void Launch(GameObject target, Hashtable args, bool rotates)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.rotates = rotates;
	}

	float Number(string key) => Convert.ToSingle(args[key]);

	// After the delay, the named axes go from their values at that moment to the given ones in time
	// seconds; the others keep theirs.
	void Update()
	{
		elapsed += Time.deltaTime;
		float t = (elapsed - Number("delay")) / Number("time");
		if(t < 0)
			return;
		Vector3 now = rotates ? transform.eulerAngles : transform.position;
		if(!running)
			from = now;
		running = true;
		if(args["looptype"] is LoopType.pingPong)
			t = t % 2 > 1 ? 2 - t % 2 : t % 2;
		else if(t >= 1)
			Destroy(this);
		float eased = Ease(Math.Min(t, 1));
		if(args.ContainsKey("x"))
			now.x = from.x * (1 - eased) + Number("x") * eased;
		if(args.ContainsKey("y"))
			now.y = from.y * (1 - eased) + Number("y") * eased;
		if(args.ContainsKey("z"))
			now.z = from.z * (1 - eased) + Number("z") * eased;
		if(rotates)
			transform.eulerAngles = now;
		else
			transform.position = now;
	}

	// Spring overshoots the target, swings back and settles on it at the end.
	float Ease(float t)
	{
		if(t >= 1 || args["easetype"] is EaseType.linear)
			return t;
		return (float)(1 - Math.Cos(t * Math.PI * 2.5) * Math.Exp(-6 * t));
	}
}
