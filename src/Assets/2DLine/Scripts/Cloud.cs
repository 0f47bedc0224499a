/*
 * Drifts right 5 units a second while IsMove holds, wrapping from x 71 back to -71.
 */
using UnityEngine;
public class Cloud : MonoBehaviour 
{
	public static bool IsMove;
	void OnEnable()
	{
		IsMove = true;
	}
	void Update()
	{
		if(IsMove) 
		{
			Vector3 pos = transform.localPosition;
			pos.x = pos.x >= 71 ? -71 : pos.x + Time.deltaTime * 5;
			transform.localPosition = pos;
		}
	}
}
