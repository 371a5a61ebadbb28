using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What the scripts let their user do, through the example's levels on the Unity stand-in.
public class JobTests
{
	const string Accept = "By using this product you accept the terms of the license.   ACCEPT & CONTINUE >>";
	readonly StringWriter output = new StringWriter();
	List<string> screen;

	void Open(string level, RuntimePlatform platform = RuntimePlatform.WindowsPlayer, List<(string name, Action build)> levels = null)
	{
		// The console is redirected before the level is built, so lines printed from Awake and
		// OnEnable are captured too, since AddComponent sends these during the build.
		Console.SetOut(output);
		Application.platform = platform;
		Player.Open(levels ?? Program.Levels(), level);
		screen = Player.Frame(null);
	}

	// each click in a frame of its own, then the frame after the last
	void Click(params string[] texts)
	{
		foreach (string text in texts)
			Player.Frame(text);
		// The trailing empty frame shows the state after the last click, including a level that
		// the click frame asked for, because LoadLevel takes effect only at the end of that frame;
		// Click() with no texts runs just this frame.
		screen = Player.Frame(null);
	}

	static bool Shown(string name) { return GameObject.Find(name).renderer.enabled; }
	static bool Solid(string name) { return GameObject.Find(name).GetComponent<Collider>().enabled; }
	static bool TerrainOn(string name) { return GameObject.Find(name).GetComponent<Terrain>().enabled; }
	static Quaternion Rotation(string name) { return GameObject.Find(name).transform.localRotation; }

	void RunTo(float time)
	{
		// Time.time is frameCount × 0.02, and each frame reads it before frameCount grows. After
		// Open, frameCount is 1, so RunTo(0.1f) runs the frames at 0.02 to 0.1 and stops when time
		// reaches 0.12; the 0.001 margin keeps float rounding of 5 × 0.02f from skipping the 0.1
		// frame.
		while (Time.time <= time + 0.001f)
			Player.Frame(null);
	}

	// the file that an OpenURL line names exists
	void AssertOpened(string file)
	{
		// dataPath is the working directory plus /Assets, so File.Exists passes only when the
		// tests run from the folder that holds Assets/StreamingAssets.
		string path = Application.dataPath + "/StreamingAssets/" + file;
		Assert.Contains("OpenURL " + path + "\n", output.ToString());
		Assert.True(File.Exists(path));
	}

	void OpenTitlePage(int page)
	{
		Open("FINAL_introduction");
		// The range keeps the clicks that lead to the page: page 1 takes none, page 2 takes
		// Accept, and page 3 takes Accept and then Next page >>; page 4 or more throws
		// ArgumentOutOfRangeException.
		Click(new[] { Accept, "Next page >>" }[..(page - 1)]);
	}

	[Fact]
	public void AcceptLicence()
	{
		Open("FINAL_introduction");
		Assert.Equal(new[] { "logo", "[View Licence]", "[" + Accept + "]", "[Quit]", "© Copyright. Shoreline Trust", "[Developed by VelnoLio Ltd]" }, screen);
		Click(Accept);
		Assert.Equal(new[] { "screenshot", "[View Licence]", "[Next page >>]", "[Quit]" }, screen.GetRange(0, 4));
	}

	[Fact]
	public void PageThroughIntroduction()
	{
		OpenTitlePage(2);
		Click("Next page >>");
		Assert.Equal(new[] { "surge", "[View Licence]", "[Load application >>]", "[Quit]" }, screen.GetRange(0, 4));
	}

	[Fact]
	public void LoadApplication()
	{
		OpenTitlePage(3);
		// Player.Frame is called directly to read the click frame's own screen; the level loads at
		// the end of that frame, so the next frame already belongs to FINAL_main.
		Assert.Contains("Maps have been fully downloaded.\nPlease wait whilst program starts up ...", Player.Frame("Load application >>"));
		Assert.Contains("LoadLevel FINAL_main", output.ToString());
		Assert.Contains("v 1.2  June 2014", Player.Frame(null));
	}

	[Fact]
	public void LoadApplicationStaysWhileMainLevelNotDownloaded()
	{
		// Only FINAL_introduction is kept, so CanStreamedLevelBeLoaded("FINAL_main") is false and
		// its stream progress is 0.
		Open("FINAL_introduction", levels: Program.Levels().GetRange(0, 1));
		Click(Accept, "Next page >>", "Load application >>");
		Assert.Contains("Please wait.\nPercentage downloaded = 0%", screen);
		Assert.Contains("[Load application >>]", screen);
		Assert.DoesNotContain("LoadLevel", output.ToString());
	}

	[Fact]
	public void ViewLicenceOnEveryPage()
	{
		for (int page = 1; page <= 3; page++)
		{
			OpenTitlePage(page);
			output.GetStringBuilder().Clear();
			Click("View Licence");
			AssertOpened("Z25525_DRANONIX_CoastalCommunities2150Visualisations_FINAL.pdf");
		}
	}

	[Fact]
	public void QuitOnEveryPage()
	{
		for (int page = 1; page <= 3; page++)
		{
			OpenTitlePage(page);
			Assert.False(Player.quit);
			Click("Quit");
			Assert.True(Player.quit);
		}
	}

	[Fact]
	public void DevelopedByOnTitleScreen()
	{
		Open("FINAL_introduction");
		Click("Developed by VelnoLio Ltd");
		Assert.Contains("ExternalEval window.open('http://www.VelnoLio.example/','VelnoLio')", output.ToString());
	}

	[Fact]
	public void OpenMainScreen()
	{
		Open("FINAL_main");
		Click();
		Assert.False(GameObject.Find("Main").GetComponent<BlurEffect>().enabled);
		Assert.False(Shown("HTL_Lg") || Shown("MR_L_Houseboats") || Solid("HTL_L_Labels"));
		Assert.True(TerrainOn("TerrainMain") && !TerrainOn("TerrainHTL_L"));
		Assert.True(Shown("SLR_HTL_P") && Shown("PRESENT"));
		Assert.Contains("[*Present] [Low] [Medium] [High]", screen);
		Assert.Contains("[*Hold the line] [No active intervention ] [Advance the line] [Managed realignment]", screen);
		Assert.Equal(new[] { "Present", "Hold the line (HTL)", "[close]" }, screen.GetRange(screen.IndexOf("[close]") - 2, 3));
		Assert.StartsWith("The Hold the line (HTL) scenario", screen[screen.IndexOf("[close]") + 1]);
		Assert.Contains("Sea Level Rise \nManagement\nModule ", screen);
		Assert.Contains("v 1.2  June 2014", screen);
	}

	[Fact]
	public void ChooseSeaLevel()
	{
		Open("FINAL_main");
		Click("Low");
		Assert.Contains("Low", screen);
		Assert.True(Shown("SLR_HTL_L") && Shown("HTL_Lg") && Shown("HTL_LMHg") && Solid("HTL_L_Labels"));
		Assert.True(TerrainOn("TerrainHTL_L") && !TerrainOn("TerrainMain"));
		Assert.False(Shown("SLR_HTL_P") || Shown("PRESENT"));
		// The flag is static and other tests change it, so it is compared with its own value from
		// before the click: choosing the sea level already chosen must leave it as it was.
		bool changed = PopupSingle.SlrORManagementChanged;
		Click("Low");
		Assert.Equal(changed, PopupSingle.SlrORManagementChanged);
	}

	[Fact]
	public void ChooseManagementApproach()
	{
		Open("FINAL_main");
		Click("Low", "No active intervention");
		Assert.Contains("No active intervention (NAI)", screen);
		Assert.Contains("Sea level has risen by 1 metre from the present causing more frequent flooding", screen[screen.IndexOf("[close]") + 1]);
		Assert.True(Shown("SLR_NAI_L") && Shown("NAI_Lg") && Solid("NAI_L_Labels"));
		Assert.False(Shown("HTL_Lg"));
	}

	[Fact]
	public void DescriptionFollowsSeaLevel()
	{
		Open("FINAL_main");
		Click("Managed realignment");
		Assert.StartsWith("Unlike NAI or HTL", screen[screen.IndexOf("[close]") + 1]);
		Click("High");
		Assert.Contains("The breakwater that provided protection", screen[screen.IndexOf("[close]") + 1]);
		Click("Advance the line");
		Assert.Contains("the aged barrier gates failed", screen[screen.IndexOf("[close]") + 1]);
		Click("Medium");
		Assert.Contains("the barrier, while still containing extreme water levels", screen[screen.IndexOf("[close]") + 1]);
	}

	[Fact]
	public void CloseAndReopenSummary()
	{
		Open("FINAL_main");
		Click("close");
		Assert.DoesNotContain("[close]", screen);
		Assert.Contains("[summary]", screen);
		Click("summary");
		Assert.Contains("[close]", screen);
		Assert.DoesNotContain("[summary]", screen);
	}

	[Fact]
	public void Tides()
	{
		Open("FINAL_main");
		Player.Wait(1);
		float y = GameObject.Find("SLR").transform.position.y;
		Assert.InRange(y, 0.01f, 2);
		Player.Wait(1);
		Assert.NotEqual(y, GameObject.Find("SLR").transform.position.y);
		Click("Off");
		Player.Wait(1);
		Assert.Equal(0, GameObject.Find("SLR").transform.position.y);
	}

	[Fact]
	public void ViewPoints()
	{
		Open("FINAL_main");
		Click(">", "Harbour");
		Transform pivot = GameObject.Find("CameraPivot").transform;
		Quaternion q = pivot.localRotation;
		// This is the pivot's forward axis: (0, 0, 1) turned by the unit quaternion q, read from
		// the third column of q's rotation matrix.
		Vector3 forward = new Vector3(2 * (q.x * q.z + q.w * q.y), 2 * (q.y * q.z - q.w * q.x), 1 - 2 * (q.x * q.x + q.y * q.y));
		Vector3 toPoint = new Vector3(-187 + 273, -13 - 62, -42 - 66);
		Assert.Equal(new Vector3(-273, 62, 66), pivot.position);
		// toPoint runs from the pivot at (-273, 62, 66) to (-187, -13, -42), giving (86, -75,
		// -108). Dividing the dot product by that vector's length gives the cosine of the angle to
		// forward, and a value of 1 to four decimals means the pivot looks straight at the point.
		Assert.Equal(1, (forward.x * toPoint.x + forward.y * toPoint.y + forward.z * toPoint.z) / Math.Sqrt(86 * 86 + 75 * 75 + 108 * 108), 4);
		Assert.Equal(new Vector3(3, 3, 1), GameObject.Find("HTL_L_Labels").transform.localScale);
		Assert.Equal(Quaternion.identity, Rotation("SubCamera"));
		Click(">", "Harbour");
		Assert.NotEqual(Quaternion.identity, Rotation("SubCamera"));
	}

	[Fact]
	public void Rotate()
	{
		Open("FINAL_main");
		// One frame's turn is 5 × deltaTime = 0.1°, and Axis puts sin of half that angle into the
		// quaternion's axis component; "up" gives the negative of this on x.
		float step = (float)Math.Sin(5 * Time.deltaTime * Math.PI / 360);
		Click("up");
		Assert.Equal(-step, Rotation("SubCamera").x, 5);
		Click("down");
		Assert.Equal(0, Rotation("SubCamera").x, 5);
		Click(">");
		Assert.Equal(step, Rotation("SubCamera").y, 5);
		Click("<");
		Assert.Equal(0, Rotation("SubCamera").y, 5);
	}

	[Fact]
	public void ViewLicenceOnMainScreen()
	{
		Open("FINAL_main");
		Click("View Licence");
		AssertOpened("Z25525_DRANONIX_ShorelineManagementOptionsSimulation.pdf");
	}

	[Fact]
	public void DevelopedByOnMainScreen()
	{
		Open("FINAL_main");
		Click("Developed by VelnoLio Ltd");
		AssertOpened("VelnoLio.pdf");
	}

	[Fact]
	public void FooterOnWebPlayer()
	{
		Open("FINAL_main", RuntimePlatform.WindowsWebPlayer);
		Click("View Licence", "Developed by VelnoLio Ltd");
		// On the web player both links go through ExternalEval window.open instead of OpenURL, and
		// Equal also proves that nothing else was printed.
		Assert.Equal("ExternalEval window.open('http://www.VelnoLio.example/cc2150/StreamingAssets/Z25525_DRANONIX_ShorelineManagementOptionsSimulation.pdf','Z25525_DRANONIX_ShorelineManagementOptionsSimulation.pdf')\n"
			+ "ExternalEval window.open('http://www.VelnoLio.example/','VelnoLio')\n", output.ToString());
	}

	[Fact]
	public void Help()
	{
		Open("FINAL_main");
		Click("Help");
		Assert.Contains("LoadLevel FINAL_introduction", output.ToString());
		Assert.Contains("[" + Accept + "]", screen);
	}

	[Fact]
	public void MoveDemo()
	{
		Open("iTween_samples");
		Transform cube = GameObject.Find("MoveCube").transform;
		RunTo(0.1f);
		Assert.Equal(0, cube.position.x, 3);
		RunTo(0.3f);
		// 2/128 is 2 × 2^-7, which is the value iTween's easeInOutExpo curve gives at p = 0.2:
		// 2^(20 × 0.2 − 10) / 2 = 2^-7.
		Assert.Equal(2 / 128f, cube.position.x, 3);
		RunTo(1.1f);
		Assert.Equal(2, cube.position.x, 3);
		RunTo(2.1f);
		Assert.Equal(0, cube.position.x, 2);
	}

	[Fact]
	public void RotateDemo()
	{
		Open("iTween_samples");
		// For a turn about x alone, q = (sin(a/2), 0, 0, cos(a/2)), so 2·atan2(x, w) gives the
		// angle a, converted to degrees.
		Func<double> angle = () => 2 * Math.Atan2(Rotation("RotateCube").x, Rotation("RotateCube").w) * 180 / Math.PI;
		RunTo(1.3f);
		// The 93–94° window catches easeInOutBack overshooting its end value before it settles at
		// 90° at 1.4 s.
		Assert.InRange(angle(), 93, 94);
		RunTo(1.4f);
		Assert.Equal(90, angle(), 2);
		RunTo(2.4f);
		Assert.Equal(0, angle(), 2);
	}

	[Fact]
	public void SampleInfo()
	{
		Open("iTween_samples");
		Assert.Equal(new[] {
			"iTween can spin, shake, punch, move, handle audio, fade color and transparency \nand much more with each task needing only one line of code.",
			"iTween works with C#, JavaScript and Boo. For full documentation and examples visit:",
			"[http://itween.pixelplacement.com]" }, screen);
		Click("http://itween.pixelplacement.com");
		Assert.Equal("OpenURL http://itween.pixelplacement.com\n", output.ToString());
	}
}
