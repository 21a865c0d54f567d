// A small working replacement for the iTween plug-in, written from the game's own calls: MoveTo eases an object
// to a position over a time, then sends the oncomplete message.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType {
		easeInOutSine
	}

	Hashtable args;
	Vector3 from;
	float elapsed;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.from = target.transform.position;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float time = (float)args["time"];
		Vector3 to = (Vector3)args["position"];
		if (elapsed < time) {
			transform.position = from + (to - from) * ((1 - MathF.Cos(MathF.PI * elapsed / time)) / 2);
			return;
		}
		transform.position = to;
		((GameObject)args["oncompletetarget"]).SendMessage((string)args["oncomplete"]);
		Destroy(this);
	}
}
