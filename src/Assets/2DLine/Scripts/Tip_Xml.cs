/*
 * Records and replays a hint path in StreamingAssets/haha.xml. GetIt appends an L1 element under
 * the AllPos root, holding LineCtrl3's first point and every offset in G9 format, and saves the
 * file. PutIt reloads the file, reads the first L1 it finds and takes over the line in tip mode.
 * It then starts DrawTipLine, which repeats the offsets like LineCtrl3.LoopLine until state is
 * cleared.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

public class Tip_Xml : MonoBehaviour 
{
	public static Tip_Xml Instance;
	public XmlDocument doc;
	List<Vector3> DeltaPathUsing;
	Vector3 StartPosUsing;
	public TrailRenderer Line;
	public Transform Buttons,LockBt;
	
	public bool state;
	int index;
	
	void Awake() 
	{
		Instance = this;
		doc = new XmlDocument();
		// With no resolver, Load does not fetch external resources such as DTDs.
		doc.XmlResolver = null;
		DeltaPathUsing = new List<Vector3>();
		StartPosUsing = Vector3.zero;
	}

	public void GetIt()
	{
		// These are LineCtrl3's own lists; Rp[0] requires at least one recorded point.
		List<Vector3> Rp = LineCtrl3.Instance.RecordPath;
		List<Vector3> Dp = LineCtrl3.Instance.DeltaPath;

		doc.Load (Application.streamingAssetsPath + "/haha.xml");
		XmlNode xn = doc.SelectSingleNode ("AllPos");


		XmlElement xe1 = doc.CreateElement ("L1");

		XmlElement xe1_1 = doc.CreateElement ("StartPos");
		// G9 keeps enough digits for each float component to read back unchanged.
		xe1_1.InnerText = Rp [0].ToString ("G9");
		xe1.AppendChild (xe1_1);

		XmlElement xe1_2 = doc.CreateElement ("DeltaPath");
		for(int i=0;i<Dp.Count;i++) 
		{
			XmlElement subD = doc.CreateElement ("Pos");
			subD.InnerText = Dp[i].ToString("G9");
			xe1_2.AppendChild(subD);
		}

		xe1.AppendChild (xe1_2);

		xn.AppendChild (xe1);

		doc.Save (Application.streamingAssetsPath + "/haha.xml");
	}

	public void PutIt() 
	{
		doc.Load (Application.streamingAssetsPath + "/haha.xml");
		// "//L1" returns the first match in the document, so only the earliest saved record is
		// replayed.
		XmlNode xn = doc.SelectSingleNode ("//L1");
		StartPosUsing = Vector3.zero;
		XmlNode startpos = xn.SelectSingleNode ("StartPos");
		StartPosUsing = TextToVec3 (startpos.InnerText);

		DeltaPathUsing.Clear ();
		XmlNode dx = xn.SelectSingleNode ("DeltaPath");
		XmlNodeList dxn = dx.SelectNodes ("Pos");
		foreach(XmlNode sub in dxn) 
		{
			DeltaPathUsing.Add(TextToVec3(sub.InnerText));
		}

		// Unlike Tip_Json, the paws are not reset, and LockBt only loses its collider instead of
		// being hidden.
		LineCtrl3.Instance.StopLoopAndDrag ();
		LineCtrl3.Instance.ClearCache ();
		Line.transform.localPosition = StartPosUsing;
		Buttons.gameObject.SetActive (false);
		SceneCtrl.Instance.IsTip = true;
		LockBt.collider.enabled = false;
		StartCoroutine ("DrawTipLine");
	}

	/// <summary>
	/// Works as Tip_Json.DrawTipLine does: the anchor moves by the last offset after each pass, and
	/// at least one offset is required.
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

	char[] bound = new char[2]{'(',')'};
	/// <summary>
	/// Reads the "(x, y, z)" text that GetIt writes: strips the parentheses, splits on commas and
	/// parses each part with the invariant culture, which allows the spaces after the commas.
	/// </summary>
	public Vector3 TextToVec3(string par) 
	{
		string pa = par.Trim(bound);
		
		string[] catr = pa.Split(',');
		
		catr[1].TrimStart(' ');
		catr[2].TrimStart(' ');

		float xx = float.Parse(catr[0], CultureInfo.InvariantCulture);
		float yy = float.Parse(catr[1], CultureInfo.InvariantCulture);
		float zz = float.Parse(catr[2], CultureInfo.InvariantCulture);
		return new Vector3 (xx, yy, zz);
	}
}
