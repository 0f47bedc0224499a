/*
 * A release over the start button swaps the title for the game, plays both sounds and builds the
 * saved level.
 */
using UnityEngine;
public class StartBtnCtrl : MonoBehaviour 
{
	//松开时才进入，按下时出现的线会在同一帧开始画
	void OnMouseUp()
	{
		SceneCtrl.Instance.EnterGame.gameObject.SetActive(false);
		SceneCtrl.Instance.MainGame.gameObject.SetActive(true);
		SceneCtrl.Instance.Line.gameObject.SetActive(true);
		SoundCtrl.Instance.Play_Begin();
		SoundCtrl.Instance.Play_Bg();
		AnalysisLevel.Instance.MakeLevel(PlayerPrefs.GetInt("LastCp"));
	}
}
