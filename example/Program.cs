// The engine's part for one scene, the cave hub: the player walks right to the computer that the
// countdown activated and presses E, which fades out and loads that computer's level.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Every Engine.Step advances 0.1 s of frame time, so the 200-frame loop below covers 20 s.
const float DeltaTime = 0.1f;
const int HubScene = 1;

// Setting the hub's build index before any object exists gives the loop its baseline: a later
// change of index can only come from a script loading another scene.
SceneManager.LoadScene(HubScene);

var ground = new GameObject("Ground") { tag = "Ground" };
ground.transform.position = new Vector3(0f, -1f, 0f);
// The player's default 1 by 1 box at y 0 reaches down to -0.5 and this box's top is at -0.4, so
// the two overlap from the first frame, and as the player is a trigger the engine reports that
// contact.
ground.AddComponent<BoxCollider2D>().size = new Vector2(40f, 1.2f);

var player = new GameObject("Player") { tag = "Player" };
player.AddComponent<BoxCollider2D>().isTrigger = true;
player.AddComponent<Rigidbody2D>();
var control = player.AddComponent<PlayerControl>();
control.AnimatorPlayer = player.AddComponent<Animator>();
control.GroundChecker = player.AddComponent<Jump>();

var fade = new GameObject("Fade").AddComponent<Animator>();
var countdown = new GameObject("Countdown");
var timer = countdown.AddComponent<TimerGlobal>();
timer.text = new GameObject("TimerText").AddComponent<Text>();
timer.FlecheSpeedUp = new GameObject("FlecheSpeedUp");
var computers = new OrdiCave[3];
for (int i = 0; i < computers.Length; i++)
{
    var computer = new GameObject("OrdiCave" + (i + 1));
    computer.transform.position = new Vector3(6f + 8f * i, 0f, 0f);
    computer.AddComponent<BoxCollider2D>().isTrigger = true;
    computer.AddComponent<Animator>();
    computers[i] = computer.AddComponent<OrdiCave>();
    computers[i].Alerte = new GameObject("Alerte" + (i + 1));
    computers[i].InteractionOBJ = new GameObject("Interaction" + (i + 1));
    computers[i].FadeAnim = fade;
    computers[i].AnimName = "FadeOut";
}
timer.Ordi1 = computers[0];
timer.Ordi2 = computers[1];
timer.Ordi3 = computers[2];

string text = null, active = null, position = null, played = null;
void Print(int frame)
{
    // Changed returns null for an unchanged value; otherwise it stores the new value in last and
    // returns it, since an assignment yields the assigned value.
    string Changed(ref string last, string now) => now == last ? null : last = now;
    // Array.FindIndex gives -1 when no computer is active, so that line then reads 0.
    foreach (var line in new[]
    {
        Changed(ref text, timer.text.text),
        Changed(ref active, "active computer: " + (Array.FindIndex(computers, c => c.IsActivated) + 1)),
        Changed(ref position, $"player at x = {player.transform.position.x:0.0}"),
        Changed(ref played, fade.playedState == null ? null : "fade plays " + fade.playedState),
    })
        if (line != null) Console.WriteLine($"frame {frame,3}: {line}");
}

Input.PressKey(KeyCode.D);
for (int frame = 1; frame <= 200; frame++)
{
    Engine.Step(DeltaTime);
    Print(frame);
    if (SceneManager.GetActiveScene().buildIndex != HubScene)
    {
        Console.WriteLine($"frame {frame,3}: scene {SceneManager.GetActiveScene().buildIndex} loads");
        return 0;
    }
    // Only the first computer's interaction object is watched. Once it shows, D goes up and E
    // down; on the next frame the else branch releases E, so E is held for exactly one
    // Engine.Step.
    if (Input.GetKey(KeyCode.D) && computers[0].InteractionOBJ.activeSelf)
    {
        Console.WriteLine($"frame {frame,3}: near the computer, releases D and presses E");
        Input.ReleaseKey(KeyCode.D);
        Input.PressKey(KeyCode.E);
    }
    else Input.ReleaseKey(KeyCode.E);
}
Console.WriteLine("no scene loaded within 200 frames");
return 1;
