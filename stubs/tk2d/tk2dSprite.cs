// Stand-in for 2D Toolkit's tk2dSprite, a sprite renderer: nothing is drawn here, the sprite keeps its colour as plain state.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);
}
