/*
 * Ends the line's current phase when the object named "Line" enters this obstacle, then resets the
 * paws unless all were collected. Pressing on the obstacle blocks new strokes and the looping
 * release.
 */
using UnityEngine;

public class ObCtrl : MonoBehaviour 
{
	void OnTriggerEnter2D(Collider2D col) 
	{
		if(col.name == "Line") 
		{
			int sta = LineCtrl3.Instance.StateNum;
			// Looping stops because state becomes true; drawing stops because state becomes false.
			// Either way StateNum becomes -1, so later hits match neither branch.
			if(sta==2) 
			{
				LineCtrl3.Instance.StateNum = -1;
				LineCtrl3.Instance.state = true;
			}else if(sta==1) 
			{
				//画画状态
				LineCtrl3.Instance.StateNum = -1;
				LineCtrl3.Instance.state = false;
			}

			if(SceneCtrl.Instance.Live_P != 0) 
			{
				SceneCtrl.Instance.ResetCheckPoint();
			}
		}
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
