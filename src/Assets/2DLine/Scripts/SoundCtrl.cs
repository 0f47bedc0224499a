/*
 * Builds the audio sources in Awake and exposes Play_ methods gated by SoundState, which is set
 * true in Awake and never changed here. Crack, Spring and Cartoon share AS_Crack through
 * PlayOneShot, so they can overlap. Bg and Enter loop through Play.
 */
using UnityEngine;

public class SoundCtrl : MonoBehaviour 
{
	public static SoundCtrl Instance;
	public AudioClip Background,Crack,Vic,Arrow,Begin,Enter,Cartoon,Spring;
	public AudioSource AS_Bg,AS_Crack,AS_Vic,AS_Arrow,AS_Start,AS_Enter;
	bool SoundState;
	
	void Awake()
	{
		Instance = this;
		SoundState = true;

		// Clips are copied from the public fields when the sources are created, so the fields must
		// be assigned before Awake.
		AS_Enter = gameObject.AddComponent<AudioSource>();
		AS_Enter.clip = Enter;
		AS_Enter.loop = true;
		
		AS_Bg = gameObject.AddComponent<AudioSource>();
		AS_Bg.clip = Background;
		AS_Bg.loop = true;

		AS_Crack = gameObject.AddComponent<AudioSource>();
		AS_Crack.clip = Crack;
		AS_Crack.loop = false;

		AS_Vic = gameObject.AddComponent<AudioSource>();
		AS_Vic.clip = Vic;
		AS_Vic.volume = 0.8f;
		AS_Vic.loop = false;

		AS_Arrow = gameObject.AddComponent<AudioSource>();
		AS_Arrow.clip = Arrow;
		AS_Arrow.loop = false;


		AS_Start = gameObject.AddComponent<AudioSource>();
		AS_Start.clip = Begin;
		AS_Start.loop = false;
	}

	public void Play_Crack() 
	{
		if(SoundState) 
		{
			AS_Crack.PlayOneShot(Crack);
		}
	}

	public void Play_Spring() 
	{
		if(SoundState) 
		{
			AS_Crack.PlayOneShot(Spring);
		}
	}

	public void Play_Cartoon() 
	{
		if(SoundState) 
		{
			AS_Crack.PlayOneShot(Cartoon);
		}
	}

	public void Play_Bg() 
	{
		if(SoundState) 
		{
			AS_Bg.Play();
		}
	}
	
	public void Play_Enter() 
	{
		if(SoundState) 
		{
			AS_Enter.Play();
		}
	}
	
	public void Play_Vic()
	{
		if(SoundState) 
		{
			AS_Vic.PlayOneShot(Vic);
		}
	}
	
	public void Play_Arrow() 
	{
		if(SoundState) 
		{
			AS_Arrow.PlayOneShot(Arrow);
		}
	}
	
	public void Play_Begin() 
	{
		if(SoundState) 
		{
			AS_Start.PlayOneShot(Begin);
		}
	}
}
