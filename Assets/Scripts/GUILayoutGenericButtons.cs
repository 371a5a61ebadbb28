/*
 * Draws an immediate-mode GUI over a coastal scene and switches which scene objects, terrains and
 * labels are visible for a chosen sea-level stage and management approach. It also moves a camera
 * pivot to preset viewpoints, turns a sub-camera and slides a tide object back and forth. On each
 * pass OnGUI reads the toolbars and, when the level or management index changes, calls showSLR.
 * showSLR first resets visibility through the hide helpers and then enables the groups named for
 * that pair. The viewpoint grid calls goTo on every pass, and Update moves the tide at the speed
 * OnGUI last set. Awake and Start must run first, because they look up the master terrain and the
 * tide object that later calls use.
 */
using UnityEngine;

/// <summary>
/// Attach this to an object that also carries a BlurEffect; Start reads this object's own position
/// as the tide's start point.
/// </summary>
public class GUILayoutGenericButtons : MonoBehaviour
{

	/// <summary>
	/// Holds the last scale passed to labels(); its starting value of 5 matches the scale the
	/// Overview viewpoint applies.
	/// </summary>
	int newScale = 5;

	/// <summary>
	/// blurAndFogOff writes these fog values back into RenderSettings whenever a Low, Medium or
	/// Present stage is shown, and for High under HTL.
	/// </summary>
	private bool defaultFog = true;
	private Color defaultFogColor =  new Color(0f, 0.5f, 0.5f, 0.5f); 
	private float defaultFogDensity = 0.0006f;
	
	/// <summary>
	/// Local paths to the licence PDF and the developer PDF, built in Awake and opened only when
	/// not running in the Windows web player.
	/// </summary>
	private string filepath;
	private string filepathVelnoLio;
	
	
	private GameObject Fence;
	/// <summary>
	/// Scratch array refilled by each tag search (SLR, middle, back); nothing in it is kept between
	/// calls.
	/// </summary>
	private GameObject[] allSLR;
	private GameObject SLR;
	private GameObject SLRb;
	private GameObject newSLR;
	private GameObject SubCamera;
	private GameObject moveCameraTo;
	private int  reset;
	/// <summary>
	/// prevToolbarIntSLR starts at 1 while toolbarIntSLR starts at 0, so the first OnGUI pass sees
	/// a change and runs showSLR for "Present", which builds the initial scene.
	/// </summary>
	private int prevToolbarIntSLR = 1;
	/// <summary>
	/// Index order 0 to 3 must match the switch in OnGUI that turns each index into the level
	/// string showSLR expects.
	/// </summary>
	private string[] toolbarStringsSLR = new string[] { "Present", "Low", "Medium", "High" };
	private int toolbarIntSLR;
	
	//camera movement
	public Vector3 cameraPosition01 = new Vector3(0,0,0);
	
	//Tide
	private GameObject Tide;
	private Vector3 TidePos;
	/// <summary>
	/// Start overwrites startPos with this object's position, and endPos comes from the Inspector.
	/// Update ping-pongs the Tide object between the two.
	/// </summary>
	public Vector3 startPos, endPos;
	/// <summary>
	/// OnGUI rewrites currentSpeed on every pass from the tide toolbar. startLerpAt is private and
	/// the shown code never assigns it, so the ping-pong phase is counted from Time.time zero.
	/// </summary>
	private float timeDelay,startLerpAt,currentSpeed;
	/// <summary>
	/// Index 0 ("On") sets currentSpeed to 0.2 and index 1 ("Off") sets it to 0.
	/// </summary>
	private string[] toolbarStringsTide = new string[] { "On", "Off" };
	private int toolbarIntTide;
	
	//camera adjust
	private float cameraAdjustmentDown = 0.2f;
	private float cameraAdjustmentUp = -0.2f;
	public float cameraX,cameraY,cameraZ;
	
	/// <summary>
	/// Scenario terrain last looked up by showSLR, which assigns it inside if conditions.
	/// </summary>
	private GameObject TerrainCurrent;
	/// <summary>
	/// Base terrain found in Awake. showMasterTerrain enables it, and showTerrain disables it
	/// whenever a scenario terrain is shown.
	/// </summary>
	private GameObject TerrainMaster;
	private GameObject[] allOtherTerrains;
	
	//screen texture
	public Texture2D close;
	public Texture2D footerBackground;
	public Texture2D summaryBackground;
	public Texture2D footerButtonHover;
	public Texture2D typeBackground;
	public Texture logo;
	public GUISkin eaSkin;
	public GUISkin typeSkin;
	public Font font;

	/// <summary>
	/// Refilled by labels() on every call, so objects tagged "label" that are added later are still
	/// picked up.
	/// </summary>
	private GameObject[] allLabels;
	public Collider[] labelCollider;
	
	private GameObject scenario;
	private GameObject whichScenario;
	private GameObject status;
	/// <summary>
	/// This field and the Renderer and Collider arrays below are scratch buffers refilled at each
	/// lookup; only the last result survives, and no other method reads them as state.
	/// </summary>
	private Renderer[] scenarioStatus;
	private GameObject allScenarios;
	private Renderer[] allScenariosStatus;
	private GameObject HTL;
	private GameObject ATL;
	private GameObject MR;
	private GameObject NAI;
	private Renderer[] scenarioATL;
	private Renderer[] scenarioHTL;
	private Renderer[] scenarioMR;
	private Renderer[] scenarioNAI;
	private Collider[] scenarioHTLcollider;
	private Collider[] scenarioATLcollider;
	private Collider[] scenarioNAIcollider;
	private Collider[] scenarioMRcollider;
	/// <summary>
	/// Selected management index: 0 HTL, 1 NAI, 2 ATL, 3 MR, in the grid order of
	/// toolbarStringsType.
	/// </summary>
	private int toolbarIntType;
	/// <summary>
	/// Selected viewpoint index, 0 (Overview) at start. Unlike the level and management choices,
	/// OnGUI acts on it on every pass, not only when it changes.
	/// </summary>
	private int toolbarInt;
	private string sendSLR;
	private static int width;
	
	//managements descriptions
	private string managementDescriptionHTL = "The Hold the line (HTL) scenario attempts to literally 'hold the line' of the water shown in plan form at the start. No changes in society or technology are assumed, apart from the growth in population owing to the perceived safety of the HTL approach. Neither funding (within reason) nor environmental legislation is an obstacle.";
	/// <summary>
	/// Each approach has four texts: the one without a suffix is for Present, and the suffixes _L,
	/// _M and _H are chosen for the Low, Medium and High levels by showSLR and by the management
	/// grid.
	/// </summary>
	private string managementDescriptionHTL_L = "Sea level has risen by 1 metre from the present requiring the existing defences to be raised in order to hold the line. This has had a negative impact on the amenity use of the coastline.";
	private string managementDescriptionHTL_M = "With an increase in water level by 2.5m from the present, pressure on the coast is mounting dramatically. The water level is now 1.5m higher than at the previous stage. Simply increasing the height of defences does not work in every location. New and more substantial defences are required. While every attempt is made to maintain beaches, natural processes cannot be stopped completely. Although the shoreline is kept in place the beach has largely disappeared.";
	private string managementDescriptionHTL_H = "Sea level is now 5m above the initial level and 2.5m higher than at the previous stage. Simply increasing the height of defences does not work in every location. New and more substantial defences are required. While every attempt is made to maintain beaches, natural processes cannot be stopped completely. Although the shoreline is kept in place the beach has largely disappeared.";
	
	private string managementDescriptionNAI = "The NAI scenario has no investment apart from some short lived, small scale investment in adapting some individual properties.";
	private string managementDescriptionNAI_L = "Sea level has risen by 1 metre from the present causing more frequent flooding that impacts on the houses and infrastructure closest to the sea.";
	private string managementDescriptionNAI_M = "Sea level is now 2.5m above the initial level and, without any intervention, nature has been allowed to take its course. The village has been nearly cut-off with houses demolished or given up. Those living higher on the slope carry on for as long as possible.  The beach and spit have long been over-washed and now form a shallow water estuary.";
	private string managementDescriptionNAI_H = "Sea level is now 5m above the initial level and 2.5m higher than at the previous stage. With 90% of all properties and infrastructure under water, the village has long been given up, leaving only ruins of those houses that are not yet under water. The valley side receives the full force of waves which led to the abandonment of properties not affected by tidal inundation.";

	private string managementDescriptionATL = "Advance the line is very rarely used policy as it requires exposing the new line immediately to higher wave energy and thus requires more funds than a HTL approach.\n\nNo changes in society or technology are assumed (except for the growth of the village due to the perceived safety of the approach). Because there are limited real-world examples of advancing a line, the solutions shown are a creative example of what could be achieved in the present day.\n\nThe scenarios all try to maintain the original land use where possible.";
	private string managementDescriptionATL_L = "Following 1m of sea level rise the ultimate protection is provided by a barrier. The gates are operated to allow for recreational boating and fishing boats but the overriding timing of the opening is to keep maximum water level to that of the `present`.\n\nThis means that the gates are closed 2 hours either side of high tide through the mean- to spring-tide cycle.";
	private string managementDescriptionATL_M = "Sea level is now 2.5m above the initial level and the barrier, while still containing extreme water levels, has been prone to wave overtopping lately. The road has been closed and rock has been placed on the barrier reduce the impact of overtopping waves.\n\nWith wave transmission into the estuary, the maximum water level inside has been lowered to 0.5m below that at the start.\n\nThe result is that the gates are only opened for 1 hour either side of low tide and remain completely closed for 3 days either side of a spring tide.\n\nAs a consequence, the saline influence has decreased leading to a change in habitat. In addition, freshwater discharge from the estuary has become very limited which has required the installation of a pumping station. With the increasing gate closures, marina use has declined and fishing boats have disappeared completely.";
	private string managementDescriptionATL_H = "Sea level is now 5m above the initial level and 2.5m higher than at the previous stage. Halfway towards this water level, the aged barrier gates failed to shut during a severe storm and as a result are gradually being torn apart. Fortunately, the malfunction occurred during the storm approach and everybody could be evacuated in time to the school on the hill. However, the entire estuary was flooded 4m above the initial water level leading to total devastation of the village, caravan park and beach properties.";

	private string managementDescriptionMR = "Unlike NAI or HTL, there is no single purpose or outcome of an Managed realignment (MR) approach.";
	private string managementDescriptionMR_L = "Following 1m of sea level rise a mixture of defence improvements, habitat realignment and adaptation of houses (floating houses and moveable modular raised structures) have been implemented.";
	private string managementDescriptionMR_M = "With an increase in water level by 2.5m from the present, pressure on the coast is mounting dramatically. The water level is now 1.5m higher than at the previous stage.\n\nAdaptation is required. For example accommodation is moved from the land to floating houses and working with natural processes to move the beach into more sustainable landward positions.";
	private string managementDescriptionMR_H = "Sea level is now 5m above the initial level and 2.5m higher than at the previous stage. The breakwater that provided protection to the community of floating houses from wave activity could no longer be maintained.  The entire area saw the removal of any traces of human occupation to facilitate the unimpeded natural development of the bay.";	
	
	private int managementDescriptionHeight = 107;	
	/// <summary>
	/// Text drawn in the summary box. It starts as the welcome text and is replaced by showSLR or
	/// by the management grid.
	/// </summary>
	private string managementDesc = "Welcome to Ubique, the coastal town with a lot of character. You are looking at an overview of coastline with the sea level for an ordinary high tide. The model has a range of alternative sea level rise scenarios, coastal management approaches and viewpoints in the town for you to select. Explore all of the options and compare their impact on long term sea level rise and coastal change.";
	
	/// <summary>
	/// Controls whether the summary box is drawn: its close button clears the flag, and the
	/// "summary" button sets it again.
	/// </summary>
	private bool typeBox = true;

	public GUIStyle summaryBoxButtonClose = new GUIStyle();
	public GUIStyle slrStyle = new GUIStyle();

	

	public GUIStyle myFooter = new GUIStyle();
	public GUIStyle myDestination = new GUIStyle();
	/// <summary>
	/// OnGUI sets up the private styles on every pass, so they can't be changed from the Inspector.
	/// The public ones keep their Inspector values except for the fields OnGUI overrides.
	/// </summary>
	private GUIStyle myVelnoLio = new GUIStyle();
	private GUIStyle myCopyright = new GUIStyle();
	public GUIStyle styleManagementType = new GUIStyle();
	private GUIStyle myLicence =new GUIStyle();
	private GUIStyle myHelp =new GUIStyle();
	
	
	public GUIStyle mySummary =new GUIStyle();
	private GUIStyle menuTides =new GUIStyle();
	
	public GUIStyle typeBoxTitle = new GUIStyle();
	public GUIStyle typeBoxDescription = new GUIStyle();
	
	public GUIStyle typeBoxButtonEnlarge = new GUIStyle();
	public GUIStyle typeBoxButtonClose = new GUIStyle();

	public GUIStyle infoBoxTitle = new GUIStyle();
	public GUIStyle infoBoxDescription = new GUIStyle();
	public GUIStyle infoBoxButtonEnlarge = new GUIStyle();
	

	public GUIStyle myTitle = new GUIStyle();
	/// <summary>
	/// Starts at 1 while toolbarIntType is 0, so the first GUI pass applies HTL and calls showSLR.
	/// </summary>
	private int prevToolbarIntType = 1;
	/// <summary>
	/// These are display labels only: the grid index picks the management string passed to showSLR,
	/// so the wording here never has to match showSLR's cases.
	/// </summary>
	private string[] toolbarStringsType = new string[] { "Hold the line", "No active intervention ", "Advance the line", "Managed realignment" };
	
	/// <summary>
	/// Static fields outlive scene loads and can be read by other classes. newSLRdesc and
	/// newManagement hold the current selection passed to every showSLR call, and prevView
	/// remembers the last viewpoint for resetCamera.
	/// </summary>
	public static string newView="Overview";
	public static string prevView="Overview";
	/// <summary>
	/// This must match a showSLR case label exactly, such as "Hold the line (HTL)". Any other text
	/// leaves the scene with only showSLR's reset steps applied.
	/// </summary>
	public static string newManagement = "Hold the line (HTL)";
	public static string newSLRdesc="new SLR Desc ";
	
	
	/// <summary>
	/// LookAt targets used by goTo, one per viewpoint; each is paired with a pivot position
	/// hard-coded in goTo.
	/// </summary>
	private Vector3 LookatOverview = new Vector3(-213f,10,57f);
	private Vector3 LookatBreakwater = new Vector3 (-250,0,137);
	private Vector3 LookatHarbour= new Vector3 (-187,-13,-42);
	private Vector3 LookatHighStreet= new Vector3 (-187,5,-112);
	private Vector3 LookatQuayside= new Vector3 (-221,0,-102);
	private Vector3 LookatPlayingfield=new Vector3 (-322,-10,-247);
	private Vector3 LookatBridge= new Vector3 (0,0,0);
	private Vector3 LookatMarina= new Vector3 (-726,0,-193);
	private Vector3 LookatSaltmarsh= new Vector3 (-546,-50,111);
	private Vector3 LookatSanddune = new Vector3(-2185,-540,122);
	private Vector3 LookatBeach=new Vector3 (-322,13,351);
	private Vector3 LookatPlan=new Vector3 (-288,0,-80);
	
	/// <summary>
	/// Order matters: OnGUI maps grid indices 0 to 11 to goTo names, so index 2, "High Street",
	/// becomes "HighStreet" and index 5, "Playing Field", becomes "Playingfield".
	/// </summary>
	private string[] toolbarStrings = new string[] { "Overview", "Breakwater", "High Street", "Harbour","Quayside", "Playing Field", "Bridge","Marina","Saltmarsh", "Sand Dune", "Beach", "Plan" };
	
	/// <summary>
	/// OnGUI replaces this with Screen.width at the start of every pass, so the Inspector value
	/// lasts only until the first GUI event.
	/// </summary>
	public int specGUIwidth = 900;

	
  	/// <summary>
  	/// Scales every object tagged "label" equally in X and Y and keeps Z at 1; for example,
  	/// labels(9) for Plan gives (9, 9, 1). goTo calls it on every GUI pass while a viewpoint is
  	/// selected.
  	/// </summary>
  	private void labels(int labelScale)
  	{
		newScale = labelScale; 
		allLabels = GameObject.FindGameObjectsWithTag("label");
      	for (int i = 0; i < allLabels.Length; i++)
		{
			allLabels[i].transform.localScale = new Vector3(newScale,newScale,1);
		}
  	}
	
	
  	/// <summary>
  	/// Puts the water layers back to hidden: it turns off every renderer tagged SLR, the colliders
  	/// under the object named "SLR" and the renderers under SLR_HTL_P. GameObject.Find returns null
  	/// for a missing name, so each named object must exist, or the following
  	/// GetComponentsInChildren throws.
  	/// </summary>
  	private void hideAllSLR()
  	{
      	allSLR = GameObject.FindGameObjectsWithTag("SLR");
		
      	for (int i = 0; i < allSLR.Length; i++)
		{
			// .renderer is the built-in Renderer shortcut, so a tagged object without a Renderer
			// throws here.
			allSLR[i].renderer.enabled = false;
		}
		
		HTL = GameObject.Find("SLR");
		scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
		foreach (Collider l in scenarioHTLcollider) 
		{	
			l.enabled = false;
		}

		HTL = GameObject.Find("SLR_HTL_P");
		scenarioStatus = HTL.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioStatus) 
		{	
			r.enabled = false;
		}
  	} 
  	
	/// <summary>
	/// Besides hiding scenario content, this restores the shared town layers. It shows the objects
	/// tagged middle and back, the front-row buildings, the quay channel and the other building
	/// group found by name, and disables every renderer and collider under "scenarios". showSLR
	/// relies on this to undo branches that hid town layers (NAI, MR) before the next branch runs.
	/// </summary>
	private void hideAllScenarios()
  	{
      	allSLR = GameObject.FindGameObjectsWithTag("middle");
      	for (int i = 0; i < allSLR.Length; i++)
		{
			allSLR[i].renderer.enabled = true;
		}

      	allSLR = GameObject.FindGameObjectsWithTag("back");
      	for (int i = 0; i < allSLR.Length; i++)
		{
			allSLR[i].renderer.enabled = true;
		}
		
		
		HTL = GameObject.Find("BuildingsFrontRow");
		scenarioHTL = HTL.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioHTL) 
		{	
			r.enabled = true;
		}
		
		
		// Every scenario renderer and collider starts from off here; each showSLR branch then
		// turns on only its own groups.
		status = GameObject.Find("scenarios");
		scenarioStatus = status.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioStatus) 
		{	
			r.enabled = false;
		}

		HTL = GameObject.Find("scenarios");
		scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
		foreach (Collider l in scenarioHTLcollider) 
		{	
			l.enabled = false;
		}

		
		status = GameObject.Find("quayChannel_new");
		scenarioStatus = status.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioStatus) 
		{	
			r.enabled = true;
		}
		
		HTL = GameObject.Find("Steyning110");
		scenarioHTL = HTL.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioHTL) 
		{	
			r.enabled = true;
		}
  	} 	
	
	
	
	/// <summary>
	/// Disables the Terrain component on each object tagged otherTerrain and leaves TerrainMaster
	/// alone, so callers decide the master's state. A tagged object with no Terrain component would
	/// throw.
	/// </summary>
	private void hideAllOtherTerrains()
  	{
      	allOtherTerrains = GameObject.FindGameObjectsWithTag("otherTerrain");
		
      	for (int i = 0; i < allOtherTerrains.Length; i++)
		{
			allOtherTerrains[i].GetComponent<Terrain>().enabled = false;
		}
		
  	} 

	/// <summary>
	/// Awake runs before Start, so TerrainMaster is already set when Start calls showMasterTerrain.
	/// </summary>
	void Awake()
	{
        // Both paths point into StreamingAssets under the data folder and are used only outside
        // the Windows web player.
        filepath = Application.dataPath + "/StreamingAssets/Z25525_DRANONIX_ShorelineManagementOptionsSimulation.pdf";
        filepathVelnoLio = Application.dataPath + "/StreamingAssets/VelnoLio.pdf";
		
		//Terrain master
		TerrainMaster = GameObject.Find("TerrainMain");
	}
	
	/// <summary>
	/// Web player route: ExternalEval runs the given JavaScript in the hosting page, which opens
	/// the hosted licence PDF in a named browser window.
	/// </summary>
	void ViewLicence()	
	{
        Application.ExternalEval("window.open('http://www.VelnoLio.example/cc2150/StreamingAssets/Z25525_DRANONIX_ShorelineManagementOptionsSimulation.pdf','Z25525_DRANONIX_ShorelineManagementOptionsSimulation.pdf')");
	}
	
	/// <summary>
	/// Standalone route: passes the local PDF path built in Awake to Application.OpenURL.
	/// </summary>
	void ViewLicenceStandAlone()	
	{
        Application.OpenURL(filepath);
	}
	
	/// <summary>
	/// Web player route for the credit button: opens the developer's page through the hosting
	/// page's JavaScript.
	/// </summary>
	void ViewVelnoLio()	
	{
        Application.ExternalEval("window.open('http://www.VelnoLio.example/','VelnoLio')");
	}
	
	/// <summary>
	/// Standalone route for the credit button: opens the local developer PDF.
	/// </summary>
	void ViewVelnoLioStandAlone()	
	{
        Application.OpenURL(filepathVelnoLio);
	}
	
	
	/// <summary>
	/// Shows only the base terrain: all tagged terrains are disabled first, then the master is
	/// enabled.
	/// </summary>
	private void showMasterTerrain()
	{
		hideAllOtherTerrains();
		TerrainMaster.GetComponent<Terrain>().enabled = true;
	}
	
	
	/// <summary>
	/// Order matters: all tagged terrains are disabled first and the chosen one enabled next, so a
	/// chosen terrain that is itself tagged otherTerrain still ends up visible. The master is
	/// switched off last so that only one terrain draws.
	/// </summary>
	private void showTerrain(GameObject TerrainCurrent)
	{
		hideAllOtherTerrains();
		TerrainCurrent.GetComponent<Terrain>().enabled = true;
		TerrainMaster.GetComponent<Terrain>().enabled = false;
	}
	
	/// <summary>
	/// Clears the SubCamera's local rotation only when the view differs from the static prevView.
	/// goTo calls this on every GUI pass, so turns made with the arrow buttons last while the same
	/// view stays selected and are dropped on the first pass after a switch.
	/// </summary>
	private void resetCamera(string newView)
	{
		if(newView != prevView)
			{
				SubCamera = GameObject.Find("SubCamera");
				SubCamera.transform.localRotation = Quaternion.identity;
				prevView = newView;
			}
	}
	
	
	/// <summary>
	/// Turns the SubCamera about its own local axes (Rotate's default space) by deltaTime × 5
	/// degrees per call; at a deltaTime of 0.02 s that is 0.1° per call. This one turns negatively
	/// about the local up axis.
	/// </summary>
	private void lookLeft(string newView)
	{
		SubCamera = GameObject.Find("SubCamera");
		SubCamera.transform.Rotate (Vector3.down * Time.deltaTime * 5);	
	}

	/// <summary>
	/// Same rate as lookLeft, turning positively about the local up axis.
	/// </summary>
	private void lookRight()
	{
		SubCamera = GameObject.Find("SubCamera");
		SubCamera.transform.Rotate (Vector3.up * Time.deltaTime * 5);
		
	}
	
	/// <summary>
	/// Same rate, turning negatively about the local X axis.
	/// </summary>
	private void lookUp()
	{
		SubCamera = GameObject.Find("SubCamera");
		SubCamera.transform.Rotate (Vector3.left * Time.deltaTime * 5);	
	}

	/// <summary>
	/// Same rate, turning positively about the local X axis.
	/// </summary>
	private void lookDown()
	{
		SubCamera = GameObject.Find("SubCamera");
		SubCamera.transform.Rotate (Vector3.right * Time.deltaTime * 5);
		
	}

	/// <summary>
	/// GetComponent returns null if this object has no BlurEffect, and the next line would then
	/// throw.
	/// </summary>
	void Start() 
	{
		BlurEffect blur = this.gameObject.GetComponent<BlurEffect>();
		blur.enabled = false;

		// This object's position becomes the tide's start point and replaces any Inspector value.
		startPos = transform.position;
		// Tide is the object named SLR. Update moves it every frame, so it must exist before the
		// first Update.
		Tide = GameObject.Find("SLR");

		// Initial scene: shared town layers shown, scenario groups hidden, master terrain on and
		// present-day water visible. The first OnGUI pass then runs showSLR for Present as well.
		hideAllScenarios();
		showMasterTerrain();
		
		SLR = GameObject.Find("SLR_HTL_P");
		SLR.renderer.enabled = true;
		

	}
	/// <summary>
	/// PingPong turns elapsed time × speed into a value that rises from 0 to 1 and falls back. At
	/// speed 0.2 one way takes 5 s and a full cycle 10 s; at 7.5 s the input is 1.5, PingPong gives
	/// 0.5 and the tide sits halfway. At speed 0 the input is 0, so the tide snaps to startPos.
	/// </summary>
	void Update()
	{
		timeDelay -= Time.deltaTime;
		
        TidePos = Vector3.Lerp(startPos, endPos, Mathf.PingPong((Time.time - startLerpAt)*currentSpeed, 1));
		Tide.transform.position = TidePos;
	}
	
	/// <summary>
	/// Disables this object's BlurEffect and restores fog from the default fields. It throws if the
	/// BlurEffect is missing.
	/// </summary>
	void blurAndFogOff()
	   {			
		BlurEffect blur = this.GetComponent<BlurEffect>();
		blur.enabled = false;
		RenderSettings.fog = defaultFog;
		RenderSettings.fogColor = defaultFogColor;
		RenderSettings.fogDensity =  defaultFogDensity;
		
  	} 
	
	/// <summary>
	/// Rebuilds the scene for one level and management pair. It first resets the water layers,
	/// scenario groups and tagged terrains, then the matching branch turns on its groups, label
	/// colliders and water layer, sets managementDesc and picks a terrain. Because each call starts
	/// from that reset, branches only need to enable their own groups and hide the town layers they
	/// replace. Strings that match no case leave only the reset in place.
	/// </summary>
	private void showSLR(string newSLRdesc, string newManagement)
  	{
        // The flag is flipped rather than set, so each call shows up as a change of value to any
        // code that compares it with the value it last saw.
        PopupSingle.SlrORManagementChanged = !PopupSingle.SlrORManagementChanged;
	    hideAllSLR();
		hideAllScenarios();
		// Only tagged terrains are hidden here; the master keeps its previous state until a branch
		// calls showTerrain or showMasterTerrain.
		hideAllOtherTerrains();
		
		
		switch(newSLRdesc)
		{
		// At the High level, only the HTL branch restores blur and fog; the other three leave
		// RenderSettings as they are.
		case "High":
		{
			switch(newManagement)
			{
			case "Hold the line (HTL)":
				managementDesc = managementDescriptionHTL_H;
				
		
				blurAndFogOff();
				
				// For HTL, HTL_LMHg is turned on at Low, Medium and High, next to the group for
				// that level.
				status=GameObject.Find("HTL_Hg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }

				status=GameObject.Find("HTL_LMHg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }

			
				status=GameObject.Find("SLR_HTL_H");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }

    			// This is an assignment inside the condition: UnityEngine.Object converts to false
    			// when Find returns null. A missing scenario terrain leaves TerrainCurrent null
    			// and the master terrain as it was.
    			if(TerrainCurrent = GameObject.Find("TerrainHTL_H"))
					{
						showTerrain(TerrainCurrent);
					} 
    			    			
				HTL=GameObject.Find("HTL_H_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
							
				break;
				
				
			case "No active intervention (NAI)":
				
				managementDesc = managementDescriptionNAI_H;
				
				status=GameObject.Find("NAI_Hg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				// SLR.renderer turns on only the root object's own Renderer; its children are not
				// touched, unlike the GetComponentsInChildren loops.
				SLR=GameObject.Find("SLR_NAI_H");
				SLR.renderer.enabled = true;

				HTL=GameObject.Find("NAI_H_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}

				// The NAI water layer's own colliders are turned on as well as its label
				// colliders.
				HTL=GameObject.Find("SLR_NAI_H");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}

    			if(TerrainCurrent = GameObject.Find("TerrainNAI_H"))
				{
					showTerrain(TerrainCurrent);

				} 
						
				// The middle and back layers that hideAllScenarios just showed are hidden again
				// for this case; the next showSLR call restores them.
				allSLR = GameObject.FindGameObjectsWithTag("middle");
				for (int i = 0; i < allSLR.Length; i++)
				{
					allSLR[i].renderer.enabled = false;
				}
				
				allSLR = GameObject.FindGameObjectsWithTag("back");
				for (int i = 0; i < allSLR.Length; i++)
				{
					allSLR[i].renderer.enabled = false;
				}
				 
				break;
				
				
			case "Managed realignment (MR)":
				managementDesc = managementDescriptionMR_H;
				
				status=GameObject.Find("MR_Hg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				SLR=GameObject.Find("SLR_MR_H");
				SLR.renderer.enabled = true;
			
				HTL=GameObject.Find("MR_H_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
				
    			if(TerrainCurrent = GameObject.Find("TerrainMR_M"))
				{
					showTerrain(TerrainCurrent);
				} 
				
				HTL=GameObject.Find("SLR_MR_H");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
				
				// MR at High also hides the quay channel, the front-row buildings and the other
				// building group; hideAllScenarios restores all of them on the next call.
				status=GameObject.Find("quayChannel_new");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = false;
                }
				
				allSLR = GameObject.FindGameObjectsWithTag("middle");
				for (int i = 0; i < allSLR.Length; i++)
				{
					allSLR[i].renderer.enabled = false;
				}
				
				allSLR = GameObject.FindGameObjectsWithTag("back");
				for (int i = 0; i < allSLR.Length; i++)
				{
					allSLR[i].renderer.enabled = false;
				}				
			
			
				HTL = GameObject.Find("BuildingsFrontRow");
				scenarioHTL = HTL.GetComponentsInChildren<Renderer>();	
				foreach (Renderer r in scenarioHTL) 
                {	
                	r.enabled = false;
                }
			
				HTL = GameObject.Find("Steyning110");
				scenarioHTL = HTL.GetComponentsInChildren<Renderer>();	
				foreach (Renderer r in scenarioHTL) 
                {	
                	r.enabled = false;
                }
				
				break;
				
				
			case "Advance the line (ATL)":
				managementDesc = managementDescriptionATL_H;
				
				status=GameObject.Find("ATL_Hg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				SLR=GameObject.Find("SLR_ATL_H");
				SLR.renderer.enabled = true;
				
				
				HTL=GameObject.Find("ATL_H_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				} 
				
				
				HTL=GameObject.Find("SLR_ATL_H");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
				
				
				if(TerrainCurrent = GameObject.Find("TerrainATL_H"))
					{
						showTerrain(TerrainCurrent);
					} 
				break;
			}
			break;
		}
		
		// Low, Medium and Present restore blur and fog before any management branch runs.
		case "Low":
			blurAndFogOff();
			
			switch(newManagement)
			{
				
			case "Hold the line (HTL)":
				managementDesc = managementDescriptionHTL_L;
				
				HTL=GameObject.Find("SLR_HTL_L");
				scenarioStatus = HTL.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }

				status=GameObject.Find("HTL_Lg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }				
      
    
				status=GameObject.Find("HTL_LMHg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
     
                
                SLR=GameObject.Find("SLR_HTL_L");
				SLR.renderer.enabled = true;
				
				
				if(TerrainCurrent = GameObject.Find("TerrainHTL_L"))
					{
						showTerrain(TerrainCurrent);
					} 



				HTL = GameObject.Find("HTL_L_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}	
				break;
				
				
			case "No active intervention (NAI)":
				
				HTL=GameObject.Find("SLR_NAI_L");
				scenarioStatus = HTL.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }

				managementDesc = managementDescriptionNAI_L;
				
				status=GameObject.Find("NAI_Lg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				SLR=GameObject.Find("SLR_NAI_L");
				SLR.renderer.enabled = true;

				HTL = GameObject.Find("NAI_L_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
				

				// At Low, NAI, MR and ATL use the master terrain; only HTL switches to a terrain
				// of its own.
				showMasterTerrain();

				break;
				
				
			case "Managed realignment (MR)":
				HTL=GameObject.Find("SLR_MR_L");
				scenarioStatus = HTL.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }				

				managementDesc = managementDescriptionMR_L;
				
				status=GameObject.Find("MR_Lg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				SLR=GameObject.Find("SLR_MR_L");
				SLR.renderer.enabled = true;
				
				
				// MR at Low also shows the houseboat group, which no other branch turns on.
				status=GameObject.Find("MR_L_Houseboats");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				HTL = GameObject.Find("MR_L_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
				showMasterTerrain();
				break;
				
			case "Advance the line (ATL)":
				managementDesc = managementDescriptionATL_L;
				
				status=GameObject.Find("ATL_Lg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				// ATL at Low turns on renderers across the whole SLR_ATL_L hierarchy rather than
				// only the root's renderer.
				SLR = GameObject.Find("SLR_ATL_L");
				scenarioStatus = SLR.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				HTL = GameObject.Find("ATL_L_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
				
				
				showMasterTerrain();
				break;
			}
			break;
				
			case "Medium":
				blurAndFogOff();
				
			switch(newManagement)
			{
			case "Hold the line (HTL)":
				
				
				managementDesc = managementDescriptionHTL_M;

				
				status=GameObject.Find("HTL_Mg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }

				status=GameObject.Find("HTL_LMHg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }

			
				status=GameObject.Find("SLR_HTL_M");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }

				
				if(TerrainCurrent = GameObject.Find("TerrainHTL_M"))
					{
						showTerrain(TerrainCurrent);
					}
					
				HTL=GameObject.Find("HTL_M_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}		
				
				break;
				
				
			case "No active intervention (NAI)":
				managementDesc = managementDescriptionNAI_M;
				
				status=GameObject.Find("NAI_Mg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }

				if(TerrainCurrent = GameObject.Find("TerrainNAI_M"))
					{
						showTerrain(TerrainCurrent);
					} 
				
				SLR=GameObject.Find("SLR_NAI_M");
				SLR.renderer.enabled = true;
				

				HTL=GameObject.Find("NAI_M_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
				
				// NAI at Medium hides only the middle-tagged layer; unlike NAI at High, the back
				// layer stays visible.
				allSLR = GameObject.FindGameObjectsWithTag("middle");
				for (int i = 0; i < allSLR.Length; i++)
				{
					allSLR[i].renderer.enabled = false;
				}
			
				break;	
				
			
			case "Managed realignment (MR)":
				managementDesc = managementDescriptionMR_M;
				
				status=GameObject.Find("MR_Mg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				SLR=GameObject.Find("SLR_MR_M");
				SLR.renderer.enabled = true;
				
				if(TerrainCurrent = GameObject.Find("TerrainMR_M"))
					{
						showTerrain(TerrainCurrent);
					} 
				
				// GetComponentsInChildren includes the root, so this loop covers SLR_MR_M's own
				// renderer again along with all of its children.
				status=GameObject.Find("SLR_MR_M");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
								
				HTL = GameObject.Find("MR_M_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
			
				status=GameObject.Find("quayChannel_new");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = false;
                }
				
				allSLR = GameObject.FindGameObjectsWithTag("middle");
				for (int i = 0; i < allSLR.Length; i++)
				{
					allSLR[i].renderer.enabled = false;
				}
				
				HTL = GameObject.Find("BuildingsFrontRow");
				scenarioHTL = HTL.GetComponentsInChildren<Renderer>();	
				foreach (Renderer r in scenarioHTL) 
                {	
                	r.enabled = false;
                }
			
				break;
				
				
				case "Advance the line (ATL)":
				managementDesc = managementDescriptionATL_M;
				
				status=GameObject.Find("ATL_Mg");
                scenarioStatus = status.GetComponentsInChildren<Renderer>();	
                foreach (Renderer r in scenarioStatus) 
                {	
                	r.enabled = true;
                }
				
				SLR=GameObject.Find("SLR_ATL_M");
				SLR.renderer.enabled = true;
				
				HTL = GameObject.Find("ATL_M_Labels");
				scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
				foreach (Collider l in scenarioHTLcollider) 
				{	
					l.enabled = true;
				}
								
				// ATL at Medium uses the master terrain, so only the ATL groups and water change.
				showMasterTerrain();
				break;
			}
			break;
		
		
        // Present shows the present-day water (SLR_HTL_P), the PRESENT group and its label
        // colliders for every management, then uses the master terrain; only the description
        // differs by management.
        case "Present":
			blurAndFogOff();
			
			status=GameObject.Find("SLR_HTL_P");
            scenarioStatus = status.GetComponentsInChildren<Renderer>();	
            foreach (Renderer r in scenarioStatus) 
            {	
            	r.enabled = true;
               }

			status=GameObject.Find("PRESENT");
            scenarioStatus = status.GetComponentsInChildren<Renderer>();	
            foreach (Renderer r in scenarioStatus) 
            {	
            	r.enabled = true;
            }

			
			HTL = GameObject.Find("PRESENT_Labels");
			scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
			foreach (Collider l in scenarioHTLcollider) 
			{	
				l.enabled = true;
			}
			
			showMasterTerrain();


			// Picks the base description with no suffix; a management string that matches none
			// leaves managementDesc unchanged.
			switch(newManagement)
			{
				case "Hold the line (HTL)":
				newManagement = "Hold the line (HTL)";
				managementDesc = managementDescriptionHTL;
				break;
				
				case "No active intervention (NAI)":
				newManagement = "No active intervention (NAI)";
				managementDesc = managementDescriptionNAI;
				break;
				
				case "Managed realignment (MR)":
				newManagement = "Managed realignment (MR)";
				managementDesc = managementDescriptionMR;
				break;
				
				case "Advance the line (ATL)":
				newManagement = "Advance the line (ATL)";
				managementDesc = managementDescriptionATL;
				break;
			}
			break;
		}
	}

	
	/// <summary>
	/// Shows the town terrain and the front-row buildings, hides the stilted house, and disables
	/// renderers and colliders under each of the HTL, NAI, MR and ATL roots as well as the
	/// PRESENT_Labels colliders. Each named object must exist, since Find returns null otherwise
	/// and the next call throws.
	/// </summary>
	private void hideScenarios(GameObject scenario)
	{
		
		HTL = GameObject.Find("TerrainTown");
		scenarioHTL = HTL.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioHTL) 
		{	
			r.enabled = true;
		}
		
		
		HTL = GameObject.Find("BuildingsFrontRow");
		scenarioHTL = HTL.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioHTL) 
		{	
			r.enabled = true;
		}
		
		
		HTL = GameObject.Find("houseStilted1000");
		scenarioHTL = HTL.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioHTL) 
		{	
			r.enabled = false;
		}
		
		
		HTL = GameObject.Find("HTL");
		scenarioHTL = HTL.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioHTL) 
		{	
			r.enabled = false;
		}

		scenarioHTLcollider = HTL.GetComponentsInChildren<Collider>();	
		foreach (Collider l in scenarioHTLcollider) 
		{	
			l.enabled = false;
		}
		
		NAI = GameObject.Find("NAI");
		scenarioNAI = NAI.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioNAI) 
		{	
			r.enabled = false;
		}

		scenarioNAIcollider = NAI.GetComponentsInChildren<Collider>();	
		foreach (Collider l in scenarioNAIcollider) 
		{	
			l.enabled = false;
		}	
				
		
		MR = GameObject.Find("MR");
		scenarioMR = MR.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioMR) 
		{	
			r.enabled = false;
		}

		scenarioMRcollider = MR.GetComponentsInChildren<Collider>();	
		foreach (Collider l in scenarioMRcollider) 
		{	
			l.enabled = false;
		}		
		
		
		ATL = GameObject.Find("ATL");
		scenarioATL = ATL.GetComponentsInChildren<Renderer>();	
		foreach (Renderer r in scenarioATL) 
		{	
			r.enabled = false;
		}

		scenarioATLcollider = ATL.GetComponentsInChildren<Collider>();	
		foreach (Collider l in scenarioATLcollider) 
		{	
			l.enabled = false;
		}
		
		ATL =GameObject.Find("PRESENT_Labels");
		scenarioATLcollider = ATL.GetComponentsInChildren<Collider>();	
		foreach (Collider l in scenarioATLcollider) 
		{	
			l.enabled = false;
		}
	}

	
	/// <summary>
	/// Places CameraPivot at a fixed position for the named view, aims it at that view's Lookat
	/// target and rescales labels, then lets resetCamera clear the sub-camera's rotation when the
	/// view has changed. OnGUI calls this on every GUI event, so the pivot is set again and again.
	/// An unknown name moves nothing but still reaches resetCamera.
	/// </summary>
	private void goTo(string newView)
	{
		moveCameraTo = GameObject.Find("CameraPivot");
		
		switch(newView)
		{
			
				
		case "Overview":
			// Label scale follows distance: Overview uses 5, close views 1 to 3, Bridge 8 and Plan
			// 9.
			moveCameraTo.transform.position = new Vector3(142,181,77);
			moveCameraTo.transform.LookAt(LookatOverview);
			labels(5);
			break;
			


		case "Breakwater":
			moveCameraTo.transform.position = new Vector3(-120,10,0);
			moveCameraTo.transform.LookAt(LookatBreakwater);
			labels(1);
			break;
			
			
		case "HighStreet":
			moveCameraTo.transform.position = new Vector3(-154,4,-87);
			moveCameraTo.transform.LookAt(LookatHighStreet);
			labels(1);
			break;
			
			
		
		
		case "Harbour":
			moveCameraTo.transform.position = new Vector3(-273,62,66);
			moveCameraTo.transform.LookAt(LookatHarbour);
			labels(3);
			break;
			
			
		case "Quayside":
			moveCameraTo.transform.position = new Vector3(-314,21,-65);
			moveCameraTo.transform.LookAt(LookatQuayside);
			labels(1);
			break;
			
			
		case "Playingfield":
			moveCameraTo.transform.position = new Vector3(-314,40,-76);
			moveCameraTo.transform.LookAt(LookatPlayingfield);
			labels(2);
			break;
			
			
		case "Bridge":
			moveCameraTo.transform.position = new Vector3(-718,165,-588);
			moveCameraTo.transform.LookAt(LookatBridge);
			labels(8);
			break;
		
		
		case "Marina":
			moveCameraTo.transform.position = new Vector3(-432,58,0);
			moveCameraTo.transform.LookAt(LookatMarina);
			labels(1);
			break;
		
		
		case "Saltmarsh":
			moveCameraTo.transform.position = new Vector3(-310,25,141);
			moveCameraTo.transform.LookAt(LookatSaltmarsh);
			labels(1);
			break;
		
		
		case "Sanddune":
			moveCameraTo.transform.position = new Vector3(-218,50,230);
			moveCameraTo.transform.LookAt(LookatSanddune);
			labels(2);
			break;
		
		
		case "Beach":
			moveCameraTo.transform.position = new Vector3(-300,16,200);
			moveCameraTo.transform.LookAt(LookatBeach);
			labels(3);
			break;
		
		
		case "Plan":
			// The pivot sits 758 units above its target (-288, 0, -80) with the same X and Z, so
			// LookAt points straight down.
			moveCameraTo.transform.position = new Vector3(-288,758,-80);
			moveCameraTo.transform.LookAt(LookatPlan);
			labels(9);
			break;
		}

		// Runs after the move and compares the new view with the static prevView.
		resetCamera(newView);

	}
	

	/// <summary>
	/// Unity calls OnGUI several times per frame, once for each GUI event such as layout, repaint
	/// and input, so the style setup and the viewpoint switch below run on every call. The level
	/// and management actions fire only when a toolbar index differs from its previous value.
	/// </summary>
	void OnGUI () 
	{	
		specGUIwidth = Screen.width;
		
		GUI.skin = eaSkin;	
	
	/*****************
	*  Footer
	* ***************/
		
		myFooter.normal.background = footerBackground;
		
		// These private styles are set again on every pass, so any change made to them elsewhere
		// is overwritten here.
		myVelnoLio.fontSize = 12;
		myVelnoLio.fontStyle = FontStyle.Italic;
		myVelnoLio.alignment = TextAnchor.MiddleRight;
		myVelnoLio.normal.textColor = Color.white;
		myVelnoLio.hover.background = footerButtonHover;
		myVelnoLio.hover.textColor = Color.black;
		myVelnoLio.padding.top=2;
		myVelnoLio.padding.bottom=2;
		myVelnoLio.padding.right=15;
		
		myLicence.hover.background = footerButtonHover;
		myLicence.alignment = TextAnchor.MiddleLeft;
		myLicence.fontSize= 12;
		myLicence.normal.textColor = Color.white;
		myLicence.padding.top=2;
		myLicence.padding.bottom=2;
		myLicence.fixedWidth = 100.0f;
		
		myHelp.hover.background = footerButtonHover;
		myHelp.alignment = TextAnchor.MiddleCenter;
		myHelp.fontSize= 12;
		myHelp.normal.textColor = Color.white;
		myHelp.padding.top=2;
		myHelp.padding.bottom=2;
		myHelp.fixedWidth = 60.0f;
		
		
		myTitle.fontSize = 24;
		myTitle.normal.textColor = Color.white;
		
		typeBoxTitle.fontSize = 14;
		typeBoxTitle.fontStyle = FontStyle.Bold;
		typeBoxTitle.normal.textColor = Color.white;
		
		typeBoxButtonEnlarge.fontSize = 9;
		
		
		typeBoxButtonClose.alignment = TextAnchor.LowerCenter;
		typeBoxButtonClose.normal.textColor = Color.grey;
		typeBoxButtonClose.fontSize = 9;
		
		summaryBoxButtonClose.alignment = TextAnchor.LowerRight;
		summaryBoxButtonClose.margin.top = 3;
		
				
		styleManagementType.fontSize = 16;
		
		mySummary.fontSize = 14;
		mySummary.fontStyle = FontStyle.Bold;
		
		menuTides.alignment = TextAnchor.LowerRight;
		
		// Header area in the top-left corner, 350 × 140 px, holding the logo beside the title
		// labels.
		GUILayout.BeginArea(new Rect(10, 10, 350, 140));
		
		GUILayout.BeginHorizontal(GUIStyle.none);
		// The logo is drawn as a borderless button, and its click result is ignored.
		GUILayout.Button(logo, GUIStyle.none, GUILayout.Height(120f), GUILayout.Width(116f));
		GUILayout.BeginVertical(string.Empty, GUILayout.Height(40));
		
		GUILayout.Label("Sea Level Rise \nManagement\nModule ",myTitle);
		GUILayout.Label("v 1.2  June 2014",myCopyright);
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		
		GUILayout.EndArea();
		
		if(typeBox)
		{
			// The summary box runs from x = 360 to 10 px short of the right edge; at a width of
			// 1280 px it is 910 px wide. It shows the static level and management strings above
			// managementDesc.
			GUILayout.BeginArea(new Rect(360, 10, specGUIwidth - 370, 380));
			GUILayout.BeginVertical(mySummary);
				GUILayout.BeginHorizontal();
					GUILayout.Label(newSLRdesc);
					GUILayout.Label(newManagement);
					if (GUILayout.Button(close, summaryBoxButtonClose))
					{
						// Hides the box from the next pass; the "summary" button in the management
						// column brings it back.
						typeBox = false;
					}
				GUILayout.EndHorizontal();
			
				GUILayout.Label(managementDesc, typeBoxDescription);
			GUILayout.EndVertical();
			GUILayout.EndArea();
			
			
			}
		
		// The footer is the bottom 20 px of the screen; on a 720 px high screen it starts at y =
		// 700.
		GUILayout.BeginArea(new Rect(0,Screen.height-20,Screen.width,20));
		GUILayout.BeginHorizontal(string.Empty, myFooter);
		
			// Outside the Windows web player the licence opens as a local file; inside it, it
			// opens through the page's JavaScript.
			if (Application.platform!=RuntimePlatform.WindowsWebPlayer)  
			{
				if(GUILayout.Button ("   View Licence", myLicence))  
				{
                    ViewLicenceStandAlone();
				}
			}
			
			else
            {
                if(GUILayout.Button ("   View Licence", myLicence))  
                {
                    ViewLicence();  
                }
			}
				
			// Empty labels take up horizontal space between the footer buttons.
			GUILayout.Label(string.Empty);	
			GUILayout.Label(string.Empty);
			if (GUILayout.Button ("Help", myHelp))  
                {          
                    // Leaves this scene by name; if the scene is loaded again, the static fields
                    // still hold their earlier values.
                    Application.LoadLevel("FINAL_introduction");  
			}

			GUILayout.Label(string.Empty);
			GUILayout.Label(string.Empty);
			// The credit button uses the same platform split as the licence button.
			if(GUILayout.Button ("Developed by VelnoLio Ltd",myVelnoLio))  
			{
				if (Application.platform!=RuntimePlatform.WindowsWebPlayer)  
			    {
                   ViewVelnoLioStandAlone();
			    }
			
			    else
				{
	                ViewVelnoLio();  
				}
			}
			
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		
		// The control panel is 115 px tall and starts 140 px above the bottom; on a 720 px screen
		// it covers y = 580 to 695, ending 5 px above the footer.
		GUILayout.BeginArea(new Rect(0,Screen.height-140,specGUIwidth,115));
		GUILayout.BeginHorizontal(string.Empty);
			
			GUILayout.BeginVertical(string.Empty);
					
					GUILayout.BeginHorizontal("Box");
	
						GUILayout.Label("Sea Level Rise",GUILayout.Width(110));
						
						
						toolbarIntSLR = GUILayout.Toolbar (toolbarIntSLR, toolbarStringsSLR);
				
                        // The level is applied only when the index changes, so showSLR's rebuild
                        // runs once per selection rather than once per GUI event.
                        if(toolbarIntSLR != prevToolbarIntSLR)
                        {
                         prevToolbarIntSLR = toolbarIntSLR;
                         switch (toolbarIntSLR)
                         {
							 case 0: 
								newSLRdesc = "Present";
								showSLR(newSLRdesc,newManagement);
								
        					 	break;
							 case 1: 
								newSLRdesc = "Low";
								showSLR(newSLRdesc,newManagement);
        					 	break;
							 case 2: 
								newSLRdesc = "Medium";
								showSLR(newSLRdesc,newManagement);
        					 	
          					   break;
							   
							 case 3: 
								newSLRdesc = "High";
								showSLR(newSLRdesc,newManagement);
          					   break;                          					   
                          
        					}
                    }
					GUILayout.Label("Tides",GUILayout.Width(40));
					
					toolbarIntTide = GUILayout.Toolbar (toolbarIntTide, toolbarStringsTide, GUILayout.Width(60));
        					
					// Checked on every pass, so Update always uses the current toolbar state.
					// Choosing Off sends the tide back to startPos at once (see Update).
					switch (toolbarIntTide)
	                {
						case 0:
							currentSpeed = 0.2f;
							break;
						case 1:
							currentSpeed = 0;
							break;
					}             
				GUILayout.EndHorizontal();
					
					
				GUILayout.BeginHorizontal("Box");
					GUILayout.BeginVertical(GUILayout.Width(110));
						GUILayout.Label("Management");
						
						// The summary button appears only while the summary box is closed.
						if(!typeBox)
						{
							if(GUILayout.Button("summary",GUILayout.Width(90),GUILayout.Height(30)))
							{
								typeBox = true;
							}
						}

					
					GUILayout.EndVertical();

					
					
						
						
					// Two-column grid: the first row is HTL and NAI, the second ATL and MR. The
					// index, not the label text, drives the switch below.
					toolbarIntType = GUILayout.SelectionGrid (toolbarIntType, toolbarStringsType, 2);
					if(toolbarIntType != prevToolbarIntType)
					{
						prevToolbarIntType = toolbarIntType;
						switch (toolbarIntType)
	                	{

							case 0: 
								newManagement = "Hold the line (HTL)";
								// Sets the description for the current level before calling
								// showSLR, which then sets it again in its own branch, so both
								// tables must agree. Any other level, including Present, gets the
								// base text.
								switch(newSLRdesc)
								{
									case "Low":
									managementDesc = managementDescriptionHTL_L;
									break;
									
									case "Medium":
									managementDesc = managementDescriptionHTL_M;
									break;
									
									case "High":
									managementDesc = managementDescriptionHTL_H;
									break;
									
									default:
									managementDesc = managementDescriptionHTL;
									break;
								}
								managementDescriptionHeight = 70;
								showSLR(newSLRdesc,newManagement);
        					 	break;
							case 1: 
								newManagement = "No active intervention (NAI)";
								switch(newSLRdesc)
								{
									case "Low":
									managementDesc = managementDescriptionNAI_L;
									break;
									
									case "Medium":
									managementDesc = managementDescriptionNAI_M;
									break;
									
									case "High":
									managementDesc = managementDescriptionNAI_H;
									break;
									
									default:
									managementDesc = managementDescriptionNAI;
									break;
								}
								managementDescriptionHeight = 70;
								showSLR(newSLRdesc,newManagement);
        					 	break;
							 case 2: 
								newManagement = "Advance the line (ATL)";
								switch(newSLRdesc)
								{
									case "Low":
									managementDesc = managementDescriptionATL_L;
									break;
									
									case "Medium":
									managementDesc = managementDescriptionATL_M;
									break;
									
									case "High":
									managementDesc = managementDescriptionATL_H;
									break;
									
									default:
									managementDesc = managementDescriptionATL;

									break;
								}
								managementDescriptionHeight = 70;
								showSLR(newSLRdesc,newManagement);
          					   break;
							
							case 3: 
								newManagement = "Managed realignment (MR)";
								switch(newSLRdesc)
								{
									case "Low":
									managementDesc = managementDescriptionMR_L;
									break;
									
									case "Medium":
									managementDesc = managementDescriptionMR_M;
									break;
									
									case "High":
									managementDesc = managementDescriptionMR_H;
									break;
									
									default:
									managementDesc = managementDescriptionMR;
									break;
								}
								managementDescriptionHeight = 70;
								showSLR(newSLRdesc,newManagement);
          					   break;
						}
                    }

				GUILayout.EndHorizontal();
			GUILayout.EndVertical();
				//Viewpoints
		
			GUILayout.BeginVertical("Box");
			GUILayout.Label("View Points");
					GUILayout.BeginHorizontal(string.Empty);
					// Acted on every GUI pass, not only on change, so goTo keeps the pivot fixed
					// at the selected viewpoint.
					toolbarInt = GUILayout.SelectionGrid(toolbarInt, toolbarStrings, 4);
						switch (toolbarInt)
	                	{
							case 0: 
								goTo("Overview");
        					 	break;
							case 1: 
								goTo("Breakwater");
        					 	break;
							 case 2: 
								goTo("HighStreet");
          					   break;
							 case 3: 
								goTo("Harbour");
          					   break;

					
							case 4: 
								goTo("Quayside");
        					 	break;
							 case 5: 
								goTo("Playingfield");
          					   break;
							case 6: 
								goTo("Bridge");
        					 	break;
							case 7: 
								goTo("Marina");
        					 	break;
							 case 8: 
								goTo("Saltmarsh");
          					   break;
							 case 9: 
								goTo("Sanddune");
          					   break;
					
							case 10: 
								goTo("Beach");
        					 	break;
							 case 11: 
								goTo("Plan");
          					   break;
						}
					GUILayout.EndHorizontal();
			GUILayout.EndVertical();
			
				//Navigation


			
			GUILayout.BeginVertical("Box",GUILayout.Width(80));
				GUILayout.BeginHorizontal();
					GUILayout.Label("Rotate");
				GUILayout.EndHorizontal();
				
		    	// RepeatButton returns true on each GUI event while it is held, so the turn keeps
		    	// going for as long as the button is pressed.
		    	if (GUILayout.RepeatButton ("up"))
				{
					lookUp();
				}


				// The left and right buttons share one row, between the up and down buttons.
				GUILayout.BeginHorizontal(string.Empty);
				if (GUILayout.RepeatButton ("<"))
				{
					lookLeft(newView);
					
				}

				if (GUILayout.RepeatButton (">"))
				{
					lookRight();  
				}
				GUILayout.EndHorizontal();
				if (GUILayout.RepeatButton ("down"))
				{
					lookDown();
				}
			GUILayout.EndVertical();
        GUILayout.EndHorizontal();
		GUILayout.EndArea();
	}
}
