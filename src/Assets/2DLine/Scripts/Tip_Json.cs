/*
 * Replays a stored hint path on the shared line. PutIt starts Raider, which loads the text data
 * once: an asset bundle over WWW on Android, a StreamingAssets file elsewhere. Raider parses line
 * tar as JSON into a start point and offsets, then stops and clears LineCtrl3, resets the paws and
 * enters tip mode. DrawTipLine then walks the offsets like LineCtrl3.LoopLine until state is
 * cleared.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using LitJson;

public class Tip_Json : MonoBehaviour 
{
	public static Tip_Json Instance;
	List<Vector3> DeltaPathUsing;
	Vector3 StartPosUsing;
	
	FileStream fs;
	public string filename;
	public TrailRenderer Line;
	public Transform Buttons,LockBt;
	string[] AllBar;
	string AllData;
	
	public bool state;
	int index;
	
	void Awake() 
	{
		Instance = this;
		DeltaPathUsing = new List<Vector3>();
		StartPosUsing = Vector3.zero;
		AllData = string.Empty;
		if (Application.platform == RuntimePlatform.Android) 
		{
			// On Android this is only a folder prefix; FindData appends the bundle name.
			filename  = "jar:file://" + Application.dataPath + "!/assets/";
		} else 
		{
			filename = Application.streamingAssetsPath + "/Tip1.txt";
		}
	}
	IEnumerator FindData()
	{
		if (Application.platform == RuntimePlatform.Android) 
		{
			WWW www = new WWW (filename + "Tip1.assetbundle");
			yield return www;
			AllData = www.assetBundle.mainAsset.ToString ();
		} else 
		{
			AllData = File.ReadAllText (filename);
			yield return null;
		}
		// Each text line holds one JSON record, picked by index in TargetBar.
		AllBar = AllData.Split('\n');
	}

	string TargetBar(int t) 
	{
		return AllBar [t];
	}

	public void PutIt(int tar) 
	{
		StartCoroutine("Raider",tar);
	}


	char[] bound = new char[2]{'(',')'};
	IEnumerator Raider(int tar) 
	{
		if(AllData.Length == 0) 
		{
			// Data loads on the first call only; later calls reuse AllBar.
			yield return StartCoroutine("FindData");
		}
		string bar = TargetBar(tar);
		JsonData jd = JsonMapper.ToObject(bar);
		StartPosUsing = StrToVec3(jd["StartPos"].ToString());
		DeltaPathUsing.Clear ();
		for(int i=0;i<jd["DeltaPath"].Count;i++) 
		{
			// Offsets come from keys Pos0, Pos1 and so on, up to the DeltaPath count, so the keys
			// must be numbered from 0 without gaps.
			DeltaPathUsing.Add(StrToVec3(jd["DeltaPath"]["Pos"+i].ToString()));
		}
		// Line input stops before the tip moves the line, so DragLine cannot start a stroke over
		// the replay.
		LineCtrl3.Instance.StopLoopAndDrag ();
		LineCtrl3.Instance.ClearCache ();
		SceneCtrl.Instance.ResetCheckPoint ();
		Line.transform.localPosition = StartPosUsing;
		Buttons.gameObject.SetActive (false);
		SceneCtrl.Instance.IsTip = true;
		LockBt.gameObject.SetActive(false);
		StartCoroutine ("DrawTipLine");
	}

	/// <summary>
	/// The anchor advances by the last offset after each pass, so the path repeats end to end; at
	/// least one offset is required.
	/// </summary>
	IEnumerator DrawTipLine()
	{
		state = true;
		index = 0;
		while(state)
		{
			Line.transform.localPosition = StartPosUsing + DeltaPathUsing[index++];
			if(index == DeltaPathUsing.Count) 
			{
				index = 0;
				StartPosUsing += DeltaPathUsing[DeltaPathUsing.Count-1];
			}
			yield return null;
		}
	}
		
	/// <summary>
	/// Parses text like "(1.5, -2, 0)": strips the parentheses, splits on commas and reads three
	/// invariant-culture floats, which allow the spaces after the commas.
	/// </summary>
	Vector3 StrToVec3(string data) 
	{
		data = data.Trim(bound);
		
		string[] catr = data.Split(',');
		
		float xx = float.Parse(catr[0], CultureInfo.InvariantCulture);
		float yy = float.Parse(catr[1], CultureInfo.InvariantCulture);
		float zz = float.Parse(catr[2], CultureInfo.InvariantCulture);
		return new Vector3 (xx, yy, zz);
	}


	void OnDisable()
	{
		AllOver();
	}
	
	public void AllOver()
	{
		StopAllCoroutines();
	}
}
