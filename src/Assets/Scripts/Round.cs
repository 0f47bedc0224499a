using UnityEngine;

//一关的数据：LevelInfo 反复填同一个 _round 再加入列表，所以是结构体
public struct Round
{
    //关卡障碍物数目
    public int O_Num;
    //关卡爪子数目
    public int P_Num;
    public Vector3[] P_Pos;
    public Vector3[] P_Sca;
    public Vector3[] O_Pos;
    public Vector3[] O_Sca;
    //障碍物辅助面板
    public bool IsPanel;
}
