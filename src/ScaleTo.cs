/*
 * Grows the object's start scale by up to 5% and back, once a second.
 */
using UnityEngine;

public class ScaleTo : MonoBehaviour
{
	Vector3 startScale;
	float phase;

	void Start()
	{
		startScale = transform.localScale;
	}

	void Update()
	{
		phase = (phase + Time.deltaTime) % 1;
		transform.localScale = startScale * (1 + 0.1f * (phase < 0.5f ? phase : 1 - phase));
	}
}
