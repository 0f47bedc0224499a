/*
 * Makes a sprite twinkle. While enabled, alpha moves by deltaTime × a random rate of 0.5–1,
 * turning down once above 1 and up once below 0. Disabling restores full opacity.
 */
using UnityEngine;
using System.Collections;

public class Star : MonoBehaviour 
{
	bool state;
	tk2dSprite tex;
	Color CurCol;
	int syn;
	float RandIntv;
	
	void OnEnable()
	{
		state = true;
		syn = -1;
		CurCol = new Color(1,1,1,1);
		tex = GetComponent<tk2dSprite>();
		RandIntv = Random.Range(0.5f,1f);
		StartCoroutine("AutoTwinkle");
	}
	
	IEnumerator AutoTwinkle()
	{
		while(state) 
		{
			// syn starts at -1, so each star first fades down from full alpha.
			CurCol.a += Time.deltaTime * RandIntv * syn;
			tex.color = CurCol;
			if(CurCol.a < 0)
			{
				syn = 1;
			}else if(CurCol.a > 1) 
			{
				syn = -1;
			}
			yield return null;
		}
	}
	
	void OnDisable()
	{
		state = false;
		StopCoroutine("AutoTwinkle");
		tex.color = new Color(1,1,1,1);
	}
}
