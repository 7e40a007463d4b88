using UnityEngine;
using System.Collections;

// Displays short maeesages on the HUD
public class HudMessage : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	public float mDisplayTime = 1.0f;

	private float mT;
	private tk2dTextMesh mTextMesh;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// Listen to Hud Events
		Hud tHud = transform.Find("/Hud").GetComponent<Hud>();
		tHud.HandleShowMessage += OnShowMessage;

		// Cache Text Mesh
		mTextMesh = transform.FindChild("Text").GetComponent<tk2dTextMesh>();

		//turn off text mesh
		mTextMesh.text = string.Empty;	
		mTextMesh.Commit();
		mTextMesh.gameObject.SetActive(false);
	}

	void Start()
	{
		// Listen to Points Added
		Game.sInstance.HandlePointsAdded += OnPoints;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when points are added
	void OnPoints(int inInt)
	{
		if (inInt > 0)
		{
			// Zero-point events are ignored, and negative values already carry their '-' sign.
			OnShowMessage("+" + inInt.ToString());
		}
		else if (inInt < 0)
		{
			OnShowMessage(inInt.ToString());
		}
	}

	//--------------------------------------------------------------------------------
	
	// Called when a message should be displayed
	void OnShowMessage(string inString)
	{
		mTextMesh.text = inString;
		mTextMesh.Commit();
		mTextMesh.gameObject.SetActive(true);

		// mT being zero means no timer is running; a new message only replaces the text, it does
		// not extend the timer.
		if (mT == 0)
			StartCoroutine(UpdateDisplay());
	}

	//--------------------------------------------------------------------------------
	//	Implementation
	//--------------------------------------------------------------------------------

	IEnumerator UpdateDisplay() 
	{
		while (mT < mDisplayTime)
		{ 
			mT += Time.deltaTime;
			yield return null;
		}

		// Resetting mT lets the next message start a new timer.
		mT = 0;

		mTextMesh.gameObject.SetActive(false);
	}

}
