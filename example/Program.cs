// The start: plays the host's part on the Unity stand-in. It gives the levels in build order,
// with blank placeholders for the scene objects, and feeds the frames clicks from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	// FINAL_main's placeholders: parent, tag, then the names
	static readonly string[] placeholders = {
		"-|Untagged|scenarios SLR CameraPivot BuildingsFrontRow quayChannel_new Steyning110 TerrainMain",
		"-|middle|middle",
		"-|back|back",
		"-|otherTerrain|TerrainHTL_L TerrainHTL_M TerrainHTL_H TerrainNAI_M TerrainNAI_H TerrainMR_M TerrainATL_H",
		"scenarios|Untagged|PRESENT MR_L_Houseboats HTL_LMHg HTL_Lg HTL_Mg HTL_Hg NAI_Lg NAI_Mg NAI_Hg MR_Lg MR_Mg MR_Hg ATL_Lg ATL_Mg ATL_Hg",
		"scenarios|label|PRESENT_Labels HTL_L_Labels HTL_M_Labels HTL_H_Labels NAI_L_Labels NAI_M_Labels NAI_H_Labels MR_L_Labels MR_M_Labels MR_H_Labels ATL_L_Labels ATL_M_Labels ATL_H_Labels",
		"SLR|Untagged|SLR_HTL_P",
		"SLR|SLR|SLR_HTL_L SLR_HTL_M SLR_HTL_H SLR_NAI_L SLR_NAI_M SLR_NAI_H SLR_MR_L SLR_MR_M SLR_MR_H SLR_ATL_L SLR_ATL_M SLR_ATL_H",
		"CameraPivot|Untagged|SubCamera",
	};

	// the levels in build order
	public static List<(string name, Action build)> Levels()
	{
		return new List<(string name, Action build)> {
			("FINAL_introduction", () => Add<TitleScreen>("TitleScreen").gameObject.AddComponent<GUIText>()),
			("FINAL_main", BuildMain),
			("iTween_samples", () => { Add<MoveSample>("MoveCube"); Add<RotateSample>("RotateCube"); Add<SampleInfo>("SampleInfo"); }),
		};
	}

	static void BuildMain()
	{
		foreach (string[] row in placeholders.Select(p => p.Split('|')))
			foreach (string name in row[2].Split(' '))
			{
				GameObject placeholder = new GameObject(name);
				placeholder.tag = row[1];
				if (row[0] != "-")
					placeholder.transform.parent = GameObject.Find(row[0]).transform;
				placeholder.AddComponent<Renderer>();
				placeholder.AddComponent<Collider>();
				if (name.StartsWith("Terrain"))
					placeholder.AddComponent<Terrain>();
			}
		GameObject main = new GameObject("Main");
		main.AddComponent<BlurEffect>();
		Add<GUILayoutGenericButtons>(main).endPos = new Vector3(0, 2, 0);
	}

	static T Add<T>(string name) where T : MonoBehaviour, new()
	{
		return Add<T>(new GameObject(name));
	}

	// the script, with a blank texture named after each of its texture fields
	static T Add<T>(GameObject gameObject) where T : MonoBehaviour, new()
	{
		T script = gameObject.AddComponent<T>();
		foreach (var field in typeof(T).GetFields().Where(f => typeof(Texture).IsAssignableFrom(f.FieldType)))
			field.SetValue(script, new Texture2D { name = field.Name });
		return script;
	}

	// args: the level to open (else level 0), the platform to play as (else a standalone player)
	static void Main(string[] args)
	{
		List<(string name, Action build)> levels = Levels();
		if (args.Length > 1)
			Application.platform = Enum.Parse<RuntimePlatform>(args[1]);
		Player.Open(levels, args.Length > 0 ? args[0] : levels[0].name);
		Console.WriteLine("--- frame 0");
		Player.Frame(null).ForEach(Console.WriteLine);
		string line;
		while (!Player.quit && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			Console.WriteLine("--- frame {0}: {1}", Player.frameCount, line);
			if (line == "scene")
				foreach (GameObject o in Player.objects)
					Console.WriteLine("{0} {1} {2} {3} {4}", o.name, o.transform.position, o.transform.localRotation, o.transform.localScale,
						string.Join(" ", o.GetComponents<Behaviour>().Select(b => b.GetType().Name + (b.enabled ? ":on" : ":off"))));
			else if (line.StartsWith("wait "))
				Player.Wait(float.Parse(line.Substring(5))).ForEach(Console.WriteLine);
			else
				Player.Frame(line == string.Empty ? null : line).ForEach(Console.WriteLine);
		}
	}
}
