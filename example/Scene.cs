// The host's part that Unity plays in the game: lays out each scene in code, with the objects and
// Inspector values a scene file would hold, runs its frames at a fixed frame time on the stand-in
// engine (stubs/) and passes on typed input. README lists the inputs.
using System;
using System.Globalization;
using System.Linq;
using iGUI;
using UnityEngine;
using static System.FormattableString;

public class Scene
{
	/// <summary>
	/// Pairs the scene's main script with a closure that reads the scene's objects into one state
	/// line. Open builds a fresh stage, Run turns each input line into engine input plus frames,
	/// and the closure reports afterwards. All engine state is static, so only the most recently
	/// opened scene is live.
	/// </summary>
	public const float FrameTime = 0.02f;

	/// <summary>
	/// The script that set writes to, and that tests cast to its own type to read fields.
	/// </summary>
	public readonly MonoBehaviour script;
	/// <summary>
	/// Each layout builds this as a closure over its own objects; Run calls it only after an input
	/// was applied.
	/// </summary>
	readonly Func<string> state;
	/// <summary>
	/// Set only for menu scenes; when present, click goes to this iGUI button rather than through
	/// GUI.Button in a frame.
	/// </summary>
	readonly iGUIButton button;
	readonly iGUIDropDownList dropDown;

	Scene(MonoBehaviour script, Func<string> state, iGUIButton button = null, iGUIDropDownList dropDown = null)
	{
		this.script = script;
		this.state = state;
		this.button = button;
		this.dropDown = dropDown;
	}

	/// <summary>Lays out the named scene on an empty stage, or gives null for an unknown name.</summary>
	public static Scene Open(string name)
	{
		// Each arm is a method group; Menu<T> picks which menu script type sits on the root.
		Func<Scene> layOut = name switch
		{
			"weather" => Weather,
			"showcase" => Showcase,
			"menu" => Menu<iGUICode_Menu>,
			"heli" => Menu<thisonefor_heli>,
			_ => null,
		};
		// Returns before Reset, so an unknown name leaves the current stage and any open Scene
		// untouched.
		if (layOut == null)
			return null;
		// Must come before the layout: every new GameObject registers itself in PlayerLoop's
		// object list and AddComponent runs Awake at once, so clearing afterwards would drop the
		// new scene.
		PlayerLoop.Reset();
		// A fixed seed makes every Random.Range draw, and so each weather roll, repeat from run to
		// run.
		UnityEngine.Random.InitState(1);
		return layOut();
	}

	/// <summary>Runs one input, and gives the line of what the scene then shows.</summary>
	public string Run(string line)
	{
		// Splits into at most two parts, verb and rest: "key LeftArrow 3" gives "key" and
		// "LeftArrow 3". A blank line gives no words and is reported as unknown.
		var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		var arg = words.Length > 1 ? words[1] : "";
		return words.Length > 0 && Apply(words[0], arg) ? state() : "unknown input: " + line;
	}

	bool Apply(string verb, string arg)
	{
		// Shared by the when clauses below; each case that reads it assigns it first.
		int number;
		switch (verb)
		{
			// Zero is accepted and runs no frame, so the line shows the state unchanged.
			case "frames" when int.TryParse(arg, out number) && number >= 0:
				Frames(number);
				return true;
			case "key":
				// Accepts "KEY" or "KEY COUNT"; Enum.IsDefined rejects numerals such as "7", which
				// Enum.TryParse turns into an undefined KeyCode.
				var words = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				number = 1;
				if (words.Length == 0 || words.Length > 2 || !Enum.TryParse(words[0], out KeyCode key) || !Enum.IsDefined(key)
					|| words.Length == 2 && (!int.TryParse(words[1], out number) || number < 1))
					return false;
				// Hold marks the key both held and pressed; the first frame's EndFrame clears
				// pressed, so GetKeyDown is true in that frame only, while GetKey stays true for
				// all count frames until Release.
				PlayerLoop.Hold(key);
				Frames(number);
				PlayerLoop.Release(key);
				return true;
			// These cases only queue input for the next frame; the break leads to the single frame
			// after the switch that consumes it.
			case "touch" when int.TryParse(arg, out number) && number >= 0:
				PlayerLoop.Fingers(number);
				break;
			case "type" when arg != "":
				PlayerLoop.Type(arg);
				break;
			// Cases are tried in order: with no iGUI button this queues a GUI.Button click by
			// label prefix; with one, the next case matches on the button's name prefix, so "click
			// button" reaches button1. A menu click that matches nothing falls to default.
			case "click" when arg != "" && button == null:
				PlayerLoop.Click(arg);
				break;
			case "click" when button != null && button.gameObject.name.StartsWith(arg, StringComparison.Ordinal):
				button.Click();
				break;
			// Any integer, negative or past the list, is stored and raised as is.
			case "select" when dropDown != null && int.TryParse(arg, out number):
				dropDown.Select(number);
				break;
			// Invariant culture, so "0.5" parses the same under any locale.
			case "slide" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var value):
				PlayerLoop.Drag(value);
				break;
			// Set applies at once and runs no frame.
			case "set":
				return Set(arg);
			default:
				return false;
		}
		// One frame consumes the queued input; EndFrame then drops whatever no control read, such
		// as a click on a button that was not drawn.
		Frames(1);
		return true;
	}

	/// <summary>
	/// Each call to PlayerLoop.Frame advances Time.time by 0.02 s, so 50 frames make one second;
	/// for example, 250 frames are 5 seconds.
	/// </summary>
	void Frames(int count)
	{
		for (var i = 0; i < count; i++)
			PlayerLoop.Frame(FrameTime);
	}

	/// <summary>Sets a public field of the scene's script, as the Inspector does.</summary>
	bool Set(string arg)
	{
		// Needs exactly two words; GetField(string) finds only public fields, so private ones and
		// unknown names give false.
		var words = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var field = words.Length == 2 ? script.GetType().GetField(words[0]) : null;
		if (field == null)
			return false;
		try
		{
			// Convert.ChangeType parses "true", "12" or "0.5" into bool, int or float. A field of
			// a type such as Color, which is not IConvertible, throws InvalidCastException and
			// gives false.
			field.SetValue(script, Convert.ChangeType(words[1], field.FieldType, CultureInfo.InvariantCulture));
			return true;
		}
		catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
		{
			return false;
		}
	}

	/// <summary>
	/// The new GameObject registers itself with the PlayerLoop, and AddComponent runs Awake on T,
	/// both before the caller sets any field.
	/// </summary>
	static T With<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// Gives the object a renderer with its own material named after it, so the state line can read
	/// its colour and name.
	/// </summary>
	static GameObject Shown(string name)
	{
		var renderer = With<MeshRenderer>(name);
		renderer.sharedMaterial = new Material(name);
		return renderer.gameObject;
	}

	static GameObject Sound(string name)
	{
		var source = With<AudioSource>(name);
		// An AudioSource starts at volume 1, so each sound here is made to start silent.
		source.volume = 0;
		return source.gameObject;
	}

	static Scene Weather()
	{
		// Lays out the weather system with every object its fields point at, then the Inspector
		// values; thunder sits on the same GameObject but starts disabled.
		var system = new GameObject("Weather System");
		var weather = system.AddComponent<UniStormWeatherSystem_JS>();
		var thunder = system.AddComponent<UniStormThunder_JS>();
		thunder.enabled = false;
		weather.sun = With<Light>("Sun");
		weather.moon = With<Light>("Moon");
		weather.cameraThing = With<Camera>("Main Camera").gameObject;
		weather.starSphere = Shown("Star Sphere");
		weather.moonObject = Shown("Moon Object");
		weather.horizonObject = Shown("Horizon");
		weather.lightClouds1 = Shown("lightClouds1");
		weather.lightClouds2 = Shown("lightClouds2");
		weather.lightClouds3 = Shown("lightClouds3");
		weather.highClouds1 = Shown("highClouds1");
		weather.highClouds2 = Shown("highClouds2");
		weather.mostlyCloudyClouds = Shown("mostlyCloudyClouds");
		weather.heavyClouds = Shown("heavyClouds");
		weather.heavyCloudsLayer1 = Shown("heavyCloudsLayer1");
		// Assigns moonPhase1 to moonPhase9 by reflection; a missing field would make GetField
		// return null and throw here.
		for (var phase = 1; phase <= 9; phase++)
			typeof(UniStormWeatherSystem_JS).GetField("moonPhase" + phase).SetValue(weather, new Material("moonPhase" + phase));
		weather.SkyBoxMaterial1 = new Material("Skybox 1");
		weather.SkyBoxMaterial2 = new Material("Skybox 2");
		weather.rain = With<ParticleEmitter>("Rain").gameObject;
		weather.snow = With<ParticleEmitter>("Snow").gameObject;
		weather.windyLeaves = With<ParticleEmitter>("Windy Leaves").gameObject;
		weather.butterflies = With<ParticleEmitter>("Butterflies").gameObject;
		weather.mistCloud = With<ParticleEmitter>("Mist Cloud").gameObject;
		weather.snowObject = Shown("Snow Object");
		weather.rainSound = Sound("Rain Sound");
		weather.windSound = Sound("Wind Sound");
		weather.windSnowSound = Sound("Wind Snow Sound");

		weather.dayLength = 120;
		weather.cloudSpeed = 5;
		weather.heavyCloudSpeed = 8;
		weather.starMoveSpeed = 1;
		weather.sunIntensity = 2;
		weather.maxSunIntensity = 2;
		weather.sunAngle = 10;
		weather.fogDensity = 0.0005f;
		weather.NightAmbientLight = new Color(0.1f, 0.1f, 0.2f);
		weather.DuskAmbientLight = new Color(0.5f, 0.35f, 0.3f);
		weather.MorningAmbientLight = new Color(0.6f, 0.55f, 0.5f);
		weather.MiddayAmbientLight = new Color(0.8f, 0.8f, 0.8f);
		weather.backgroundNightColor = new Color(0.02f, 0.02f, 0.08f);
		weather.backgroundDuskColor = new Color(0.6f, 0.35f, 0.25f);
		weather.backgroundMorningColor = new Color(0.55f, 0.65f, 0.8f);
		weather.backgroundMiddayColor = new Color(0.4f, 0.6f, 0.9f);
		weather.SunNight = new Color(0.1f, 0.1f, 0.2f);
		weather.SunDusk = new Color(0.9f, 0.5f, 0.3f);
		weather.SunMorning = new Color(1, 0.85f, 0.7f);
		weather.SunDay = new Color(1, 1, 0.95f);
		weather.horizonNight = new Color(0.05f, 0.05f, 0.1f);
		weather.horizonDusk = new Color(0.8f, 0.45f, 0.3f);
		weather.horizonMorning = new Color(0.8f, 0.75f, 0.7f);
		weather.horizonDay = new Color(0.7f, 0.8f, 0.95f);
		weather.fogNightColor = new Color(0.05f, 0.05f, 0.1f);
		weather.fogDuskColor = new Color(0.6f, 0.4f, 0.35f);
		weather.fogMorningColor = new Color(0.7f, 0.7f, 0.75f);
		weather.fogDayColor = new Color(0.75f, 0.8f, 0.9f);
		weather.starBrightness = Color.white;
		weather.moonFadeColor = new Color(1, 1, 1, 0);
		weather.weatherChanceSpring = 40;
		weather.weatherChanceSummer = 20;
		weather.weatherChanceFall = 60;
		weather.weatherChanceWinter = 80;
		weather.monthCounter = 3;
		weather.dayCounter = 1;
		weather.temperature = 50;
		weather.weatherCommandPromptUseable = true;
		weather.timeScrollBarUseable = true;

		// The order of this array is the order in which shown clouds appear in the state line,
		// e.g. "lightClouds1,heavyClouds,heavyCloudsLayer1".
		var clouds = new[] { weather.lightClouds1, weather.lightClouds2, weather.lightClouds3, weather.highClouds1,
			weather.highClouds2, weather.mostlyCloudyClouds, weather.heavyClouds, weather.heavyCloudsLayer1 };
		string OnOff(bool on) => on ? "on" : "off";
		string Open(bool open) => open ? "open" : "closed";
		string Of(Color c) => Invariant($"({c.r:0.00} {c.g:0.00} {c.b:0.00})");
		string Emission(GameObject emitter) => Invariant($"{emitter.particleEmitter.minEmission:0.#}");
		string Volume(GameObject sound) => Invariant($"{sound.audio.volume:0.###}");
		// Clock, calendar, season, temperature and forecast first, then sections split by "|";
		// prompt and slider report which controls the last frame's OnGUI drew.
		return new Scene(weather, () => Invariant(
			$"{weather.hourCounter:00}:{weather.minuteCounter:00} day {weather.dayCounter} month {weather.monthCounter} year {weather.yearCounter} ")
			+ (weather.isSpring ? "spring" : weather.isSummer ? "summer" : weather.isFall ? "fall" : weather.isWinter ? "winter" : "no season")
			+ $" {weather.temperature}F weather {weather.weatherForecaster}"
			+ Invariant($" | sun {OnOff(weather.sun.enabled)} {weather.sun.intensity:0.###}")
			+ Invariant($" | ambient {Of(RenderSettings.ambientLight)} fog {Of(RenderSettings.fogColor)} {RenderSettings.fogDensity:0.######}")
			+ Invariant($" | heavy clouds alpha {weather.heavyClouds.renderer.sharedMaterial.color.a:0.###} shown ")
			+ string.Join(",", clouds.Where(c => c.active && c.renderer.enabled).Select(c => c.name))
			+ $" | moon {weather.moonObject.renderer.sharedMaterial.name}"
			+ $" | emission rain {Emission(weather.rain)} snow {Emission(weather.snow)} leaves {Emission(weather.windyLeaves)}"
			+ $" | volume rain {Volume(weather.rainSound)} wind {Volume(weather.windSound)} snow wind {Volume(weather.windSnowSound)}"
			+ $" | thunder {OnOff(thunder.enabled)} | prompt {Open(PlayerLoop.Shows("text field"))} slider {Open(PlayerLoop.Shows("slider"))}");
	}

	static Scene Showcase()
	{
		// Three ship models, each with its own material and texture and only ship1 rendering; each
		// also gets a second texture.
		var showcase = With<showcaseControl>("Showcase");
		showcase.meshrenders = Enumerable.Range(1, 3).Select(model =>
		{
			var renderer = With<MeshRenderer>("ship" + model);
			renderer.sharedMaterial = new Material("ship" + model) { mainTexture = new Texture { name = "ship" + model } };
			renderer.enabled = model == 1;
			return renderer;
		}).ToArray();
		showcase.secondTextures = Enumerable.Range(1, 3).Select(model => new Texture { name = "ship" + model + " second" }).ToArray();
		showcase.rotationSpeed = 4;

		return new Scene(showcase, () =>
		{
			var shown = showcase.meshrenders.Where(r => r.enabled).ToList();
			var turn = showcase.transform.rotation;
			// Treats the rotation as a turn about the vertical axis: 2·atan2(y, w) in degrees,
			// folded into [0, 360). A turn of -0.8° gives -0.8 % 360 = -0.8, then +360 = 359.2,
			// then % 360 = 359.2.
			var degrees = (2 * Math.Atan2(turn.y, turn.w) * 180 / Math.PI % 360 + 360) % 360;
			return Invariant($"model {string.Join(",", shown.Select(r => r.gameObject.name))} rotationSpeed {showcase.rotationSpeed}")
				+ Invariant($" turn {degrees:0.##} texture {string.Join(",", shown.Select(r => r.sharedMaterial.mainTexture.name))}");
		});
	}

	/// <summary>An iGUI root with its elements, and the menu script on it, its fields pointing at them.</summary>
	static Scene Menu<T>() where T : MonoBehaviour, new()
	{
		var root = With<iGUIRoot>("root1");
		// The menu script sits on the root's GameObject; label2 starts disabled, so the state line
		// shows "hidden" until something enables it.
		var menu = root.gameObject.AddComponent<T>();
		var label2 = With<iGUILabel>("label2");
		label2.enabled = false;
		var button1 = With<iGUIButton>("button1");
		var dropDownList1 = With<iGUIDropDownList>("dropDownList1");
		// Each element's GameObject name must match a public field of T; otherwise GetField
		// returns null and SetValue throws.
		foreach (var element in new iGUIElement[] { root, With<iGUIPanel>("panel1"), With<iGUILabel>("label1"), label2,
			With<iGUILabel>("label3"), button1, dropDownList1 })
			typeof(T).GetField(element.gameObject.name).SetValue(menu, element);

		// requestedLevel stays -1 until LoadLevel is called, which is shown as "none".
		return new Scene(menu, () => $"item {dropDownList1.selectedIndex} label2 {(label2.enabled ? "shown" : "hidden")} level "
			+ (Application.requestedLevel < 0 ? "none" : Application.requestedLevel.ToString()), button1, dropDownList1);
	}
}
