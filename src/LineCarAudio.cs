/*
 * Drives the engine sound pitch from LineCarControl.Revs every frame and sets up the looping
 * engine clip.
 */
using System;
using UnityEngine;

public class LineCarAudio : MonoBehaviour
{
	public AudioClip AudioClip;

	private LineCarControl lineCarControl;

	public AudioSource source;

	private float pitch;

	public float p;

	[Range(0.01f, 1f)]
	public float volume = 0.1f;

	public float pitchMultiplier = 1f;

	public float pitchMin = 1f;

	public float pitchMax = 2f;

	public float highPitchMultiplier = 0.25f;

	public float maxRolloffDistance = 500f;

	public float dopplerLevel = 1f;

	private void Awake()
	{
		this.lineCarControl = base.GetComponent<LineCarControl>();
	}

	private void Update()
	{
		// The pitch is capped at pitchMax and then scaled. With the defaults, a pitch of 2 becomes
		// 2 × 1 × 0.25 + p = 0.5 + p.
		this.pitch = LineCarControl.ULerp(this.pitchMin, this.pitchMax, this.lineCarControl.Revs);
		this.pitch = Mathf.Min(this.pitchMax, this.pitch);
		this.source.pitch = this.pitch * this.pitchMultiplier * this.highPitchMultiplier + this.p;
	}

	public void SetUpEngineAudioSource(AudioClip clip)
	{
		this.source.clip = clip;
		this.source.volume = 1f;
		this.source.loop = true;
		// Starting at a random point in the clip keeps several cars from sounding in step. Mute
		// comes from the saved "Mute" preference.
		this.source.time = UnityEngine.Random.Range(0f, clip.length);
		this.source.Play();
		this.source.minDistance = 5f;
		this.source.maxDistance = this.maxRolloffDistance;
		this.source.dopplerLevel = 0f;
		this.source.mute = PreviewLabs.PlayerPrefs.GetBool("Mute");
	}
}
