/*
 * Clears and stops four particle systems when disabled, so no leftover particles show when the
 * object is enabled again.
 */
using UnityEngine;

public class ParSysCtrl : MonoBehaviour
{
    public ParticleSystem d1;
    public ParticleSystem p1;
    public ParticleSystem p2;
    public ParticleSystem star;

    void OnDisable()
    {
        d1.Clear();
        d1.Stop();
        p1.Clear();
        p1.Stop();
        p2.Clear();
        p2.Stop();
        star.Clear();
        star.Stop();
    }
}
