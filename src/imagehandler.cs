/*
 * Picks one of the objects tagged "1" at random and leaves only that one active, with its sprite
 * made fully transparent. Each frame it casts a ray from the HUD camera through the mouse
 * position. When the mouse button is released over a collider, the collider's object name selects
 * a store page to open. After opening a page, the script destroys its own object, so no further
 * clicks are handled.
 */
using UnityEngine;
using UnityEngine.UI;
using AdmobAdLib;
using System;

public class imagehandler : MonoBehaviour
{
    public Camera HudCamera;
    /// <summary>
    /// Filled in Start from the tag search, so any entries assigned in the Inspector are replaced.
    /// </summary>
    public GameObject[] images;
    public GameObject currentimage;
    /// <summary>
    /// Position in images of the one object left active.
    /// </summary>
    int index;
    RaycastHit hit;
    Ray myRay;

	// Use this for initialization
	void Start ()
    {
        // Only active objects are found, and at least one must exist because images[index] is read
        // right after.
        images = GameObject.FindGameObjectsWithTag("1");
        // The integer overload excludes the upper bound, so three images give 0, 1 or 2.
        index = UnityEngine.Random.Range(0,images.Length);     
      
            currentimage = images[index];
            // An alpha of 0 hides the chosen sprite while its object stays active and can still be
            // hit.
            currentimage.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0f);
            Debug.Log(currentimage.name);
            for (int i = 0; i < images.Length; i++)
            {
                // Deactivates every image except the chosen one, so only that object can be shown
                // or hit by the ray.
                images[i].SetActive(i == index);

            }
    }
	
	// Update is called once per frame
	void Update ()
    {
        myRay = HudCamera.ScreenPointToRay(Input.mousePosition);
        // Physics.Raycast only hits 3D colliders. GetMouseButtonUp is true only on the frame of
        // release, so one click triggers at most one call.
        if (Physics.Raycast(myRay,out hit) && Input.GetMouseButtonUp(0))
        {
            buttonFunctions(hit);
        }
        
    }
    void buttonFunctions(RaycastHit mhit)
    {
        // Names are compared exactly and case-sensitively. A name that matches no branch does
        // nothing, and this object stays alive.
        if(mhit.collider.gameObject.name == "ambulance")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.emergencyrescuesimulator911");

            // Removes the object carrying this script at the end of the frame, which stops Update
            // from handling any further clicks.
            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "lion")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.reallionsimulator3d");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "winter truck")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.winterroadtruck3d");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "oiltanker2")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.oiltrucktransporter2");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "realbus2")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.busdrivingsimulator2");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "hillclimb")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.hillclimb4x4.truckdriver3d");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "jetfighter")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.jetfightersimulator3d");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "train")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.speedtrainsimulator3d");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "crane")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.heavyconstructioncrane3d");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "fire rescue")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.firerescue911");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "snow truck")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.snowplowtruckdriver3d");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "taxi")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.citytaxidriver3d");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "roof top")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.CrazyCityCar.RoofJumping");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "Forklift2")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.extremeforkliftchallenge2");

            Destroy(this.gameObject);
        }
        else if (mhit.collider.gameObject.name == "drag race")
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.garvaren.NoLimit.BurnOut.DragRacing");

            Destroy(this.gameObject);
        }
    }
    
}
