/*
 * Fills the panel with a 6 × 10 grid of ObPref copies at 0.3 scale, at x = -45 to 45 and y = 25 to
 * -25, 10 units apart.
 */
using UnityEngine;

public class ObPanelCtrl : MonoBehaviour 
{
	public Transform ObPref;
	int h;
	int l;
	Transform t;
	void Start() 
	{
		h = 6;l = 10;
		float ww,hh;
		for(int i=0;i<h;i++) 
		{
			for(int j=0;j<l;j++) 
			{
				t = Instantiate(ObPref) as Transform;
				t.parent = transform;
				t.localScale = new Vector3(0.3f,0.3f,0);
				ww = -45 + 10 * j;
				hh = 25 - 10 * i;
				t.localPosition = new Vector3(ww,hh,0);
			}
		}
	}
}
