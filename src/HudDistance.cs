using UnityEngine;

// Tracks the game distance on the HUD
public class HudDistance : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private const int kCount = 6;
	/// <summary>
	/// This is the world-space spacing between digit clones, which extend to the left.
	/// </summary>
	private const float kOffset = 0.75f;

	private tk2dTextMesh[] mTextMeshes;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// Create the text meshes
		mTextMeshes = new tk2dTextMesh[kCount];
		
		// Find the first model
		GameObject tModel = transform.FindChild("Odometer").gameObject;
		
		GameObject tClone;
		for (int i = 0; i < kCount; i++)
		{
			tClone = Instantiate(tModel) as GameObject;
			tClone.transform.position = tModel.transform.position;
			tClone.transform.parent = transform;
			// Clone i shows the digit of value 10^i, so index 0 is the rightmost digit.
			tClone.transform.Translate(i * -kOffset, 0, 0, Space.World);

			mTextMeshes[i] = tClone.transform.FindChild("Text").GetComponent<tk2dTextMesh>();
		}
		
		// The template is hidden, so only the six clones show digits.
		tModel.SetActive(false);
	}

	void Start()
	{
		// Listen to Hud pause events
		Hud tHud = null;
		Game.sInstance.RequestHud(ref tHud);
		tHud.HandlePauseStart += Hide; 
		tHud.HandlePauseEnd += Show;

		// Listen to Game Events too
		Game.sInstance.HandleDistanceChanged += OnDistanceChanged;
		Game.sInstance.HandleGameStart += Show;
		Game.sInstance.HandleGameOver += Hide;

		// Turn off text until the game starts
		gameObject.SetActive(false);
	}

	//--------------------------------------------------------------------------------
	//	Implementation
	//--------------------------------------------------------------------------------

	// Turn off text and disable
	void Hide()
	{
		gameObject.SetActive(false);
	}

	//--------------------------------------------------------------------------------

	/// Called when distance changes
	void OnDistanceChanged(int inInt)
	{
		string tString = inInt.ToString();
		// Values are padded to six digits, so 42 becomes "000042"; distances of a million or more
		// only show the last six digits.
		tString = tString.PadLeft(kCount, '0');

		string tResult = "0";
		// A negative value puts a '-' sign into one slot.
		for (int i = 0; i < mTextMeshes.Length; i++) 
		{
			// Reverse the value
			tResult = tString[(tString.Length - 1) - i].ToString();

			// Commit rebuilds the mesh, so it is skipped when the digit is unchanged.
			if (mTextMeshes[i].text != tResult)
			{
				mTextMeshes[i].text = tResult;
				mTextMeshes[i].Commit();
			}
		}
	}

	//--------------------------------------------------------------------------------

	// Display Hud text
	void Show()
	{
		gameObject.SetActive(true);
	}
}
