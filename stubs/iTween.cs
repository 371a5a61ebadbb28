// A small working replacement for Pixelplacement's iTween, written from the scripts' calls:
// MoveBy and RotateBy add an iTween component that tweens its object each Update, and the
// camera fade keeps a fade object whose alpha CameraFadeTo tweens.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	static GameObject cameraFade;
	static float cameraFadeAlpha;

	Action<float> apply;
	Func<float, float> ease;
	float startTime, time;
	bool pingPong;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	// by x, y and z, in 1 s unless the hash says otherwise
	public static void MoveBy(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.position, by = Amount(args);
		Tween(target, args, p => target.transform.position = from + by * p);
	}

	// by x, y and z in whole turns
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Quaternion from = target.transform.localRotation;
		Vector3 by = Amount(args) * 360;
		Tween(target, args, p => target.transform.localRotation = from * Quaternion.Euler(by.x * p, by.y * p, by.z * p));
	}

	public static GameObject CameraFadeAdd(Texture2D texture, int depth)
	{
		cameraFade = new GameObject("iTween Camera Fade");
		cameraFadeAlpha = 0;
		return cameraFade;
	}

	public static void CameraFadeTo(float amount, float time)
	{
		float from = cameraFadeAlpha;
		Tween(cameraFade, Hash("time", time), p => cameraFadeAlpha = from + (amount - from) * p);
	}

	public static void CameraFadeDestroy()
	{
		Destroy(cameraFade);
	}

	static Vector3 Amount(Hashtable args)
	{
		return new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0));
	}

	static float Number(Hashtable args, string key, float value)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : value;
	}

	static void Tween(GameObject target, Hashtable args, Action<float> apply)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.apply = apply;
		tween.ease = Ease((string)args["easeType"]);
		tween.startTime = Time.time + Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
		tween.pingPong = (string)args["loopType"] == "pingPong";
	}

	// the standard easing curves, from 0 at the start to 1 at the end
	static Func<float, float> Ease(string easeType)
	{
		const float c1 = 1.70158f, c2 = c1 * 1.525f;
		switch (easeType)
		{
		case "easeInOutExpo":
			return p => p == 0 || p == 1 ? p : p < .5f ? (float)Math.Pow(2, 20 * p - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * p)) / 2;
		case "easeInOutBack":
			return p => p < .5f ? 2 * p * 2 * p * ((c2 + 1) * 2 * p - c2) / 2 : ((2 * p - 2) * (2 * p - 2) * ((c2 + 1) * (2 * p - 2) + c2) + 2) / 2;
		default:
			return p => p;
		}
	}

	void Update()
	{
		float t = (Time.time - startTime) / time;
		if (t >= 0)
			apply(ease(pingPong ? Mathf.PingPong(t, 1) : Mathf.Clamp01(t)));
	}
}
