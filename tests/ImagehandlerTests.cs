/*
 * Tests drive the panel behaviour through Host. Each test builds pictures tagged "1" with
 * 100-by-100 box colliders centred at the origin, then adds the panel with a camera and runs one
 * frame so Start runs. It then simulates button-0 releases at chosen x positions. Captured console
 * output lets assertions compare the exact logged lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the engine stand-in's state is static.
public class ImagehandlerTests
{
    readonly StringWriter console = new StringWriter();

    public ImagehandlerTests()
    {
        // Host.objects is static, so without clearing it, objects from an earlier test would still
        // be found by tag and hit by raycasts.
        Host.objects.Clear();
        Console.SetOut(console);
    }

    static GameObject Picture(string name)
    {
        GameObject picture = new GameObject(name) { tag = "1" };
        picture.AddComponent<SpriteRenderer>();
        // With centre zero and size 100, a ray hits when |x| <= 50, so x = 0 hits and x = 500
        // misses.
        picture.AddComponent<BoxCollider>().size = new Vector3(100, 100, 1);
        return picture;
    }

    static imagehandler Panel()
    {
        imagehandler panel = new GameObject("panel").AddComponent<imagehandler>();
        panel.HudCamera = new GameObject("camera").AddComponent<Camera>();
        // This first frame runs Start while Input.released is still -1, so no release is seen yet.
        Host.Frame();
        return panel;
    }

    static void Release(float x)
    {
        Input.mousePosition = new Vector3(x, 0, 0);
        Host.ReleaseMouseButton(0);
        // Frame resets released to -1 afterwards, so each call is a release in exactly one frame.
        Host.Frame();
    }

    [Fact]
    public void StartKeepsOnlyOneTaggedPictureActiveAndLogsIt()
    {
        GameObject[] pictures = { Picture("lion"), Picture("taxi"), Picture("crane") };
        GameObject other = new GameObject("other");

        imagehandler panel = Panel();

        Assert.Contains(panel.currentimage, pictures);
        Assert.Equal(new[] { panel.currentimage }, GameObject.FindGameObjectsWithTag("1"));
        Assert.Contains(other, Host.objects);
        Assert.Equal(new Color(1, 1, 1, 0), panel.currentimage.GetComponent<SpriteRenderer>().color);
        Assert.Equal(panel.currentimage.name + Environment.NewLine, console.ToString());
    }

    [Fact]
    public void ReleaseOverThePictureOpensItsStorePageOnce()
    {
        Picture("lion");
        imagehandler panel = Panel();

        Release(0);
        // The first release destroyed the panel's object, so Frame skips it here and OpenURL is
        // logged once.
        Release(0);

        Assert.DoesNotContain(panel.gameObject, Host.objects);
        Assert.Equal("lion" + Environment.NewLine + "OpenURL https://play.google.com/store/apps/details?id=com.garvaren.reallionsimulator3d" + Environment.NewLine, console.ToString());
    }

    [Fact]
    public void UnknownNameMissOrNoReleaseDoesNothing()
    {
        Picture("boat");
        imagehandler unknown = Panel();
        Release(0);
        Assert.Contains(unknown.gameObject, Host.objects);

        Host.objects.Clear();
        Picture("taxi");
        imagehandler panel = Panel();
        Release(500);
        // The pointer is over the picture but no button is released, so nothing may open.
        Input.mousePosition = new Vector3(0, 0, 0);
        Host.Frame();
        Assert.Contains(panel.gameObject, Host.objects);
        Assert.DoesNotContain("OpenURL", console.ToString());

        Release(0);
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.garvaren.citytaxidriver3d", console.ToString());
    }
}
