/*
 * Runs a three-page title sequence drawn in OnGUI, with a footer shown under every page. The
 * `accept` flag and the `intro` string pick the page: licence acceptance first, then a screenshot
 * page, then a page whose button tries to load the "FINAL_main" level. Awake sets the licence path
 * that each page's View Licence button opens. Update keeps a download percentage that nextLevel
 * shows in its status text. A separate coroutine fades the camera to black and then hands over to
 * the presentation screen object.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Diagnostics;


	public class TitleScreen : MonoBehaviour
	{
		/// <summary>
		/// Set in Awake to a document inside the streaming assets folder; read by ViewLicence.
		/// </summary>
		string filepath = string.Empty;
		public GameObject presentationScreen;
		public Texture2D blackScreen;
		public Texture2D footerBackground;
		public Texture2D buttonBackground;
		public Texture2D footerButtonHover;
		public Texture2D logo;
		public Texture2D logoVelnoLio18;
		public Texture2D screenshot;
		public Texture2D surge;
		public GUISkin eaSkin;
		//private variables	
		bool LoadNext = false;
		/// <summary>
		/// Stays false until ACCEPT is pressed, and while false only the licence page is drawn;
		/// nothing in this class sets it back.
		/// </summary>
		bool accept = false;
		string introText = "Sea Level Rise Management Scenarios\n\nThe scenarios show sea level rise increases of 1m, 2.5m and 5m above the present day level.\n\nIn a tidal environment, such as a coastline, the water levels ebb and flow between high and low tide.\n\nIn all of the scenarios the water levels shown as solid are for an average high tide.\n\nThe scenarios also show the impact of storms (waves) that coincide with either higher than average tides or an average high tide plus storm surge.\n\nThe broken lines illustrate schematically the impact these conditions have on tidal flooding. ";
		string instructionText = "Sea Level Rise Management Scenarios\n\nWelcome to 'Ubique', the coastal town with a lot of character.\n\nYou are looking at an overview of coastline with the sea level for an ordinary high tide.\n\nThe model has a range of alternative sea level rise scenarios, coastal management approaches and viewpoints in the town for you to select.\n\nExplore all of the options and compare their impact on long term sea level rise and coastal change.";
		
		
		/// <summary>
		/// Streaming progress of level index 1 scaled to 0–100, refreshed by Update.
		/// </summary>
		public float percentageLoaded;
		public GUIStyle myFooter = new GUIStyle();
		public GUIStyle myCredits = new GUIStyle();
		public GUIStyle myButtons = new GUIStyle();
		/// <summary>
		/// These two styles are rebuilt on every OnGUI call.
		/// </summary>
		GUIStyle myCopyright = new GUIStyle();
		GUIStyle myVelnoLio = new GUIStyle();
		string copyright = "© ";
		/// <summary>
		/// Any value other than "intro1" shows the screenshot page; Next page sets "intro1", which
		/// shows the final page.
		/// </summary>
		string intro = "intro0";
		string intPercentageLoaded;
	
		
		/// <summary>
		/// Building the path from dataPath makes it resolve inside the running build's data folder.
		/// </summary>
		void Awake(){
			
			//Path to licence file under streaming asssets
			filepath = Application.dataPath + "/StreamingAssets/Z25525_DRANONIX_CoastalCommunities2150Visualisations_FINAL.pdf";
		
		}
	
	void ViewLicence (){
	
		UnityEngine.Debug.Log(filepath);
		
		Application.OpenURL(filepath);
	}
	
/// <summary>
/// Called only from the Load application button, so the status text changes only when that button
/// is clicked. A progress of 1 means the level is fully downloaded.
/// </summary>
void nextLevel(){ // used when loading an external level and concerts
	//Only load next level if the percentage downloaded is complete
	//using stream assets only
	if(Application.GetStreamProgressForLevel("FINAL_main")==1)
	{
		guiText.text = "Percentage downloaded = 100%";
		// This check changes only the message; LoadLevel below runs either way once progress is 1.
		if(Application.CanStreamedLevelBeLoaded("FINAL_main"))
			{
				guiText.text = "Maps have been fully downloaded.\nPlease wait whilst program starts up ...";
			}
		Application.LoadLevel("FINAL_main");
    	
    	
	}
else
{
			// Refreshes percentageLoaded right away, so the text shows current progress instead of
			// last frame's value.
			Update();
			// The cast truncates; for example, progress 0.437 gives 43.7, which becomes "43".
			intPercentageLoaded = ((int)percentageLoaded).ToString();
			
		guiText.text = "Please wait.\nPercentage downloaded = " + intPercentageLoaded +"%";
		}
	}
	
	
	void Update(){
		percentageLoaded = Application.GetStreamProgressForLevel(1)*100;
	}
	
void OnGUI ()
	{
		
		// The custom skin is set on each call, because the GUI skin applies only to the drawing
		// that follows.
		GUI.skin = eaSkin;
	   	
	   	//GUIStyles
		myFooter.normal.background = footerBackground;
		
		myVelnoLio.fontSize = 12;
		myVelnoLio.fontStyle = FontStyle.Italic;
		myVelnoLio.alignment = TextAnchor.MiddleRight;
		myVelnoLio.normal.textColor = Color.white;
		myVelnoLio.padding.top = 2;
		myVelnoLio.padding.bottom = 2;
		myVelnoLio.padding.right = 15;
		myVelnoLio.hover.background = footerButtonHover;
		
		myButtons.normal.background = buttonBackground;
		myButtons.fontSize = 13;
		
		myCopyright.fontSize = 12;
		myCopyright.fontStyle = FontStyle.Italic;
		myCopyright.normal.textColor = Color.white;
		myCopyright.alignment = TextAnchor.MiddleLeft;
		myCopyright.padding.top = 2;
		myCopyright.padding.bottom = 2;
		myCopyright.padding.left = 10;
		
		if (!accept){
		// The area height uses integer maths: with a width of 1280, 1280/16 = 80 and 80*9 gives
		// 720.
		GUILayout.BeginArea(new Rect(50, 20, Screen.width-120, Screen.width/16*9));
		GUILayout.BeginVertical(string.Empty, myCredits);
		// The image fills the area width at 16:9; with a width of 1280, 1160/16 truncates to 72
		// and 72*9 gives a height of 648.
		GUILayout.Label(logo, myCredits, GUILayout.Width(Screen.width-120), GUILayout.Height((Screen.width-120)/16*9));
		GUILayout.BeginHorizontal();
		if(GUILayout.Button("View Licence", myButtons, GUILayout.Width(100))){
		ViewLicence();}
		if(GUILayout.Button("By using this product you accept the terms of the license.   ACCEPT & CONTINUE >>", myButtons)){
			// The next OnGUI call sees accept set and moves on to the screenshot page.
			accept =true;
}
if(GUILayout.Button("Quit", myButtons, GUILayout.Width(100))){
		Application.Quit();}
GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUILayout.EndArea();}else if (intro != "intro1")
		{		
		GUILayout.BeginArea(new Rect(50, 20, Screen.width-120, Screen.width/16*9));
		GUILayout.BeginVertical(string.Empty, myCredits);
		GUILayout.Label(screenshot, myCredits, GUILayout.Width(Screen.width-120), GUILayout.Height((Screen.width-120)/16*9));
		GUILayout.BeginHorizontal();
		if(GUILayout.Button("View Licence", myButtons, GUILayout.Width(100))){
		ViewLicence();}
		if(GUILayout.Button("Next page >>", myButtons)){
			intro ="intro1";}
			if(GUILayout.Button("Quit", myButtons, GUILayout.Width(100))){
		Application.Quit();}
GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUILayout.EndArea();}else{
		GUILayout.BeginArea(new Rect(50, 20, Screen.width-120, Screen.width/16*9));
		GUILayout.BeginVertical(string.Empty, myCredits);
		GUILayout.Label(surge, myCredits, GUILayout.Width(Screen.width-120), GUILayout.Height((Screen.width-120)/16*9));
		GUILayout.BeginHorizontal();
		if(GUILayout.Button("View Licence", myButtons, GUILayout.Width(100))){
		ViewLicence();}
		if(GUILayout.Button("Load application >>", myButtons)){
			nextLevel();
			}
			if(GUILayout.Button("Quit", myButtons, GUILayout.Width(100))){
		Application.Quit();}
GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUILayout.EndArea();}
		
		//Left footer area
		GUILayout.BeginArea(new Rect(0,Screen.height-20,Screen.width-190, 20));
		GUILayout.BeginHorizontal(string.Empty, myFooter);
		GUILayout.Label(copyright+"Copyright. Shoreline Trust", myCopyright);
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		//Right footer area/button
		GUILayout.BeginArea(new Rect(Screen.width-190,Screen.height-20, 190, 20));
		GUILayout.BeginHorizontal(string.Empty, myFooter);
// ExternalEval runs the script in the web page that hosts the player, so this only has an effect
// in a browser build.
if(GUILayout.Button("Developed by VelnoLio Ltd", myVelnoLio))
Application.ExternalEval("window.open('http://www.VelnoLio.example/','VelnoLio')");						
		
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		
	}
	void OnEnable ()
	{	
	}
	
	
	/// <summary>
	/// Adds a black overlay at depth 99 and fades it in over two seconds. The wait matches the
	/// fade, so the screens swap only once the view is black. SetActiveRecursively(false) then
	/// turns off this object and its children.
	/// </summary>
	IEnumerator SwitchToPresentationScreen ()
	{
		iTween.CameraFadeAdd(blackScreen, 99);
		iTween.CameraFadeTo(1f, 2f);
		yield return new WaitForSeconds(2f);
		iTween.CameraFadeDestroy();
		this.gameObject.SetActiveRecursively(false);
		presentationScreen.SetActiveRecursively(true);
	}
}
