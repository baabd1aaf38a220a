// The start: does the engine's part. It loads the scene, runs the player loop, and clicks the
// buttons that go from the menu to ReadyUp, then to Play, and back to the menu.
using System;
using System.Linq;
using UnityEngine;

var scene = new GameScene();
var machine = scene.machine;

PlayerLoop.Awake();
Show("Awake");
PlayerLoop.Frame(0.5f);
Show("First frame");

machine.TransitionToState(machine.ReadyUpState);
PlayerLoop.Frame(0.5f);
Show("Clicked ReadyUp");

machine.TransitionToState(machine.PlayState);
for (int frame = 1; frame <= 4; frame++)
{
    PlayerLoop.Frame(0.5f);
    Show("Play frame " + frame);
}

machine.TransitionToState(machine.MenuState);
PlayerLoop.Frame(0.5f);
Show("Clicked Menu");

// What a player would see: the canvas shown and the HUD's clock.
void Show(string step)
{
    var shown = scene.canvases.Where(c => c.gameObject.activeSelf).Select(c => c.gameObject.name);
    Console.WriteLine(step + ": canvas " + string.Join(", ", shown.DefaultIfEmpty("none")) + "; clock \"" + scene.ui.timeRemainingText.text + "\"");
}
