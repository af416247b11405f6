// Does the host's part, which Unity plays for the real game: it builds the three scenes in
// build order as their scene files would, and turns typed commands into button presses, keys
// and passing time.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Program
{
	public static void Main ()
	{
		Build ();
		Console.WriteLine ("Type a button (PlayButton, Next2Function, Stage1, OpenURL <address>), wait <seconds>, key Escape or show.");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
		{
			Console.Write (Do (line));
		}
	}

	/// <summary>
	/// Registers the scenes by build index (0 boot, 1 menu, 2 race) and loads the boot scene.
	/// </summary>
	public static void Build ()
	{
		Engine.scenes = new Action[] { Boot, Menu, Race };
		Engine.quit = false;
		Engine.Load (0);
	}

	static void Boot ()
	{
		new GameObject ("Loading").AddComponent<Loading> ();
	}

	static void Menu ()
	{
		MenuManager menu = Fill (new GameObject ("MenuManager").AddComponent<MenuManager> ());
		menu.carsspecs = Enumerable.Range (1, 5).Select (i => new GameObject ("carsspecs" + i)).ToArray ();
		foreach (GameObject car in new[] { menu.Car1, menu.Car2, menu.Car3, menu.Car4, menu.Car5 })
		{
			car.AddComponent<MenuCarRotating> ();
		}
		// The scene keeps these hidden until the scripts show them.
		foreach (GameObject hidden in menu.carsspecs.Append (menu.Tippanel).Append (menu.notAvailablePanel))
		{
			hidden.SetActive (false);
		}
	}

	static void Race ()
	{
		GameManager race = Fill (new GameObject ("GameManager").AddComponent<GameManager> ());
		race.sky = Enumerable.Range (1, 4).Select (i => new Material { name = "Sky" + i }).ToArray ();
		race.PausePanal.AddComponent<Animator> ();
		race.PausePanal.AddComponent<PauseAnim> ();
		new GameObject ("watchvideo") { tag = "watchvideo" };
	}

	/// <summary>
	/// Gives each GameObject, Text and Image field an object named after the field, as the
	/// scene file does.
	/// </summary>
	static T Fill<T> (T script)
	{
		foreach (FieldInfo field in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType == typeof (GameObject))
			{
				field.SetValue (script, new GameObject (field.Name));
			}
			if (field.FieldType == typeof (Text))
			{
				field.SetValue (script, new GameObject (field.Name).AddComponent<Text> ());
			}
			if (field.FieldType == typeof (Image))
			{
				field.SetValue (script, new GameObject (field.Name).AddComponent<Image> ());
			}
		}
		return script;
	}

	/// <summary>
	/// Carries out one typed command and returns what it prints.
	/// </summary>
	public static string Do (string line)
	{
		string[] words = line.Trim ().Split (' ', 2);
		string argument = words.Length > 1 ? words [1].Trim () : null;
		if (words [0] == "")
		{
			return "";
		}
		if (words [0] == "show")
		{
			return Show ();
		}
		if (words [0] == "wait")
		{
			float seconds;
			if (!float.TryParse (argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			{
				return "wait takes seconds, such as wait 2.5\n";
			}
			for (int frame = (int) Math.Round (seconds * 60); frame > 0 && !Engine.quit; frame--)
			{
				Engine.Step (1 / 60f);
			}
			return "";
		}
		if (words [0] == "key")
		{
			KeyCode key;
			if (!Enum.TryParse (argument, out key))
			{
				return "no key " + argument + "; there is Escape\n";
			}
			Input.held.Add (key);
			Engine.Step (1 / 60f);
			Input.held.Clear ();
			return "";
		}
		return Press (words [0], argument);
	}

	/// <summary>
	/// Calls the button's method the way its On Click does. LockButton lies over the button that
	/// calls StagesPanalShow, and LockN over the button that calls StageN.
	/// </summary>
	static string Press (string name, string argument)
	{
		string cover = name == "StagesPanalShow" ? "LockButton" : name.StartsWith ("Stage") ? "Lock" + name.Substring (5) : null;
		if (cover != null && GameObject.Find (cover) != null)
		{
			return name + " lies under " + cover + " and can't be pressed\n";
		}
		foreach (MonoBehaviour script in Engine.objects.SelectMany (o => o.GetComponents<MonoBehaviour> ()))
		{
			MethodInfo method = script.GetType ().GetMethod (name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (method != null)
			{
				method.Invoke (script, method.GetParameters ().Length == 1 ? new object[] { argument } : null);
				return "";
			}
		}
		return "no command or button " + name + " in this scene\n";
	}

	/// <summary>
	/// The screen: the scene's index, each active object with its text, fill, turn or animator
	/// state, the skybox and the time scale.
	/// </summary>
	static string Show ()
	{
		StringBuilder screen = new StringBuilder ("scene " + Application.loadedLevel + "\n");
		foreach (GameObject shown in Engine.objects.Where (o => o.activeSelf))
		{
			screen.Append (shown.name);
			Text text = shown.GetComponent<Text> ();
			Image image = shown.GetComponent<Image> ();
			Animator animator = shown.GetComponent<Animator> ();
			if (text != null)
			{
				screen.Append (" text " + text.text);
			}
			if (image != null)
			{
				screen.Append (" fill " + image.fillAmount.ToString ("0.00", CultureInfo.InvariantCulture));
			}
			if (shown.transform.eulerAngles.y != 0)
			{
				screen.Append (" turn " + shown.transform.eulerAngles.y.ToString ("0.0", CultureInfo.InvariantCulture));
			}
			if (animator != null && animator.state != null)
			{
				screen.Append (" state " + animator.state);
			}
			screen.Append ("\n");
		}
		screen.Append ("skybox " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name) + "\n");
		return screen.Append ("time scale " + Time.timeScale.ToString (CultureInfo.InvariantCulture) + "\n").ToString ();
	}
}
