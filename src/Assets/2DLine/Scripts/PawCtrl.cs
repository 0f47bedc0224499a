/*
 * Handles a paw target. The first "Line" contact while active plays a sound, fades the sprite out
 * over 0.2 s, lowers SceneCtrl.Live_P and calls Exam. During drawing it also makes the line bridge
 * to the paw. Clicks block input as ObCtrl does.
 */
using UnityEngine;

public class PawCtrl : MonoBehaviour 
{
	public bool ActiveState;
	tk2dSprite SelfPic;
	
	void OnEnable()
	{
		ActiveState = true;
	}
	
	void Start()
	{
		SelfPic = GetComponent<tk2dSprite>();
	}
	
	void OnTriggerEnter2D(Collider2D col) 
	{
		if(ActiveState && col.name == "Line") 
		{
			SoundCtrl.Instance.Play_Crack();
			Vanish();
		}
	}
	
	void PawFade(float val) 
	{
		// val falls from 1 to 0, so alpha drops while scale grows by val/12 on every update.
		SelfPic.color = new Color(1f,1f,1f,val);
		SelfPic.transform.localScale = new Vector3(SelfPic.transform.localScale.x + val/12.0f, SelfPic.transform.localScale.y + val/12.0f,0);

	}

	void Vanish() 
	{
		// Stays inactive until ResetCheckPoint restores it, so a paw counts once per attempt.
		ActiveState = false;
		iTween.ValueTo(gameObject,
		               iTween.Hash("from",1,
		            "to",0,
		            "time",0.2f,
		            "onupdate","PawFade",
		            "onupdatetarget",gameObject
		            ));

		SceneCtrl.Instance.Live_P--;

		if(LineCtrl3.Instance.StateNum==1) 
		{
			LineCtrl3.Instance.AutoAdd(transform.localPosition);
		}
		//脚印消失，判断是否胜利
		SceneCtrl.Instance.Exam();
	}

	void OnMouseDown()
	{
		LineCtrl3.Instance.DontClickOnOb = false;
		LineCtrl3.Instance.state = false;
		LineCtrl3.Instance.LoopOnRelease = false;
	}
	
	void OnMouseUp()
	{
		LineCtrl3.Instance.DontClickOnOb = true;
	}

	void ResetIt()
	{
		LineCtrl3.Instance.DontClickOnOb = true;
	}	
}
