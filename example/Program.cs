// Plays Unity's part for one short run: the title, the start button, level 0 drawn and won, the level panel, then back to the title.
using System;
using UnityEngine;

GameScene scene = GameScene.Load();

void Show(string step)
{
    SceneCtrl game = SceneCtrl.Instance;
    Console.WriteLine($"{step}: EnterGame {scene["EnterGame"].activeSelf}, MainGame {scene["MainGame"].activeSelf}, CheckPoint {scene["CheckPoint"].activeSelf}, " +
        $"Cur_Cp {game.Cur_Cp}, Live_P {game.Live_P}, Cp1 {PlayerPrefs.GetInt("Cp1")}, LastCp {PlayerPrefs.GetInt("LastCp")}, " +
        "paws" + string.Concat(Array.ConvertAll(game.PClone ?? new tk2dSprite[0], p => " " + p.transform.position)));
}

Engine.Run(3);
Show("title");

Vector3 start = scene["StartBtn"].transform.position;
GameScene.Mouse(start.x, start.y, true);
GameScene.Mouse(start.x, start.y, false);
Engine.Run(0.5f);
Show("start button clicked");

// Level 0's paws stand at (10, 0) and (30, 0): press left of the first (a press on a paw starts no line), drag over it towards the other.
for (float x = 4; x <= 30; x += 1)
{
    GameScene.Mouse(x, 0, true);
}
GameScene.Mouse(30, 0, false);
Engine.Run(0.3f);
Show("line drawn");

Engine.Run(1.2f);
Show("level panel");

Engine.Run(1);
Show("panel gone");

Input.PressKey(KeyCode.Escape);
Engine.Frame();
Show("escape");
