/*
 * Fades its sprite's alpha from 0 to 1 over 0.5 s each time it is enabled, then sets alpha back to
 * 0 and deactivates itself. SceneCtrl enables it in each closing sequence.
 */
using UnityEngine;

public class ShadowCtrl : MonoBehaviour 
{
	tk2dSprite ShadowPic;

	void Awake()
	{
		ShadowPic = GetComponent<tk2dSprite>();
	}
	
	void OnEnable () 
	{
		iTween.ValueTo(gameObject,
		              iTween.Hash("from",0,
		            "to",1,
		            "time",0.5f,
		            "onupdate","UpdateAnim",
		            "oncomplete","EndAnim",
		            "onupdatetarget",gameObject,
		            "oncompletetarget",gameObject
		            ));
	}
	
	void UpdateAnim(float val) 
	{
		ShadowPic.color = new Color(1,1,1,val);
	}
	
	void EndAnim() 
	{
		ShadowPic.color = new Color(1,1,1,0);
		gameObject.SetActive(false);
	}
	
	void OnDisable() 
	{
		ShadowPic.color = new Color(1,1,1,0);
    }
}
