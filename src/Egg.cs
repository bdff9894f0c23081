using UnityEngine;

/// <summary>
/// The thrown decoy: one at a time, living liveTime seconds.
/// </summary>
public class Egg : MonoBehaviour {
	public static bool bHasEgg;
	public static float liveTime = 10f;

	void Awake () {
		bHasEgg = true;
	}

	void Start () {
		Invoke("Die", liveTime);
	}

	void Die () {
		Destroy(gameObject);
	}

	void OnDestroy () {
		bHasEgg = false;
	}
}
