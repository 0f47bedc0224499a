/*
 * Builds a level from the stored data for one round. Start loads the paw and obstacle prefabs and
 * calls CreatePool on each. MakeLevel then spawns the paws under PawPaw and the obstacles under
 * Obstacle at their stored local positions and scales, and shows the guide or obstacle panel when
 * the data asks for it. Last, it gives the counts and the spawned sprites to SceneCtrl. Start has
 * to run before MakeLevel, because the prefabs are only loaded there.
 */
using UnityEngine;

public class AnalysisLevel : MonoBehaviour
{

    //自身单例
    public static AnalysisLevel Instance;

    //预设
    tk2dSprite ObPref;
    tk2dSprite PawPref;
    public Transform Obstacle;
    public Transform PawPaw;
    public Transform ObPanel;
    public Transform Guide;

    //关卡障碍物数目
    int O_Num;
    //关卡爪子数目
    int P_Num;
    //爪子位置
    public Vector3[] P_Pos;
    //爪子缩放
    public Vector3[] P_Sca;
    //障碍物位置
    public Vector3[] O_Pos;
    //障碍物缩放
    public Vector3[] O_Sca;
    //障碍物辅助面板
    bool IsPanel;
    //关卡障碍物克隆数组
    public tk2dSprite[] OClone;

    void Awake()
    {
        //赋值单例
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        //载入预设
        ObPref = Resources.Load<tk2dSprite>("Ob");
        PawPref = Resources.Load<tk2dSprite>("Paw");
        ObPref.CreatePool<tk2dSprite>();
        PawPref.CreatePool<tk2dSprite>();
    }

    void Update()
    {
        // The W key builds level 0, which also turns the guide on.
        if (Input.GetKeyDown(KeyCode.W))
        {
            MakeLevel(0);
        }
    }

    public void MakeLevel(int num)
    {
        if (num == 0)
        {
            Guide.gameObject.SetActive(true);
        }
        // The index must be within AllData. Each position and scale array must hold at least as
        // many entries as its count, or the loops throw.
        Round R = LevelInfo.Instance.AllData[num];
        O_Num = R.O_Num;
        P_Num = R.P_Num;
        P_Pos = R.P_Pos;
        P_Sca = R.P_Sca;
        O_Pos = R.O_Pos;
        O_Sca = R.O_Sca;
        IsPanel = R.IsPanel;

        for (int i = 0; i < P_Num; i++)
        {
            // Parenting is set before the local position and scale, so the stored values are taken
            // relative to PawPaw.
            tk2dSprite TempPaw = PawPref.Spawn<tk2dSprite>();
            TempPaw.transform.parent = PawPaw;
            TempPaw.transform.localPosition = P_Pos[i];
            TempPaw.transform.localScale = P_Sca[i];
        }

        for (int i = 0; i < O_Num; i++)
        {
            tk2dSprite TempOb = ObPref.Spawn<tk2dSprite>();
            TempOb.transform.parent = Obstacle;
            TempOb.transform.localPosition = O_Pos[i];
            TempOb.transform.localScale = O_Sca[i];
        }

        if (IsPanel)
        {
            ObPanel.gameObject.SetActive(true);
        }

        // Cur_P and Live_P both start at the paw count. For example, a round with 3 paws sets both
        // to 3.
        SceneCtrl.Instance.Cur_Cp = num;
        SceneCtrl.Instance.Cur_P = P_Num;
        SceneCtrl.Instance.Live_P = P_Num;
        // This collects every tk2dSprite under PawPaw, including the parent itself if it has one
        // and any children already there.
        SceneCtrl.Instance.PClone = PawPaw.GetComponentsInChildren<tk2dSprite>();
        OClone = Obstacle.GetComponentsInChildren<tk2dSprite>();
        CpAndArrow.Instance.DisArrow();
    }
}
