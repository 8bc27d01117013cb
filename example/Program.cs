// Plays the engine's part for the promo panel: one picture tagged "1" a name on the command line,
// one frame, a release of mouse button 0 over the pictures, one more frame.
using System;
using UnityEngine;

foreach (string name in args)
{
    GameObject picture = new GameObject(name) { tag = "1" };
    picture.AddComponent<SpriteRenderer>();
    picture.AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
}
Camera camera = new GameObject("HUD camera").AddComponent<Camera>();
GameObject panel = new GameObject("panel");
panel.AddComponent<imagehandler>().HudCamera = camera;

Host.Frame();
Input.mousePosition = new Vector3(0, 0, 0);
Host.ReleaseMouseButton(0);
Host.Frame();
Console.WriteLine(Host.objects.Contains(panel) ? "panel is still there" : "panel is gone");
