/*
 * Level arrows: a press clears three LineCtrl3 flags, and the release sets DontClickOnOb back,
 * stops the loop, plays a sound and passes Next to NextCp.
 */
using UnityEngine;
public class CpAndArrow : MonoBehaviour 
{
	public static CpAndArrow Instance;
	public int Next;
	void Awake()
	{
		Instance = this;
	}
	public void DisArrow()
	{
		int cur = SceneCtrl.Instance.Cur_Cp;
		// At level 5, Min shows, and Add shows only if Cp6 is set to 1.
		SceneCtrl.Instance.Min.gameObject.SetActive(cur > 0);
		//下一关已解锁才显示
		SceneCtrl.Instance.Add.gameObject.SetActive(cur < 39 && PlayerPrefs.GetInt("Cp"+(cur+1).ToString()) == 1);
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
		LineCtrl3.Instance.StopLoop();
		SoundCtrl.Instance.Play_Arrow();
		SceneCtrl.Instance.NextCp(Next);
	}
}
