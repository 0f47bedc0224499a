/*
 * Each time this panel is shown, it waits one second and then moves SceneCtrl on a level, or gives
 * the same level again after a tip. It then restores the play controls and hides itself. With
 * "finish", it stays shown.
 */
using UnityEngine;
using System.Collections;
public class CPPanelCtrl : MonoBehaviour 
{
	public static CPPanelCtrl Instance;
	public static string CauseChange;
	void Awake()
	{
		Instance = this;
	}
	void OnEnable()
	{
		//通关完毕则停在面板上，等玩家返回
		if(CauseChange != "finish") 
		{
			StartCoroutine("ChangeCp");
		}
	}
	IEnumerator ChangeCp()
	{
		yield return new WaitForSeconds(1f);
		//提示播完把同一关还给玩家
		SceneCtrl.Instance.NextCp(CauseChange == "tip" ? 0 : 1);
		SceneCtrl.Instance.Buttons.gameObject.SetActive(true);
		SceneCtrl.Instance.Line.gameObject.SetActive(true);
		SceneCtrl.Instance.LockBtCol.enabled = true;
		Cloud.IsMove = true;
		gameObject.SetActive(false);
	}
	public void AllOver()
	{
		StopAllCoroutines();
	}
}
