/*
 * Holds level state: Cur_P paws in PClone, Live_P of them uncollected, and the level number
 * Cur_Cp. ResetCheckPoint restores the paws. Exam acts once none are left: it saves progress and
 * runs a timed closing sequence. NextCp clears the level and asks AnalysisLevel to build another.
 * A or Escape tears everything down to the entry screen.
 */
using UnityEngine;
using System.Collections;

public class SceneCtrl : MonoBehaviour 
{
	public static SceneCtrl Instance;
	public int Cur_Cp;
	public int Cur_P;
	/// <summary>
	/// Counted down by PawCtrl.Vanish and restored to Cur_P by ResetCheckPoint.
	/// </summary>
	public int Live_P;
	/// <summary>
	/// ResetCheckPoint reads indices 0 to Cur_P - 1, so the array must hold at least Cur_P sprites.
	/// </summary>
	public tk2dSprite[] PClone;
	/// <summary>
	/// True while a tip replays; Exam then runs TipPlayOver instead of saving progress.
	/// </summary>
	public bool IsTip;
	public Transform Shadow,ObPanel,Guide,LockBt,CheckPoint,Buttons;
	public TrailRenderer Line;
	
	public Transform Add,Min;
	public Transform MainGame,EnterGame,Raiders;
	public Collider LockBtCol;

	void Awake() 
	{
		Instance = this;
	}

	/// <summary>
	/// Called at each new stroke, after hits and when a tip starts. It restores each paw's colour,
	/// scale from AnalysisLevel.P_Sca and ActiveState.
	/// </summary>
	public void ResetCheckPoint()
	{
		Live_P = Cur_P;

		for(int i=0;i<Cur_P;i++) 
		{
			//还原所有交互物的数值
			if(iTween.Count(PClone[i].gameObject)>0) 
			{
				// A running fade would otherwise overwrite the restored colour and scale on its
				// next update.
				iTween.Stop(PClone[i].gameObject);
			}
			PClone[i].color = new Color(1,1,1,1);
			PClone[i].transform.localScale = AnalysisLevel.Instance.P_Sca[i];
			PClone[i].GetComponent<PawCtrl>().ActiveState = true;
		}
	}

	/// <summary>
	/// For level 38 or lower it unlocks and records the next level, so Cur_Cp 5 sets Cp6 = 1 and
	/// LastCp = 6, then runs Vic. Above 38 it runs Fin. A tip replay runs TipPlayOver without
	/// saving.
	/// </summary>
	public void Exam() 
	{
		if(Live_P == 0) 
		{
			SoundCtrl.Instance.Play_Vic();
			LockBt.collider.enabled = false;

			if(!IsTip) 
			{
				if(Instance.Cur_Cp <= 38)
				{
					PlayerPrefs.SetInt("Cp"+(Instance.Cur_Cp+1).ToString(),1);
					PlayerPrefs.SetInt("LastCp",Instance.Cur_Cp+1);
					StartCoroutine("Vic");
				}else 
				{
					StartCoroutine("Fin");
				}
			}else 
			{
				StartCoroutine("TipPlayOver");
			}
		}
	}

	/// <summary>
	/// Hides buttons and line, shows Shadow after 0.3 s, and 0.5 s later stops both tip replays,
	/// returns the line, leaves tip mode and opens CheckPoint with cause "tip".
	/// </summary>
	IEnumerator TipPlayOver()
	{
		Buttons.gameObject.SetActive(false);
		Line.gameObject.SetActive(false);
		yield return new WaitForSeconds(0.3f);
		Shadow.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Tip_Json.Instance.state = false;
		Tip_Xml.Instance.state = false;
		LineCtrl3.Instance.ResetPos();
		Instance.IsTip = false;
		LockBt.gameObject.SetActive(true);
		CPPanelCtrl.CauseChange = "tip";
		CheckPoint.gameObject.SetActive(true);
	}

	/// <summary>
	/// Same timing as TipPlayOver, but stops Cloud movement and reports "normal".
	/// </summary>
	IEnumerator Vic()
	{
		Buttons.gameObject.SetActive(false);
		Line.gameObject.SetActive(false);
		yield return new WaitForSeconds(0.3f);
		Shadow.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Cloud.IsMove = false;
		CPPanelCtrl.CauseChange = "normal";
		CheckPoint.gameObject.SetActive(true);
    }

    /// <summary>
    /// Like Vic, but clears the level before reporting "finish".
    /// </summary>
    IEnumerator Fin()
    {
        Buttons.gameObject.SetActive(false);
        Line.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        Shadow.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        Cloud.IsMove = false;
        ClearPart();
        CPPanelCtrl.CauseChange = "finish";
		CheckPoint.gameObject.SetActive(true);
	}

	/// <summary>
	/// With IsDirectJump, next is the level number itself; otherwise it is added to Cur_Cp, so
	/// NextCp(1) from level 4 builds level 5.
	/// </summary>
	public void NextCp(int next,bool IsDirectJump = false) 
	{
		ClearPart ();
		if(IsDirectJump) 
		{
			AnalysisLevel.Instance.MakeLevel(next);
		}else 
		{
			AnalysisLevel.Instance.MakeLevel(Cur_Cp+next);
		}
	}

	/// <summary>
	/// Hands every paw and obstacle sprite to Recycle, drops the trail and returns the line to
	/// InitPos; the guide and obstacle panel are hidden only if showing.
	/// </summary>
	void ClearPart()
	{
		if(Guide.gameObject.activeSelf) 
		{
			Hand.Instance.Clear();
			Guide.gameObject.SetActive(false);
		}
		
		for(int i=0;i<PClone.Length;i++) 
		{
			PClone[i].color = new Color(1,1,1,1);
			PClone[i].Recycle();
		}
		for(int j=0;j<AnalysisLevel.Instance.OClone.Length;j++) 
		{
			AnalysisLevel.Instance.OClone[j].Recycle();
		}
		
		// Empty arrays make later ClearPart loops run zero times until a new level fills them.
		PClone=new tk2dSprite[0];
		AnalysisLevel.Instance.OClone=new tk2dSprite[0];
		Line.time=-1.0f;
		LineCtrl3.Instance.ResetPos();
		if(ObPanel.gameObject.activeSelf) 
		{
			ObPanel.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Stops all tweens and every controller's coroutines, clears the level, stops background
	/// music, resets the panels, turns MainGame off and shows EnterGame.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.Escape)) 
		{
			iTween.Stop();
			if(Line.gameObject.activeSelf) 
			{
				LineCtrl3.Instance.AllOver();
			}
			Tip_Json.Instance.AllOver();
			Tip_Xml.Instance.state = false;
			if(CheckPoint.gameObject.activeSelf) 
			{
				CPPanelCtrl.Instance.AllOver();
			}
			AllOver();
			ClearPart();
			if(SoundCtrl.Instance.AS_Bg) 
			{
				SoundCtrl.Instance.AS_Bg.Stop();
			}
			
			Line.gameObject.SetActive(false);
			Add.gameObject.SetActive(false);
			Min.gameObject.SetActive(false);
			Buttons.gameObject.SetActive(true);
			LockBtCol.enabled = true;
			LockBt.gameObject.SetActive(true);
			if(CheckPoint.gameObject.activeSelf) 
			{
				CheckPoint.gameObject.SetActive(false);
			}
			if(Shadow.gameObject.activeSelf) 
			{
				Shadow.gameObject.SetActive(false);
			}
			MainGame.gameObject.SetActive(false);
			EnterGame.gameObject.SetActive(true);
		}
	}
	
	void OnDisable()
	{
		AllOver();
	}
	
	void AllOver()
	{
		StopAllCoroutines();
	}
}
