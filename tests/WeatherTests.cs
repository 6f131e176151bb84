/*
 * Drives the weather scene through the same input lines as the example host. It checks the clock,
 * calendar, sky colours, forecast rolls, weather effects and debug GUI against the layout's
 * Inspector values. Each test instance opens a fresh scene, and "set" writes script fields
 * directly to reach a given time, month or weather state quickly.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WeatherTests
{
	readonly Scene scene = Scene.Open("weather");
	UniStormWeatherSystem_JS weather => (UniStormWeatherSystem_JS)scene.script;

	/// <summary>
	/// One frame's share of the day: 0.02 s of a 120-second dayLength, about 0.000167.
	/// </summary>
	const float Step = Scene.FrameTime / 120;

	/// <summary>
	/// Compares only red, green and blue, each within 0.002.
	/// </summary>
	static void Near(Color expected, Color actual)
	{
		Assert.Equal(expected.r, actual.r, 0.002f);
		Assert.Equal(expected.g, actual.g, 0.002f);
		Assert.Equal(expected.b, actual.b, 0.002f);
	}

	/// <summary>Runs to the end of the day and the first frame of the next.</summary>
	string EndDay()
	{
		scene.Run("set startTime 1");
		return scene.Run("frames 3");
	}

	[Fact]
	public void DayAndNight_FramesRunTheClockAndTurnTheSun()
	{
		// 100 frames are 2 seconds, 1/60 of the day or 24 minutes, and the clock is expected to
		// read 00:23; 1600 frames are 32 s, or 6.4 hours, read as 06:23.
		Assert.StartsWith("00:23 day 1 month 3", scene.Run("frames 100"));
		Assert.Equal(100 * Step, weather.startTime, 0.0001f);
		Assert.StartsWith("06:23 ", scene.Run("frames 1500"));

		scene.Run("set startTime 0.5");
		scene.Run("frames 1");
		// At midday the sun is expected to be turned 90 degrees about (1, 1, 0) with sunAngle 10;
		// AngleAxis divides by the axis length, so this axis need not be unit length.
		var noon = Quaternion.AngleAxis(90, Vector3.right + Vector3.up * weather.sunAngle * 0.1f);
		var sun = weather.sun.transform.rotation;
		Assert.Equal(noon.x, sun.x, 0.0001f);
		Assert.Equal(noon.y, sun.y, 0.0001f);
		Assert.Equal(noon.w, sun.w, 0.0001f);
	}

	[Theory]
	[InlineData(5, 0)]
	[InlineData(7, 1)]
	[InlineData(9, 2)]
	public void DayAndNight_EachBandBlendsBetweenItsEnds(float hour, int band)
	{
		// Starting one Step before the hour and running two frames leaves startTime one Step past
		// it.
		scene.Run("set startTime " + (hour / 24 - Step).ToString(System.Globalization.CultureInfo.InvariantCulture));
		scene.Run("frames 2");

		var w = weather;
		var ends = new[]
		{
			new[] { w.NightAmbientLight, w.DuskAmbientLight, w.MorningAmbientLight, w.MiddayAmbientLight },
			new[] { w.backgroundNightColor, w.backgroundDuskColor, w.backgroundMorningColor, w.backgroundMiddayColor },
			new[] { w.SunNight, w.SunDusk, w.SunMorning, w.SunDay },
			new[] { w.fogNightColor, w.fogDuskColor, w.fogMorningColor, w.fogDayColor },
			new[] { w.horizonNight, w.horizonDusk, w.horizonMorning, w.horizonDay },
		};
		var shown = new[] { RenderSettings.ambientLight, w.cameraThing.camera.backgroundColor, w.sun.color,
			RenderSettings.fogColor, w.horizonObject.renderer.sharedMaterial.color };
		for (var part = 0; part < ends.Length; part++)
			Near(Color.Lerp(ends[part][band], ends[part][band + 1], 0.5f), shown[part]);
	}

	[Fact]
	public void DayAndNight_StarsFadeInAtDuskAndOutInTheMorning()
	{
		float Stars() => weather.starSphere.renderer.sharedMaterial.GetColor("_TintColor").a;
		scene.Run("frames 2");
		Assert.Equal(1, Stars());

		scene.Run("set startTime 0.29");
		scene.Run("frames 101");
		// 100 frames after 0.29 are 2 seconds, so alpha is expected to fall by 2 × 0.17 = 0.34, to
		// 0.66.
		Assert.Equal(1 - 100 * Scene.FrameTime * 0.17f, Stars(), 0.01f);

		scene.Run("set startTime 0.375");
		scene.Run("frames 3");
		Assert.Equal(0, Stars());

		scene.Run("set startTime 0.79");
		scene.Run("frames 101");
		// Likewise, the evening fade-in is expected to reach 2 × 0.14 = 0.28.
		Assert.Equal(100 * Scene.FrameTime * 0.14f, Stars(), 0.01f);
	}

	[Theory]
	[InlineData(1, 0.28f, true)]
	[InlineData(2, 0.4162f, true)]
	[InlineData(3, 0.72f, true)]
	[InlineData(4, 0f, false)]
	public void StartTime_PicksItsStartPointAndHidesTheStarsFiveSeconds(int number, float start, bool hidesStars)
	{
		scene.Run("set startTimeNumber " + number);
		scene.Run("frames 1");
		// The start point is picked in the first frame, which then adds one Step.
		Assert.Equal(start + Step, weather.startTime, 0.00001f);
		Assert.Equal(!hidesStars, weather.starSphere.renderer.enabled);

		// 246 frames are 4.92 seconds, still inside the five hidden seconds; 256 frames are 5.12.
		scene.Run("frames 245");
		Assert.Equal(!hidesStars, weather.starSphere.renderer.enabled);
		scene.Run("frames 10");
		Assert.True(weather.starSphere.renderer.enabled);
	}

	[Fact]
	public void Calendar_TheEndOfADayMovesDayAndMoonOn()
	{
		// Before any day ends, the moon keeps the layout's own material, named "Moon Object".
		Assert.Contains("| moon Moon Object", scene.Run("frames 1"));
		var line = EndDay();
		Assert.StartsWith("00:00 day 2 month 3 year 0 spring ", line);
		Assert.Contains("| moon moonPhase1 ", line);
		Assert.Contains("| moon moonPhase2 ", EndDay());

		// Pushed to 8, the phase counter is expected to wrap, so the next day shows moonPhase1 and
		// leaves the counter at 1.
		scene.Run("set moonPhaseCalculator 8");
		Assert.Contains("| moon moonPhase1 ", EndDay());
		Assert.Equal(1, weather.moonPhaseCalculator);
	}

	[Fact]
	public void Calendar_DayThirtyTwoStartsAMonthAndMonthThirteenAYear()
	{
		scene.Run("set dayCounter 31");
		// Day 31 rolls over to day 0 of the next month; month 12 then rolls to month 1 of year 1.
		Assert.StartsWith("00:00 day 0 month 4 year 0 spring ", EndDay());

		scene.Run("set dayCounter 31");
		scene.Run("set monthCounter 12");
		Assert.StartsWith("00:00 day 0 month 1 year 1 winter ", EndDay());
	}

	[Theory]
	[InlineData(2, "spring", 45, 59)]
	[InlineData(7, "summer", 80, 99)]
	[InlineData(10, "fall", 40, 59)]
	[InlineData(11, "winter", 15, 39)]
	[InlineData(1, "winter", 15, 39)]
	[InlineData(0, "no season", 50, 50)]
	public void Calendar_TheMonthSetsSeasonAndTemperature(int month, string season, int lowest, int highest)
	{
		// Month 0 matches no season, so the temperature stays at the layout's 50.
		scene.Run("set monthCounter " + month);
		Assert.Contains(" " + season + " ", EndDay());
		Assert.InRange(weather.temperature, lowest, highest);
	}

	[Theory]
	[InlineData(false, 2)]
	[InlineData(true, 7)]
	public void Forecast_SevenDaysForceAStormUnlessTheWeatherIsStatic(bool staticWeather, int after)
	{
		scene.Run("set staticWeather " + staticWeather);
		scene.Run("set weatherForecaster 7");
		// Six day ends leave state 7 in place; the seventh is expected to force state 2, or to
		// leave 7 when the weather is static.
		for (var day = 1; day < 7; day++)
			EndDay();
		Assert.Equal(7, weather.weatherForecaster);
		EndDay();
		Assert.Equal(after, weather.weatherForecaster);
	}

	[Theory]
	[InlineData(2, true)]
	[InlineData(9, false)]
	public void Forecast_FourDaysOfRainOrSnowPickACalmerState(int state, bool changes)
	{
		scene.Run("set weatherForecaster " + state);
		// Rain state 2 is expected to last through three day ends and give way on the fourth to a
		// state from 4 to 10; state 9 does not.
		for (var day = 1; day < 4; day++)
			EndDay();
		Assert.Equal(state, weather.weatherForecaster);
		EndDay();
		if (changes)
			Assert.InRange(weather.weatherForecaster, 4, 10);
		else
			Assert.Equal(state, weather.weatherForecaster);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Forecast_ARollOnTheChanceDrawsANewStateUnlessStatic(bool staticWeather)
	{
		scene.Run("set staticWeather " + staticWeather);
		// With time stopped the day never ends, so only the running roll against weatherOdds 40
		// can change the state; it is expected to change between 1290 frames (25.8 s) and 1310
		// frames (26.2 s).
		scene.Run("set timeStopped true");
		scene.Run("set weatherOdds 40");
		scene.Run("frames 1290");
		Assert.Equal(0, weather.weatherForecaster);
		scene.Run("frames 20");
		if (staticWeather)
			Assert.Equal(0, weather.weatherForecaster);
		else
			Assert.InRange(weather.weatherForecaster, 1, 12);
	}

	[Fact]
	public void Forecast_SummerOddsForAChanceOfEightyStayWithinEightyToNinetyNine()
	{
		scene.Run("set monthCounter 6");
		scene.Run("set weatherChanceSummer 80");
		scene.Run("set staticWeather true");
		// dayLength 48 makes the 2400 frames, 48 seconds, exactly one day.
		scene.Run("set dayLength 48");
		for (var frame = 0; frame < 2400; frame++)
		{
			scene.Run("frames 1");
			Assert.InRange(weather.weatherOdds, 0, 99);
		}
		Assert.InRange(weather.weatherOdds, 80, 99);
	}

	[Fact]
	public void WeatherStates_FogThickensUpToItsCap()
	{
		scene.Run("set weatherForecaster 1");
		scene.Run("frames 100");
		// 100 frames are 2 s, so the density is expected to be 2 × 0.00017 = 0.00034. Uncapped,
		// 1100 frames would pass 0.0037, so 0.0015 is the cap.
		Assert.Equal(100 * Scene.FrameTime * 0.00017f, RenderSettings.fogDensity, 0.000001f);
		scene.Run("frames 1000");
		Assert.Equal(0.0015f, RenderSettings.fogDensity);
	}

	[Theory]
	[InlineData(2, 33, 400, 0, false)]
	[InlineData(2, 32, 0, 400, false)]
	[InlineData(3, 33, 1000, 0, true)]
	[InlineData(3, 32, 0, 1000, false)]
	public void WeatherStates_RainOrSnowBuildToTheirCapsByTemperature(int state, int temperature, float rain, float snow, bool thunder)
	{
		scene.Run("set staticWeather true");
		scene.Run("set temperature " + temperature);
		scene.Run("set weatherForecaster " + state);
		// 5100 frames are 102 seconds. Temperature 33 gives rain and 32 gives snow, state 3 builds
		// to 1000 against state 2's 400, and thunder is expected only for state 3 with rain.
		var line = scene.Run("frames 5100");

		Assert.InRange(weather.rain.particleEmitter.minEmission, rain - 0.5f, rain + 0.5f);
		Assert.InRange(weather.snow.particleEmitter.minEmission, snow - 0.5f, snow + 0.5f);
		Assert.Contains("| thunder " + (thunder ? "on" : "off"), line);
	}

	[Theory]
	[InlineData(4, "lightClouds1")]
	[InlineData(5, "lightClouds2")]
	[InlineData(6, "lightClouds3")]
	[InlineData(7, "highClouds1")]
	[InlineData(8, "highClouds2")]
	[InlineData(11, "mostlyCloudyClouds")]
	public void WeatherStates_ClearStatesHideTheHeavyCloudsOnceFadedAndShowOneLayer(int state, string layer)
	{
		scene.Run("set staticWeather true");
		scene.Run("set weatherForecaster 1");
		// Starts from fog state 1 for 250 frames. After the switch, the heavy clouds are expected
		// to stay shown at 100 frames and be hidden by 300, leaving the state's one layer.
		scene.Run("frames 250");
		scene.Run("set weatherForecaster " + state);
		Assert.Contains($"shown {layer},heavyClouds,heavyCloudsLayer1 |", scene.Run("frames 100"));
		Assert.Contains($"shown {layer} |", scene.Run("frames 200"));
	}

	[Theory]
	[InlineData(9, 6)]
	[InlineData(3, 0)]
	public void WeatherStates_LeavesFallOnlyInMonthsEightToTen(int month, float leaves)
	{
		scene.Run("set monthCounter " + month);
		scene.Run("set weatherForecaster 13");
		scene.Run("frames 200");
		// State 13 is expected to give the leaves an emission of 6 in month 9 and none in month 3.
		Assert.Equal(leaves, weather.windyLeaves.particleEmitter.minEmission);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	public void WeatherStates_LeavesFallAgainSoonAfterAWarmRain(int state)
	{
		scene.Run("set staticWeather true");
		scene.Run("set monthCounter 9");
		scene.Run("set temperature 33");
		scene.Run("set weatherForecaster " + state);
		// After 1000 frames of rain at 33°F the leaves are expected at 0; 200 frames of state 13
		// bring them back to 6.
		scene.Run("frames 1000");
		Assert.Equal(0, weather.windyLeaves.particleEmitter.minEmission);
		scene.Run("set weatherForecaster 13");
		scene.Run("frames 200");
		Assert.Equal(6, weather.windyLeaves.particleEmitter.minEmission);
	}

	[Fact]
	public void DebugPrompt_F12OrTwoFingersOpenItAndThreeFingersCloseIt()
	{
		// F12 toggles the prompt; two fingers open it and three close it, each within one frame.
		Assert.Contains("| prompt open", scene.Run("key F12"));
		Assert.Contains("| prompt closed", scene.Run("key F12"));
		Assert.Contains("| prompt open", scene.Run("touch 2"));
		Assert.Contains("| prompt closed", scene.Run("touch 3"));

		scene.Run("set weatherCommandPromptUseable false");
		Assert.Contains("| prompt closed", scene.Run("key F12"));
	}

	[Theory]
	[InlineData("03", 3, "Weather Forced: Tunder Storm/Snow Storm (Winter Only)")]
	[InlineData("001", 11, "Weather Forced: Mostly Cloudy")]
	[InlineData("99", 0, "")]
	public void DebugPrompt_ATypedCodeAndChangeForceThatWeather(string code, int state, string printed)
	{
		var output = new StringWriter();
		var console = Console.Out;
		// print writes to Console.Out, so the output is captured here and restored in finally even
		// if an assert throws, leaving later tests the real console.
		Console.SetOut(output);
		try
		{
			// Before the prompt opens, no Change button is drawn, so this click is dropped at the
			// frame's end and nothing is printed.
			scene.Run("click Change");
			Assert.Equal("", output.ToString());
			scene.Run("key F12");
			// Typing and clicking take separate frames: the text field reads the typed code in one
			// frame and the Change button fires in the next. Codes "03" and "001" force states 3
			// and 11; "99" forces nothing and prints nothing.
			scene.Run("type " + code);
			Assert.Contains($" weather {state} |", scene.Run("click Change"));
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Equal(printed, output.ToString().Trim());
	}

	[Theory]
	[InlineData(true, "12:00")]
	[InlineData(false, "00:00")]
	public void TimeSlider_F12OpensItAndDraggingSetsTheTimeOfDay(bool useable, string clock)
	{
		scene.Run("set timeScrollBarUseable " + useable);
		Assert.Contains("slider " + (useable ? "open" : "closed"), scene.Run("key F12"));
		scene.Run("slide 0.5");
		// When the slider is open, a drag to 0.5 is expected to set noon. When it isn't drawn, the
		// drag is dropped and the clock still reads 00:00.
		Assert.StartsWith(clock, scene.Run("frames 2"));
	}

	[Fact]
	public void Start_UnknownInputOrSceneSaysSoAndChangesNothing()
	{
		// Open returns null before resetting anything, so this test's weather scene stays live.
		Assert.Null(Scene.Open("forest"));
		var before = scene.Run("frames 1");
		Assert.Equal("unknown input: jump 3", scene.Run("jump 3"));
		// Tab is not a KeyCode member, so parsing fails.
		Assert.Equal("unknown input: key Tab", scene.Run("key Tab"));
		Assert.Equal("unknown input: set noSuchField 1", scene.Run("set noSuchField 1"));
		// "frames 0" runs no frame, so after the rejected inputs the line must equal the earlier
		// one.
		Assert.Equal(before, scene.Run("frames 0"));
	}
}
