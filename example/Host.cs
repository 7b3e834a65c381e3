// The host: stands in for the phone and for the scenes Unity would load. It holds the level
// order, sets up in each level what its jobs need (the controller object with its script, the
// buttons' wiring, colliders, places and paths), and turns typed commands into the player's
// touches and keys. Time runs only while a command runs frames.
using System;
using System.Globalization;
using UnityEngine;

public class Host
{
	const string Usage = "commands: wait S | tap NAME | hold NAME | release NAME | drag NAME X Y | key NAME | show NAME";

	GameObject controller;

	public static void Main ()
	{
		Console.WriteLine (Usage);
		Host host = new Host ();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine ()) != null)
			try
			{
				host.Command (line);
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				// A word missing, or a number or key that cannot be read: the command does not run and the game goes on.
				Console.WriteLine (Usage);
			}
	}

	public Host ()
	{
		// One GameManager for the whole run.
		GameManager.Instance = new GameManager ();
		Application.Boot (Load);
	}

	/// <summary>Sets up the level as its scene would hold it, and gives the level's name.</summary>
	string Load (int level)
	{
		// The scene's camera, through which the drag handlers read the pointer.
		GameObject.Find ("tk2dCamera").GetComponent<Camera> ();
		switch (level)
		{
		case 0:
			Controller<mainmenu> ();
			Wire ("play", "play");
			Wire ("rate", "rate");
			Wire ("yes", "yes");
			Wire ("no", "no");
			// The quit popup waits off to the right; its answers sit on it and travel with it.
			Transform pop = Place ("pop", 10.6f, 0);
			Place ("yes", 9.6f, -1).parent = pop;
			Place ("no", 11.6f, -1).parent = pop;
			break;
		case 1:
			Controller<scene1> ();
			break;
		case 2:
			Controller<scene2> ();
			Wire ("button", "button", "btnUp");
			GameObject.Find ("button").GetComponent<tk2dButton> ().enabled = false;
			Box ("belcha", -11.0873f, 0.5377f);
			Box ("truck", -4.39f, -1.3076f);
			// The barrow waits off to the left, its load on top of it.
			Transform barrow = GameObject.Find ("trali").transform;
			barrow.position = new Vector3 (-11.845f, -2.1789f, 0);
			Box ("cement", -11.845f, -1.58f).transform.parent = barrow;
			Box ("sand", -11.845f, -1.58f).transform.parent = barrow;
			// The shovel's loads are hidden until scene2 shows them.
			foreach (string load in new[] { "bc", "bc2", "bs", "bs2" })
				GameObject.Find (load).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
			break;
		case 3:
			Controller<scene3> ();
			Box ("helicopter", -5.6343f, 1.3071f).AddComponent<collider> ();
			// Under the pits, where scene3 puts the helicopter for each: clear of it at y 0, touched at its lowest.
			float[] pits = { -7.31f, -3.74f, 1.67f, 5.37f };
			for (int i = 0; i < pits.Length; i++)
			{
				Box ("base" + (i + 1), pits[i], -1.2f);
				// The pit starts empty; scene3 grows its black fill to full height.
				GameObject.Find ("black" + (i + 1)).transform.localScale = new Vector3 (1, 0, 1);
			}
			break;
		case 4:
			Controller<scene4> ();
			Transform crane = GameObject.Find ("crane").transform;
			crane.position = new Vector3 (-16f, 0.9111f, 0);
			// The frames hang from the crane; their places lie below, clear of where it stops.
			for (int i = 1; i <= 3; i++)
			{
				Box ("frame" + i, -16f, -0.6f).transform.parent = crane;
				Box ("place" + i, -12f + 5 * i, -2.2f);
			}
			break;
		case 5:
			Controller<scene5> ();
			for (int i = 1; i <= 3; i++)
				Wire ("button" + i, "button" + i, "up" + i);
			break;
		case 6:
			Controller<scene6> ();
			Wire ("close", "close");
			// The popup starts closed; scene6 opens it.
			GameObject.Find ("pop").transform.localScale = new Vector3 (0, 0, 1);
			string[] pieces = { "grill1", "lamp1", "grill2", "lamp2" };
			float[] columns = { -6f, -3.5f, 3.5f, 6f };
			for (int i = 0; i < pieces.Length; i++)
			{
				Box (pieces[i], columns[i], -2f);
				Box ("place" + (i + 1), columns[i], 1f);
			}
			break;
		case 7:
			Controller<scene7> ();
			// The buttons wait below the screen until scene7 brings them in.
			foreach (string button in new[] { "home", "replay", "rateUs" })
			{
				Wire (button, button);
				Place (button, 0, -5);
			}
			break;
		}
		if (level >= 1 && level <= 6)
		{
			// Below the screen until the level is played.
			Wire ("next", "play");
			Place ("next", 0, -5);
		}
		if (level >= 3)
		{
			Path ("path1", -11f, 11f);
			Path ("path2", 11f, -11f);
		}
		return controller.name;
	}

	void Controller<T> () where T : MonoBehaviour
	{
		controller = GameObject.Find (typeof (T).Name);
		controller.AddComponent<T> ();
	}

	void Wire (string button, string press, string release = null)
	{
		tk2dButton wired = GameObject.Find (button).GetComponent<tk2dButton> ();
		wired.targetObject = controller;
		wired.messageName = press;
		wired.releaseMessageName = release;
	}

	static Transform Place (string name, float x, float y)
	{
		Transform placed = GameObject.Find (name).transform;
		placed.position = new Vector3 (x, y, 0);
		return placed;
	}

	static GameObject Box (string name, float x, float y)
	{
		GameObject box = Place (name, x, y).gameObject;
		box.GetComponent<BoxCollider> ();
		return box;
	}

	static void Path (string name, float fromX, float toX)
	{
		iTweenPath path = GameObject.Find (name).GetComponent<iTweenPath> ();
		path.pathName = name;
		path.nodes = new[] { new Vector3 (fromX, -2.53f, 0), new Vector3 (toX, -2.53f, 0) };
	}

	/// <summary>Runs one typed command. Each touch or key takes one frame.</summary>
	public void Command (string line)
	{
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		switch (word[0])
		{
		case "wait":
			Time.Run (Number (word[1]));
			return;
		case "tap":
			if (Shown (word[1]))
			{
				Button (word[1]).Press ();
				Button (word[1]).Release ();
			}
			break;
		case "hold":
			if (Shown (word[1]))
				Button (word[1]).Press ();
			break;
		case "release":
			Button (word[1]).Release ();
			break;
		case "drag":
			GameObject dragged = GameObject.Find (word[1]);
			Vector3 point = new Vector3 (Number (word[2]), Number (word[3]), 0);
			dragged.SendMessage ("OnMouseDown");
			Input.mousePosition = point;
			dragged.SendMessage ("OnMouseDrag");
			Time.Run (Time.deltaTime);
			dragged.SendMessage ("OnMouseUp");
			return;
		case "key":
			Input.PressKey ((KeyCode)Enum.Parse (typeof (KeyCode), word[1]));
			break;
		case "show":
			Console.WriteLine (Show (GameObject.Find (word[1])));
			return;
		default:
			Console.WriteLine (Usage);
			return;
		}
		Time.Run (Time.deltaTime);
	}

	static tk2dButton Button (string name) => GameObject.Find (name).GetComponent<tk2dButton> ();

	/// <summary>A touch reaches only what the camera shows: 6.4 either side of it and 3.6 above and below.</summary>
	static bool Shown (string name)
	{
		Vector3 at = GameObject.Find (name).transform.position, view = GameObject.Find ("tk2dCamera").transform.position;
		return Math.Abs (at.x - view.x) <= 6.4f && Math.Abs (at.y - view.y) <= 3.6f;
	}

	static float Number (string text) => float.Parse (text, CultureInfo.InvariantCulture);

	/// <summary>One line of what the object holds; it adds no parts.</summary>
	static string Show (GameObject shown)
	{
		Transform t = shown.transform;
		string line = shown.name + ": position " + Format (t.position) + " scale " + Format (t.localScale) + " angle " + Format (t.eulerAngles.z);
		foreach (tk2dSprite sprite in shown.GetComponents<tk2dSprite> ())
			line += " alpha " + Format (sprite.color.a);
		foreach (tk2dButton button in shown.GetComponents<tk2dButton> ())
			line += button.enabled ? " button enabled" : " button disabled";
		foreach (AudioSource sound in shown.GetComponents<AudioSource> ())
			line += sound.isPlaying ? " sound playing" : " sound stopped";
		foreach (ParticleSystem particles in shown.GetComponents<ParticleSystem> ())
			line += particles.isPlaying ? " particles playing" : " particles stopped";
		return line;
	}

	static string Format (float value) => value.ToString ("0.###", CultureInfo.InvariantCulture);

	static string Format (Vector3 v) => "(" + Format (v.x) + ", " + Format (v.y) + ", " + Format (v.z) + ")";
}
