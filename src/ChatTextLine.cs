using UnityEngine;
using UnityEngine.UI;


public class ChatTextLine : MonoBehaviour 
{
	private RectTransform _transform;
	public bool startDying = false;
	private float lastHeight;
	private float alpha;
	private float timeToDie;
	public float timeToDieTimeAmount;
	private Text _text;
	
	// Use this for initialization
	void Start () 
	{
		_transform = GetComponent<RectTransform>();
		_text = GetComponent<Text>();
		alpha = 1.0f;
		timeToDie = Time.time + 15f;
	}
	
	public void MoveUpLine()
	{
		lastHeight = _transform.anchoredPosition.y;
		_transform.anchoredPosition = new Vector3(35f, _transform.anchoredPosition.y + 60, 0f);
		
		if (_transform.anchoredPosition.y > 450f)
		{
			StartDie();
		}
	}
	
	public void StartDie()
	{
		alpha = 1.0f;
		startDying = true;
	}
	
	void Update()
	{
		if (startDying)
		{
			// Lerping from the current alpha toward zero gives an easing fade; below 0.1 the
			// object is destroyed.
			alpha = Mathf.Lerp(alpha, 0f, 3.0f * Time.deltaTime);
			_text.color = new Color(_text.color.r, _text.color.g, _text.color.b, alpha);
			if (alpha < 0.1)
			{
				Destroy(gameObject);
			}
		}
		
		if (Time.time > timeToDie)
		{
			// The check keeps StartDie from resetting alpha to 1 every frame.
			if (!startDying)
			{
				StartDie();
			}
		}
	}
}
