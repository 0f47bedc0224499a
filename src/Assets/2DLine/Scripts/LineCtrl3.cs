/*
 * Moves this object, which carries a TrailRenderer, along a path the player draws with the mouse,
 * then replays that path in a repeating loop. DragLine polls the mouse each frame. A press clears
 * the path and starts FirstLine, which samples the cursor into RecordPath and DeltaPath. A release
 * starts LoopLine, which re-applies the offsets from a moving anchor. Other scripts steer it
 * through state, StateNum, DontClickOnOb and LoopOnRelease, and through AutoAdd. Update mirrors
 * the path past x = ±47 and restarts input when the anchor leaves y = ±35.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LineCtrl3 : MonoBehaviour 
{
	/// <summary>
	/// Set in Awake; ObCtrl, PawCtrl, SceneCtrl and both tip scripts reach the line through it.
	/// </summary>
	public static LineCtrl3 Instance;
	/// <summary>
	/// Absolute points of the current stroke; every point added here has z = -2.
	/// </summary>
	public List<Vector3> RecordPath;
	/// <summary>
	/// Offset of each later point from RecordPath[0], so it holds one entry fewer than RecordPath;
	/// LoopLine replays these.
	/// </summary>
	public List<Vector3> DeltaPath;
	Vector3 CurWorld3D;
	TrailRenderer Tr;
	int index;
	/// <summary>
	/// Anchor that LoopLine adds offsets to; it moves by the last offset after each full pass.
	/// </summary>
	Vector3 StartPos;
	Vector3 InitPos;
	Vector3 p,q;

	/// <summary>
	/// FirstLine runs while this is true and LoopLine only while it is false; obstacle hits and
	/// clicks flip it from outside.
	/// </summary>
	public bool state;
	public bool DontClickOnOb;
	public bool LoopOnRelease;
	/// <summary>
	/// Set to 1 on a press, 2 on looping and -1 after a stop or an obstacle hit; PawCtrl only
	/// bridges to a paw while it is 1.
	/// </summary>
	public int StateNum;
	Vector3 fp;
	Vector3 la  = Vector3.zero;
	/// <summary>
	/// Step counter for StartAutoAdd, running 1 to 6; ClearCache puts it back to 1.
	/// </summary>
	int freeDot  = 1;
	Vector3 interval;

	void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Runs on every enable, including the re-enable from ReActiveLine, so flags are reset and
	/// DragLine restarts each time.
	/// </summary>
	void OnEnable()
	{
		Input.multiTouchEnabled = false;
		StateNum = -1;
		state = false;
		index  = 0;
		StartPos = CurWorld3D = Vector3.zero;
		DontClickOnOb = LoopOnRelease = true;
		StartCoroutine("DragLine");
	}

	void Start()
	{
		RecordPath = new List<Vector3>();
		DeltaPath = new List<Vector3>();
		Tr   = GetComponent<TrailRenderer>();
		InitPos = new Vector3(46, 26, -2);
	}

	/// <summary>
	/// A press counts only when DontClickOnOb is set. A release loops only when LoopOnRelease is
	/// set, and the flag is re-armed after every release.
	/// </summary>
	IEnumerator DragLine()
	{
		while(true) 
		{
			if(Input.GetMouseButtonDown(0)  && DontClickOnOb) 
			{
				StateNum=1;
				SceneCtrl.Instance.ResetCheckPoint();
				ClearCache();
				StartCoroutine("FirstLine");
			} else if (Input.GetMouseButtonUp(0)) 
			{
				if(LoopOnRelease) 
				{
					StateNum = 2;

					// If an obstacle hit already cleared state during drawing, the release does
					// not start a loop.
					if (state) 
					{
					LoopDrawLine();
					}
				}
				LoopOnRelease=true;
			}
			yield return null;
		}
	}
		
	/// <summary>
	/// Clearing state ends FirstLine and lets LoopLine run, anchored at the last recorded point so
	/// the replay continues from where the stroke ended; RecordPath must not be empty.
	/// </summary>
	public void LoopDrawLine() 
	{
		state = false;
		StartPos = RecordPath [RecordPath.Count - 1];
		StartCoroutine("LoopLine");
	}

	/// <summary>
	/// Ends the stroke and blocks the coming release from looping, then splits the gap to FirstPaw
	/// into sixths; last point (0,0) and paw (12,6) give interval (2,1).
	/// </summary>
	public void AutoAdd(Vector3 FirstPaw) 
	{
		state  = false;
		LoopOnRelease = false;
		fp = FirstPaw;
		la = RecordPath [RecordPath.Count - 1];
		interval = (fp - la) / 6.0f;
		StartCoroutine ("StartAutoAdd");
	}
	IEnumerator StartAutoAdd() 
	{
		// Adds la + interval × 1 through × 6, ending on the paw, one point per frame, then starts
		// the loop.
		while (freeDot < 7) 
		{
			Vector3 tempAutoDot = la + interval * freeDot;
			// The interval's z is dropped so the added points share the -2 depth of drawn points.
			tempAutoDot = new Vector3(tempAutoDot.x, tempAutoDot.y, -2);
			RecordPath.Add (tempAutoDot);
			DeltaPath.Add (tempAutoDot-RecordPath[0]);
			freeDot++;
			DrawF ();
			yield return null;
		}
		StateNum = 2;
		LoopDrawLine ();
	}

	/// <summary>
	/// The negative trail time lasts only until ResetTrTime restores 0.6 s, 0.001 s later.
	/// </summary>
	public void ClearCache()
	{
		RecordPath.Clear();
		DeltaPath.Clear();
		freeDot = 1;
		index  = 0;
		Tr.time =-1.0f;
		Invoke("ResetTrTime",0.001f);
	}

	public void StopLoopAndDrag()
	{
		StopLoop();
		StopCoroutine ("DragLine");
	}

	/// <summary>
	/// Stops only the replay; StateNum -1 keeps paw hits from calling AutoAdd.
	/// </summary>
	public void StopLoop()
	{
		StateNum = -1;
		StopCoroutine("LoopLine");
	}

	void ResetTrTime()
	{
		Tr.time = 0.6f;
	}

	/// <summary>
	/// After the last offset the anchor moves by that offset, so each pass starts where the
	/// previous one ended. Offsets (1,0),(2,1) from anchor (0,0) visit (1,0), (2,1), then (3,1),
	/// (4,2).
	/// </summary>
	IEnumerator LoopLine()
	{
		while(!state && DeltaPath.Count > 0)
		{
			transform.localPosition = StartPos + DeltaPath[index++];
			index %= DeltaPath.Count;
			if(index==0) 
			{
				StartPos += DeltaPath[DeltaPath.Count-1];
			}
			
			yield return null;
		}
	}

	/// <summary>
	/// Samples one point per frame until a release, an obstacle, a click on an obstacle or paw, or
	/// AutoAdd clears state.
	/// </summary>
	IEnumerator FirstLine()
	{
		state = true;
		while(state)
		{
			Store();
			DrawF ();
			yield return null;
		}
	}

	/// <summary>
	/// Each step is clamped to at most 2.8 units from the previous point. Previous (0,0) with
	/// cursor (6,8) gives m = 10 and stores (1.68, 2.24).
	/// </summary>
	void Store()
	{
		float len = 2.8f;
		CurWorld3D = Camera.main.ScreenToWorldPoint(Input.mousePosition);


		if (RecordPath.Count == 0) 
		{
			RecordPath.Add (new Vector3 (CurWorld3D.x, CurWorld3D.y, -2));
		}else if (RecordPath.Count >= 1) 
		{
			p = new Vector3 (CurWorld3D.x, CurWorld3D.y, -2);
			q = RecordPath[RecordPath.Count - 1];
			float m = (p - q).magnitude;
			
			if (m >= len)   
			{
				float tempX = len * (p.x - q.x) / m + q.x;
				float tempY = len * (p.y - q.y) / m + q.y;
				p = new Vector3 (tempX, tempY, -2);
			}
			RecordPath.Add(p);
			// Both points have z = -2, so every offset from this line has z = 0.
			DeltaPath.Add (p-RecordPath[0]);

		}
	}
	void DrawF()
	{
		transform.localPosition = RecordPath[RecordPath.Count-1];
	}
	
	/// <summary>
	/// Past x = ±47 every offset's x is negated and the anchor is mirrored about x = 47 or -47 (94
	/// - x or -94 - x), so anchor x 50 becomes 44.
	/// </summary>
	void Update () 
	{
		if(transform.localPosition.x > 47||transform.localPosition.x < -47) 
		{
			for(int i=0;i<DeltaPath.Count;i++) 
			{
				DeltaPath[i] = new Vector3(DeltaPath[i].x*-1, DeltaPath[i].y,0);
			}

			if(transform.localPosition.x > 0) 
			{
				StartPos = new Vector3(94-StartPos.x,StartPos.y,StartPos.z);
			}else 
			{
				StartPos = new Vector3(-94-StartPos.x,StartPos.y,StartPos.z);
			}
		}
		
		// With paws still uncollected, disabling stops all coroutines, and ReActiveLine re-enables
		// 0.01 s later so OnEnable restarts DragLine from zero.
		if (StartPos.y > 35 || StartPos.y < -35) 
		{
			if(SceneCtrl.Instance.Live_P != 0) 
			{
				StopAllCoroutines ();
				enabled = false;
				StartCoroutine("ReActiveLine");
				SceneCtrl.Instance.ResetCheckPoint ();
			}
		}

	}

	IEnumerator ReActiveLine()
	{
		yield return new WaitForSeconds(0.01f);
		enabled = true;
	}

	public void ResetPos() 
	{
		transform.localPosition = InitPos;
	}

	/// <summary>
	/// Disabling stops every coroutine, DragLine included.
	/// </summary>
	void OnDisable()
	{
		AllOver();
	}

	public void AllOver()
	{
		StopAllCoroutines();
	}
}
