/*
 * Loads the scene named by the static LevelToGo one second after this component starts, clearing
 * intoGame just before the load.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public static string LevelToGo = string.Empty;
	private int LoaderIndex;
	private int TextIndex;
	public bool increment;
	public static bool intoGame;
	private string TaskRef, TypeText;
	private float TimeGap;

	private float buildTexPageWidth = 1280f;
	private float buildTexPageHeight = 800f;
	// Use this for initialization
	void Start ()
	{
		TimeGap = 0f;
		TextIndex = 0;

		this.Invoke("GoToLevel",1f);
	}
	
	void Update () {
	}
	
	private void GuiTextureSizer(GUITexture guiTexture, float textureWidth, float textureHeight)
	{
		// Scales the inset by screen size over the 1280x800 build page, so a 640-wide texture on a
		// 1920-wide screen gets 960 pixels.
		guiTexture.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}
	
	private void UpdateLoader() {
	}
	
	private void GoToLevel() {
		intoGame = false;
		Application.LoadLevel(LevelToGo);
	}
}
