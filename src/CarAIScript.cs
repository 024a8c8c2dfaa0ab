/*
 * Flags the car as going the wrong way when its yaw is more than 170 degrees from the yaw of the
 * "Direction"-tagged object. While the flag is set, it draws the WrongWay texture loaded from
 * Resources.
 */
using UnityEngine;

public class CarAIScript : MonoBehaviour {
    GameObject directionObject;
    public float myAngle;
    public float directionAngle;
    public bool isWrongWay;




    public Texture2D wrongWayTexture;

	public Rect wrongWayR;
	 public float native_width = 1280;
	 public float native_height = 800;
    // Use this for initialization
    void Start () {
        isWrongWay = false;
        directionObject= GameObject.FindGameObjectWithTag("Direction");
        wrongWayTexture = (Texture2D)Resources.Load("WrongWay", typeof(Texture2D));

		wrongWayR.width=100;
		wrongWayR.height=100;
		wrongWayR.x=590;
		wrongWayR.y=200;
    }
	
	// Update is called once per frame
	void Update () {

        myAngle = transform.eulerAngles.y;
        directionAngle = directionObject.transform.eulerAngles.y;

		// Shortest angle between the headings, so 5 and 355 count as 10 degrees apart across the
		// 0/360 wrap.
		if (Mathf.Abs (Mathf.DeltaAngle (myAngle, directionAngle)) > 170) {
				isWrongWay = true;
		} else {

				isWrongWay = false;

		}
    }




    void OnGUI()
    {
        var ratioWidth = Screen.width / native_width;
        var ratioHeight = Screen.height / native_height;

        // Scaling the GUI matrix keeps the 100x100 box at 590,200 fixed in the 1280x800 layout. On
        // a 2560x1600 screen it draws at 200x200 at position 1180,400.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(ratioWidth, ratioHeight, 1));
		if (isWrongWay) {

				GUI.DrawTexture (wrongWayR, wrongWayTexture);
		}
	}
}
