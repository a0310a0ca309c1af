using UnityEngine;

public class GUIAspectRatioScale : MonoBehaviour {
	
	public Vector2 scaleOnRatio1 = new Vector2(0.1f, 0.1f);
	
	private Transform myTrans;
	
	private float widthHeightRatio;
	
	// Use this for initialization
	void Start () {
		myTrans = transform;
		
		SetScale();
	}
	
	// Update is called once per frame
	void Update () {
		SetScale();
	}
	
	void SetScale()
	{
		// The ratio is recomputed every frame, so it follows window resizes.
		widthHeightRatio = (float)Screen.width/(float)Screen.height;
		
		// Only y follows the aspect ratio. At 1920x1080 the ratio is 1.78, so the default y
		// becomes 0.178.
		myTrans.localScale = new Vector3(scaleOnRatio1.x, widthHeightRatio * scaleOnRatio1.y, 1.0f);	
	}
}
