/*
 * Runs a day-night cycle, a calendar and a weather simulation from one component. Update moves
 * startTime, a 0..1 fraction of the day, forward by Time.deltaTime / dayLength. From it Update
 * derives the hour, minute, day, month, year and season, and blends the sky, fog, ambient and sun
 * colours by time of day. While monthCounter is at least 1, Update calls WeatherForecaster exactly
 * once per frame, which ramps shared fade and intensity fields toward the targets of the state in
 * weatherForecaster and writes them to clouds, particle emitters, sounds and fog. States change
 * through random rolls and daily counters in Update, or through a code typed into the OnGUI
 * prompt, which calls weatherCommandPrompt.
 */
using UnityEngine;

[System.Serializable]
public 	class UniStormWeatherSystem_JS : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Update overwrites this every frame. It is first set to minutes since midnight from Hour and
	/// then folded into 0..59, so a value typed in the inspector does not last.
	/// </summary>
	public	int minuteCounter;
		/// <summary>
		/// Update rewrites this each frame as the truncated Hour, so it only reports the time and
		/// does not drive it.
		/// </summary>
		public	int hourCounter;
	/// <summary>
	/// Raised by one at each day rollover. On reaching 32 it wraps through % 32 and advances
	/// monthCounter, so it runs 0..31.
	/// </summary>
	public	int dayCounter;
	/// <summary>
	/// Kept in 1..12 by the wrap in Update, where 13 becomes 1 and advances yearCounter. The value
	/// picks the season, and 0 picks none, so WeatherForecaster is not called.
	/// </summary>
	public	int monthCounter;
	public	int yearCounter;
	/// <summary>
	/// Rolled again at each day rollover from a per-season range. States 2 and 3 show snow at 32 or
	/// below and rain at 33 or above, and state 12 runs only at 33 or above.
	/// </summary>
	public	int temperature;
		
	/// <summary>
	/// Real seconds per in-game day, since startTime grows by Time.deltaTime / dayLength. For
	/// example, 600 makes a day last ten minutes. Any value from 0 to 15 also makes every weather
	/// state snap the heavy-cloud fade straight to its end value.
	/// </summary>
	public	float dayLength;
	/// <summary>
	/// Multiplied by 0.001 to give a texture offset per second of Time.time. For example, 10
	/// scrolls the light and high clouds by 0.01 UV per second.
	/// </summary>
	public	float cloudSpeed;
	public	float heavyCloudSpeed;
	/// <summary>
	/// Stops only the advance of startTime. Colours, clouds, weather ramps and input handling keep
	/// running every frame.
	/// </summary>
	public	bool timeStopped = false;
	/// <summary>
	/// When true, the random pick, the forceStorm pick and the changeWeather pick are all skipped.
	/// Codes typed into the prompt still set weatherForecaster.
	/// </summary>
	public	bool staticWeather = false;
	public	bool realWordSunPosistion = true;
	/// <summary>
	/// Shows the OnGUI slider that writes startTime directly.
	/// </summary>
	public	bool timeScrollBar = false;
	/// <summary>
	/// Applied to the horizon renderer on every frame, so toggling it at runtime takes effect at
	/// once.
	/// </summary>
	public	bool horizonToggle = true;
	public	bool dynamicSnowEnabled = true;
	/// <summary>
	/// Also decides whether touches are counted at all, so the scroll bar's touch gestures depend
	/// on it too.
	/// </summary>
	public	bool weatherCommandPromptUseable = true;
	public	bool timeScrollBarUseable = false;
	/// <summary>
	/// Fraction of the day: 0 is midnight, 0.25 a horizontal sun, 0.5 noon. It is reset to 0 at
	/// rollover once Hour reaches 24.
	/// </summary>
	public	float startTime;
	public	float moonPhaseChangeTime;
	/// <summary>
	/// Picks the WeatherForecaster branch. Codes 1 to 13 are set by the random picks, the daily
	/// counters or weatherCommandPrompt.
	/// </summary>
	public	int weatherForecaster;
	public	int weatherForecasterStart;
	/// <summary>
	/// Text of the prompt field, capped at 10 characters by GUI.TextField. It is compared for exact
	/// equality with the code strings below.
	/// </summary>
	private	string stringToEdit = "0";
	private	float SnowAmount = 0;
	
	/// <summary>
	/// Scales sun.intensity. Weather states nudge it by 0.005 per frame, not per second, and Update
	/// clamps it to 0..maxSunIntensity.
	/// </summary>
	public	float sunIntensity;
	public	float maxSunIntensity;
	public	float sunAngle;
	public	Color MorningAmbientLight;
	public	Color MiddayAmbientLight;
	public	Color DuskAmbientLight;
	public	Color NightAmbientLight;
	public	Color backgroundNightColor;
	public	Color backgroundDuskColor;
	public	Color backgroundMorningColor;
	public	Color backgroundMiddayColor;
	public	Color SunMorning;
	public	Color SunDay;
	public	Color SunDusk;
	public	Color SunNight;
	public	Color horizonMorning;
	public	Color horizonDay;
	public	Color horizonDusk;
	public	Color horizonNight;
	public	Color fogMorningColor;
	public	Color fogDayColor;
	public	Color fogDuskColor;
	public	Color fogNightColor;
	/// <summary>
	/// Floor that the non-fog states lower RenderSettings.fogDensity toward.
	/// </summary>
	public	float fogDensity;
	public	Material SkyBoxMaterial1;
	public	Material SkyBoxMaterial2;
	public	Color MorningSkyboxTint;
	public	Color MiddaySkyboxTint;
	public	Color DuskSkyboxTint;
	public	Color NightSkyboxTint;
	public	GameObject starSphere;
	public	Color starBrightness;
	public	GameObject moonObject;
	public	GameObject horizonObject;
	/// <summary>
	/// Raised at each day rollover. The values 1 to 8 pick moonPhase1..8, and 9 wraps back to 1.
	/// </summary>
	public	int moonPhaseCalculator;
	public	float moonFadeOutTime;
	public	float moonFadeInTime;
	public	Color moonFadeColor;
	/// <summary>
	/// Assigned to the moon renderer's sharedMaterial, so each phase material is shared as an asset
	/// and not copied.
	/// </summary>
	public	Material moonPhase1;
	public	Material moonPhase2;
	public	Material moonPhase3;
	public	Material moonPhase4;
	public	Material moonPhase5;
	public	Material moonPhase6;
	public	Material moonPhase7;
	public	Material moonPhase8;
	public	Material moonPhase9;
	public	GameObject lightClouds1;
	public	GameObject lightClouds2;
	public	GameObject lightClouds3;
	public	GameObject highClouds1;
	public	GameObject highClouds2;
	public	GameObject mostlyCloudyClouds;
	public	GameObject heavyClouds;
	public	GameObject heavyCloudsLayer1;
	/// <summary>
	/// Caps for the rain, mist and snow emission counts that the weather states ramp toward. The
	/// storm values apply in state 3 and in state 12.
	/// </summary>
	public	float maxLightRainIntensity = 400;
	public	float maxLightRainMistCloudsIntensity = 4;
	public	float maxStormRainIntensity = 1000;
	public	float maxStormMistCloudsIntensity = 15;
	public	float maxLightSnowIntensity = 400;
	public	float maxSnowStormIntensity = 1000;
	/// <summary>
	/// The rain, snow and windyLeaves objects need a legacy particleEmitter, because every state
	/// writes minEmission and maxEmission on them.
	/// </summary>
	public	GameObject rain;
	public	GameObject snow;
	public	GameObject butterflies;
	public	GameObject mistCloud;
	public	GameObject windyLeaves;
	public	GameObject snowObject;
	public	Light sun;
	public	Light moon;
	public	GameObject rainSound;
	public	GameObject windSound;
	public	GameObject windSnowSound;
	/// <summary>
	/// Must carry a Camera, whose backgroundColor is blended by time of day.
	/// </summary>
	public	GameObject cameraThing;
	/// <summary>
	/// Start preset: 1, 2 and 3 set a morning, late-morning or evening startTime and hide the stars
	/// for 5 seconds, and 4 starts at midnight. Update sets it to 0 once the hiding ends.
	/// </summary>
	public	int startTimeNumber;
	private	float random;
	private	float random2;
	private	int sunRotate;
	private	float fadeHorizonController;
	private	float fadeHorizon;
	private	float stormClouds;
	/// <summary>
	/// Alpha of heavyClouds between 0 and 1. Overcast states raise it by 0.04 per second, so 0 to 1
	/// takes 25 seconds, and clear states lower it at the same rate.
	/// </summary>
	private	float fade;
	/// <summary>
	/// Alpha of heavyCloudsLayer1, capped at 0.25. It rises at 0.04 per second but falls at only
	/// 0.01 per second, so 0.25 to 0 takes 25 seconds.
	/// </summary>
	private	float fade2;
	private	float butterfliesFade;
	/// <summary>
	/// Emission count of windyLeaves. It falls by 0.04 per frame to 0 in every state except 13,
	/// where it rises to 6.
	/// </summary>
	private	float windyLeavesFade;
	private	float fadeStormClouds;
	/// <summary>
	/// Multiplies starBrightness for the star sphere tint. Night sets it to 1, the 4..6 band raises
	/// it, the 6..8 band lowers it, and the 8..10 band sets it to 0.
	/// </summary>
	private	float fadeStars;
	private	float time;
	private	float sunShaftFade;
	private	float fadeCloudsNight;
	private	float windControl;
	private	float windControlUp;
	private	float clearClouds;
	private	float windSnowSoundHandler;
	private	float dynamicSnowFade;
	private	bool overrideFog = false;
	/// <summary>
	/// Grows by 0.5 per second. A random pick needs at least 13, which is 26 seconds from 0, and
	/// each pick resets it to a whole number from 0 to 6.
	/// </summary>
	private	float stormCounter;
	/// <summary>
	/// Counts every day rollover whatever the weather. At 7 it forces state 2 and goes back to 0.
	/// </summary>
	private	int forceStorm;
	/// <summary>
	/// Counts rollovers spent in states 2, 3 or 12. At 4 it switches to a state from 4 to 10.
	/// </summary>
	private	int changeWeather;
	/// <summary>
	/// Prompt codes matched by weatherCommandPrompt as exact strings, so "01" and "001" select
	/// different states.
	/// </summary>
	private	string foggy = "01";
	private	string lightRain_lightSnow = "02";
	private	string rainStorm_snowStorm = "03";
	private	string partlyCloudy1 = "04";
	private	string partlyCloudy2 = "05";
	private	string partlyCloudy3 = "06";
	private	string clear1 = "07";
	private	string clear2 = "08";
	private	string cloudy = "09";
	private	string mostlyCloudy = "001";
	private	string heavyRain = "002";
	private	string fallLeaves = "003";
	private	string butterfliesSummer = "004";
	private	bool commandPromptActive;
	/// <summary>
	/// Current emission counts for rain and snow, changed by a fixed step per frame in each state
	/// and written to both min and max emission.
	/// </summary>
	private	float minRainIntensity;
	private	float minFogIntensity;
	private	float minSnowIntensity;
	private	float minSnowFogIntensity;
	/// <summary>
	/// Distance from the nearer midnight as a fraction of a day, between 0 and 0.5. It is set from
	/// startTime near the end of Update.
	/// </summary>
	private	float distanceFromMidnight;
	public	object globalFogColor;
	private	float lockAxisZ;
	private	float lockAxisY;
	/// <summary>
	/// startTime × 24. It is computed near the end of Update, so the code above that point reads
	/// the previous frame's value.
	/// </summary>
	private	float Hour;
	private	float minuteCounterCalculator;
	private	float yearCounterCalculator;
	private	float cloudSpeedY;
	private	float cloudSpeedHighY;
	private	float timeOfDay;
	/// <summary>
	/// Seconds the star sphere stays hidden after preset 1, 2 or 3.
	/// </summary>
	private	float startTimeTimer = 5;
	
	/// <summary>
	/// Rolled once per in-game hour. A random weather pick happens only while it exactly equals 20,
	/// 40, 60 or 80 and a season's chance field holds that same value.
	/// </summary>
	public	int weatherOdds;
	/// <summary>
	/// Only 20, 40, 60 and 80 take part. Any other value never rolls weatherOdds for that season.
	/// </summary>
	public 	int weatherChanceSpring;
	public	bool isSpring;
	
	public 	int weatherChanceSummer;
	public	bool isSummer;
	
	public 	int weatherChanceFall;
	public	bool isFall;
	
	public 	int weatherChanceWinter;
	public	bool isWinter;
	

	/// <summary>
	/// Counts frames spent in minute 59 and resets at minute 1, so it equals 1 on only one frame
	/// per hour.
	/// </summary>
	public	int weatherUpdate;
	public	bool weatherUpdateActive;
	
	/// <summary>
	/// Per-second offset rates, each the matching speed × 0.001, recomputed every frame from the
	/// public speeds.
	/// </summary>
	public	float cloudScrollSpeedCalculator;
	public	float heavCloudScrollSpeedCalculator;
	public	float starScrollSpeedCalculator;
	public	float starMoveSpeed;
	
    /// <summary>
    /// Turns fog on and applies startTimeNumber. Preset 1 gives 0.28 (Hour 6.72), 2 gives 0.4162
    /// (about 9.99), 3 gives 0.72 (17.28) and 4 gives 0. Any other value keeps the startTime set in
    /// the inspector.
    /// </summary>
    public virtual void Start()
    {
    	RenderSettings.fog = true;
    	// Starting at 0 means the first weather roll waits until minute 59 of some hour.
    	weatherUpdate = 0;
    	
    	if(startTimeNumber == 1)
    	{
    		startTime = 0.28f;
    		moonPhaseChangeTime = 0;
    	}
    	
    	if(startTimeNumber == 2)
    	{
    		// Preset 2 also starts with the stars fully faded out.
    		fadeStars = 0;
    		startTime = 0.4162f;
    		moonPhaseChangeTime = 0;
    	}
    	
    	if(startTimeNumber == 3)
    	{
    		startTime = 0.72f;
    		moonPhaseChangeTime = 0;
    	}
    	
    	if(startTimeNumber == 4)
    	{
    		startTime = 0;
    		moonPhaseChangeTime = 0.4165f;
    	}
    	
    }
    
    /// <summary>
    /// Runs the whole simulation once per frame. The order matters. Day rollover checks the Hour
    /// value from the previous frame, because Hour is recomputed from startTime only later in this
    /// method. The colour blends then use timeOfDay, which is taken from distanceFromMidnight before
    /// this frame updates it.
    /// </summary>
    public virtual void Update()
    {
    
		// For presets 1 to 3, the star sphere stays hidden while startTimeTimer counts down its 5
		// seconds. Then the preset number is cleared, so this block stops running. Preset 4 never
		// hides the stars.
		if(startTimeNumber == 1 || startTimeNumber == 2 || startTimeNumber == 3)
		{
			startTimeTimer -= Time.deltaTime;
			starSphere.renderer.enabled = false;
			if(startTimeTimer <= 0)
			{
				startTimeNumber = 0;
				starSphere.renderer.enabled = true;
			}
		}
		
   		// The season flags are set further down in this method, so this roll uses the season from
   		// the previous frame. Random.Range with ints leaves out the maximum, so 80 gives 80..99
   		// and 20 gives 20..99.
   		if(weatherUpdate == 1 && isSpring == true)
   		{
	    	if(weatherChanceSpring == 80)
	    		weatherOdds = Random.Range(80, 100);
	    		
	    	if(weatherChanceSpring == 60)
	    		weatherOdds = Random.Range(60, 100);
	    		
	    	if(weatherChanceSpring == 40)
	    		weatherOdds = Random.Range(40, 100);
	    		
	    	if(weatherChanceSpring == 20)
	    		weatherOdds = Random.Range(20, 100);
		}
		
		// Same roll for summer. A chance value outside 20, 40, 60 and 80 leaves weatherOdds as it
		// was.
		if(weatherUpdate == 1 && isSummer == true)
		{
	    	if(weatherChanceSummer == 80)
	    		weatherOdds = Random.Range(80, 100);
	    		
	    	if(weatherChanceSummer == 60)
	    		weatherOdds = Random.Range(60, 100);
	    		
	    	if(weatherChanceSummer == 40)
	    		weatherOdds = Random.Range(40, 100);
	    		
	    	if(weatherChanceSummer == 20)
	    		weatherOdds = Random.Range(20, 100);
		}
		
		// Same roll for fall.
		if(weatherUpdate == 1 && isFall == true)
		{
	    	if(weatherChanceFall == 80)
	    		weatherOdds = Random.Range(80, 100);
	    		
	    	if(weatherChanceFall == 60)
	    		weatherOdds = Random.Range(60, 100);
	    		
	    	if(weatherChanceFall == 40)
	    		weatherOdds = Random.Range(40, 100);
	    		
	    	if(weatherChanceFall == 20)
	    		weatherOdds = Random.Range(20, 100);
		}
		
		// Same roll for winter. Only one season flag is true at a time, so at most one of these
		// four blocks runs.
		if(weatherUpdate == 1 && isWinter == true)
		{
	    	if(weatherChanceWinter == 80)
	    		weatherOdds = Random.Range(80, 100);
	    		
	    	if(weatherChanceWinter == 60)
	    		weatherOdds = Random.Range(60, 100);
	    		
	    	if(weatherChanceWinter == 40)
	    		weatherOdds = Random.Range(40, 100);
	    		
	    	if(weatherChanceWinter == 20)
	    		weatherOdds = Random.Range(20, 100);
		}
    	
    	if(horizonToggle == false)
			horizonObject.renderer.enabled = false;
		
		if(horizonToggle == true)
			horizonObject.renderer.enabled = true;
		
		// Uses the Hour left by the previous frame, because Hour is only recomputed after the
		// rollover check.
		hourCounter = (int)Hour;
		
		stormCounter += Time.deltaTime * 0.5f;
		
		// Minutes since midnight. For example, Hour 13.5 gives 810, which sunRotate keeps, while
		// minuteCounter is folded to 30 further down.
		minuteCounterCalculator = Hour * 60;
		minuteCounter = (int)minuteCounterCalculator;
		
		sunRotate = minuteCounter;
		
		cloudScrollSpeedCalculator = cloudSpeed * 0.001f;
		heavCloudScrollSpeedCalculator = heavyCloudSpeed * 0.001f;
		starScrollSpeedCalculator = starMoveSpeed * 0.001f;
		cloudSpeedY = 0.003f;
		cloudSpeedHighY = 0.0015f;
		
		// Offsets come from the absolute Time.time and are not added up frame by frame, so
		// changing a speed at runtime makes the texture jump instead of easing.
		var cloudScrollSpeed = Time.time * cloudScrollSpeedCalculator;
		var heavyCloudScrollSpeed = Time.time * heavCloudScrollSpeedCalculator;
		var heavyCloudScrollSpeedY = Time.time * cloudSpeedY;
		var starScrollSpeed = Time.time * starScrollSpeedCalculator;
		
		// Writing to sharedMaterial changes every renderer that uses that material asset, not only
		// this object.
		heavyClouds.renderer.sharedMaterial.mainTextureOffset = new Vector2(heavyCloudScrollSpeed, heavyCloudScrollSpeed);
		heavyCloudsLayer1.renderer.sharedMaterial.mainTextureOffset = new Vector2(heavyCloudScrollSpeed, 0);
		lightClouds1.renderer.sharedMaterial.mainTextureOffset = new Vector2(0, cloudScrollSpeed);
		lightClouds2.renderer.sharedMaterial.mainTextureOffset = new Vector2(cloudScrollSpeed, cloudScrollSpeed);
		lightClouds3.renderer.sharedMaterial.mainTextureOffset = new Vector2(0, cloudScrollSpeed);
		highClouds1.renderer.sharedMaterial.mainTextureOffset = new Vector2(0, cloudScrollSpeed);
		highClouds2.renderer.sharedMaterial.mainTextureOffset = new Vector2(0, cloudScrollSpeed);
		// mostlyCloudyClouds scrolls at a fixed 0.003 per second and ignores heavyCloudSpeed.
		mostlyCloudyClouds.renderer.sharedMaterial.mainTextureOffset = new Vector2(0, heavyCloudScrollSpeedY);
		starSphere.renderer.sharedMaterial.mainTextureOffset = new Vector2(starScrollSpeed, 0);
		
    	// The % keeps any overflow, so 33 becomes 1, and only one month is added however far past
    	// 32 it went.
    	if(dayCounter >= 32)
    	{
    		dayCounter = dayCounter % 32;
    		monthCounter ++;
	    }
    	
		// The month ranges do not overlap, and together they cover every value from 1 up. Exactly
		// one block runs and calls WeatherForecaster, and month 0 runs none.
		if(monthCounter >= 2 && monthCounter <= 4)
		{
	    	isSpring = true;
	    	isSummer = false;
	    	isFall = false;
	    	isWinter = false;
		    
        	WeatherForecaster();
	    }
	    	
		if(monthCounter >= 5 && monthCounter <= 7)
		{
    		isSummer = true;
    		isSpring = false;
    		isFall = false;
    		isWinter = false;
    		
        	WeatherForecaster();
    	}
    		
		if(monthCounter >= 8 && monthCounter <= 10)
		{
    		isSummer = false;
    		isSpring = false;
    		isFall = true;
    		isWinter = false;
    		
        	WeatherForecaster();
    	}
    		
		// && binds tighter than ||, so this means 11 or above, or exactly 1. It also catches 13
		// for the one frame before the month wrap below.
		if(monthCounter >= 11 || monthCounter >= 1 && monthCounter < 2)
		{
    		isSummer = false;
    		isSpring = false;
    		isFall = false;
    		isWinter = true;
    		
        	WeatherForecaster();
    	}
    	
		// touchCount stays 0 when the prompt is disabled, so the scroll bar's two-finger and
		// three-finger gestures then do nothing.
		int touchCount = 0;
		if(weatherCommandPromptUseable == true)
		{
			// When both the prompt and the scroll bar are usable, one F12 press toggles both.
			if(Input.GetKeyDown (KeyCode.F12))
				commandPromptActive = !commandPromptActive;
		
		    foreach (Touch touch in Input.touches)
	        {
	            if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
	               touchCount ++;
	        }
	        
	        // Checked on every frame, so holding two fingers keeps the prompt open, three or more
	        // close it, and one touch changes nothing.
	        if(touchCount == 2)
	        	commandPromptActive = true;
	        	
	        if(touchCount >= 3)
	        	commandPromptActive = false;
        }
        
        if(timeScrollBarUseable == true)
        {
        	if(Input.GetKeyDown (KeyCode.F12))
				timeScrollBar = !timeScrollBar;
	        	
        	if(touchCount == 2)
	        	timeScrollBar = true;
	        	
	        if(touchCount >= 3)
	        	timeScrollBar = false;
        }
        
        // Keeps the prompt closed if it becomes unusable while open.
        if(weatherCommandPromptUseable == false)
        	commandPromptActive = false;
        	
       // startTime, distanceFromMidnight and Hour all go back to 0 together, so the blends and the
       // sun rotation restart from midnight on the next frame.
       if(Hour >= 24)
       {
			startTime = 0;
			distanceFromMidnight = 0;
			Hour = 0;
			dayCounter ++;
			// forceStorm counts every day, so a storm is forced every seventh rollover unless a
			// pick resets things or staticWeather holds it off.
			forceStorm ++;
			moonPhaseCalculator ++;
			
			// changeWeather counts only days that end in rain, snow or storm states. Four of them
			// trigger a switch toward clearer weather.
			if(weatherForecaster == 3 || weatherForecaster == 2 || weatherForecaster == 12)
				changeWeather ++;
			
	    	// Random.Range with ints leaves out the maximum. Spring gives 45..59, summer 80..99,
	    	// fall 40..59 and winter 15..39, so only winter can give 32 or below and bring snow.
	    	if(monthCounter >= 2 && monthCounter <= 4)
	        	temperature = Random.Range(45, 60);
	        	//In Degrees F
	        	
	    	if(monthCounter >= 5 && monthCounter <= 7)
	    		temperature = Random.Range(80, 100);
	    		//In Degrees F
	    		
	    	if(monthCounter >= 8 && monthCounter <= 10)
	    		temperature = Random.Range(40, 60);
	    		//In Degrees F
	    		
	    	if(monthCounter >= 11 || monthCounter >= 1 && monthCounter < 2)
	        	temperature = Random.Range(15, 40);
	        	//In Degrees F
	        	
		}
		
		
		// Each phase is one day. The value 9 is set back to 1 and given phase 1 in the same frame,
		// so the cycle has eight phases. A value of 0 or above 9 leaves the current material.
		if(moonPhaseCalculator == 1)
			moonObject.renderer.sharedMaterial = moonPhase1;
			    	
		if(moonPhaseCalculator == 2)
			moonObject.renderer.sharedMaterial = moonPhase2;
			    	
		if(moonPhaseCalculator == 3)
			moonObject.renderer.sharedMaterial = moonPhase3;
			    	
		if(moonPhaseCalculator == 4)
			moonObject.renderer.sharedMaterial = moonPhase4;
			    	
		if(moonPhaseCalculator == 5)
			moonObject.renderer.sharedMaterial = moonPhase5;
			    	
		if(moonPhaseCalculator == 6)
			moonObject.renderer.sharedMaterial = moonPhase6;
			    	
		if(moonPhaseCalculator == 7)
			moonObject.renderer.sharedMaterial = moonPhase7;
			    	
		if(moonPhaseCalculator == 8)
			moonObject.renderer.sharedMaterial = moonPhase8;
			    	
		if(moonPhaseCalculator == 9)
		{
			moonPhaseCalculator = 1;
			moonObject.renderer.sharedMaterial = moonPhase1;
		}
		
		//TimeRotation
		if(realWordSunPosistion == false)
			sun.transform.rotation = Quaternion.AngleAxis(((startTime * 360) - 90), Vector3.right + Vector3.up * sunAngle * 0.1f);
				
       if(realWordSunPosistion == true)
       {
			// The angle is startTime × 360 − 90, so 0.25 gives 0° and a horizontal light, while
			// 0.5 gives 90°, which turns the light's forward straight down when sunAngle is 0.
			// sunAngle tilts the rotation axis toward up.
			sun.transform.rotation = Quaternion.AngleAxis(((startTime * 360) - 90), Vector3.right + Vector3.up * sunAngle * 0.1f);
		}
		
	    // Folds minutes since midnight to minutes past the hour. For example, 810 gives 30. Values
	    // under 60, in the first hour, are already right.
	    if(minuteCounter >= 60)
	    	minuteCounter = (int)(minuteCounterCalculator % 60);
	    	
	    // Raised on every frame of minute 59, so the roll at the top sees 1 on just the next
	    // frame. With dayLength 60, an in-game minute lasts about 0.042 seconds, so a slow frame
	    // can skip minute 59 and no roll is made that hour.
	    if(minuteCounter == 59)
	    	weatherUpdate += 1;
	    
	    if(minuteCounter == 1)
	    	weatherUpdate = 0;
	    
	    // 13 % 13 gives 0 and the ++ gives 1, so December moves on to January.
	    if(monthCounter > 12)
	   	{
	    	monthCounter = monthCounter % 13;
	        yearCounter ++;
	        monthCounter ++;
	    }
	    
	    // A pick needs an exact match, and any season's chance field can supply it, not only the
	    // current season's. For example, chance 20 gives odds 20..99, a 1-in-80 match, while
	    // chance 80 gives a 1-in-20 match. A matching weatherOdds stays until the next hourly
	    // roll, so picks repeat each time stormCounter reaches 13 again.
	    if(staticWeather == false)
	    {
			if(weatherOdds == 20 && weatherChanceSpring == 20 || weatherOdds == 20 && weatherChanceSummer == 20 || weatherOdds == 20 && weatherChanceFall == 20 || weatherOdds == 20 && weatherChanceWinter == 20)
				if(stormCounter >= 13)
				{
	      			// Random.Range(1, 13) gives 1..12. Resetting stormCounter to 0..6 sets the
	      			// next possible pick 14 to 26 seconds later.
	      			weatherForecaster = Random.Range(1, 13);
					stormCounter = Random.Range(0, 7);
				}
				
			if(weatherOdds == 40 && weatherChanceSpring == 40 || weatherOdds == 40 && weatherChanceSummer == 40 || weatherOdds == 40 && weatherChanceFall == 40 || weatherOdds == 40 && weatherChanceWinter == 40)
				if(stormCounter >= 13)
				{
	      			weatherForecaster = Random.Range(1, 13);
					stormCounter = Random.Range(0, 7);
				}
				
			if(weatherOdds == 60 && weatherChanceSpring == 60 || weatherOdds == 60 && weatherChanceSummer == 60 || weatherOdds == 60 && weatherChanceFall == 60 || weatherOdds == 60 && weatherChanceWinter == 60)
				if(stormCounter >= 13)
				{
	      			weatherForecaster = Random.Range(1, 13);
					stormCounter = Random.Range(0, 7);
				}
				
			if(weatherOdds == 80 && weatherChanceSpring == 80 || weatherOdds == 80 && weatherChanceSummer == 80 || weatherOdds == 80 && weatherChanceFall == 80 || weatherOdds == 80 && weatherChanceWinter == 80)
				if(stormCounter >= 13)
				{
	      			weatherForecaster = Random.Range(1, 13);
					stormCounter = Random.Range(0, 7);
				}
		}
		
		Hour = startTime * 24;
		
		// distanceFromMidnight is the fraction of a day from the nearer midnight, folded at noon,
		// so timeOfDay runs 0..12 and back. For example, startTime 0.75 gives distanceFromMidnight
		// 0.25 and timeOfDay 6, so the evening replays the morning blends in reverse.
		timeOfDay = distanceFromMidnight * 24;
		
  		if(timeStopped == false)
    	{
    		// With dayLength 600, one frame of 1/60 second adds about 0.0000278, and a full day
    		// takes 600 seconds.
    		startTime += Time.deltaTime / dayLength;
    	}
    	
    	// The sun has positive intensity only when distanceFromMidnight is above 0.1, which is more
    	// than 2.4 h from midnight. At noon, with distanceFromMidnight at 0.5, it reaches 0.4 ×
    	// sunIntensity.
    	sun.intensity = (distanceFromMidnight - 0.1f) * sunIntensity;
    	
    	// The clamp comes after sun.intensity was written, so an out-of-range sunIntensity is
    	// shown for one frame. The sun turned off here can be turned on again by the 6..8 band or
    	// by a weather state.
    	if(sunIntensity <= 0)
    	{
	    	sunIntensity = 0;
    		sun.enabled = false;
    	}
    	
    	if(sunIntensity >= maxSunIntensity)
    		sunIntensity = maxSunIntensity;
    	
		
    	// At startTime exactly 0.5, neither branch runs and distanceFromMidnight keeps its previous
    	// value.
    	if(startTime < 0.5f)
	   		distanceFromMidnight = startTime;
	    	    
	    if(startTime > 0.5f)
	   		distanceFromMidnight = 1 - startTime;
    	    	
       // Random.Range(2, 3) can only return 2. While staticWeather is true the counter keeps
       // climbing, so the storm is forced on the first frame after staticWeather is cleared.
       if(forceStorm >= 7 && staticWeather == false)
       {
    		weatherForecaster = Random.Range(2, 3);
    		forceStorm = 0;
		}
		
       // Random.Range(4, 11) gives 4..10.
       if(changeWeather >= 4 && staticWeather == false)
       {
    		weatherForecaster = Random.Range(4, 11);
    		changeWeather = 0;
		}
		
		
    	// Both ends of each Lerp here are the same colour, so the night values apply unchanged.
    	// The stars are set to full brightness and the sun is turned off on every frame of this
    	// band.
    	if(timeOfDay < 4)
    	{
		    RenderSettings.ambientLight = NightAmbientLight;
		    
			cameraThing.camera.backgroundColor = Color.Lerp(backgroundNightColor, backgroundNightColor, (timeOfDay / 2) - 2);
			
			sun.color = Color.Lerp(SunNight, SunNight, (timeOfDay / 2) - 2);
		    
			starSphere.renderer.sharedMaterial.SetColor("_TintColor", starBrightness * fadeStars);
			RenderSettings.fogColor = Color.Lerp(fogNightColor, fogNightColor, (timeOfDay / 2) - 2);
			horizonObject.renderer.material.color = Color.Lerp(horizonNight, horizonNight, (timeOfDay / 2) - 2);
		 	moonObject.renderer.material.color = Color.Lerp(Color.white, Color.white, (timeOfDay / 2) - 2);
 			sun.enabled = false;
    		fadeStars = 1;
	   	}
	   	
	   	
    	// t = timeOfDay / 2 − 2 maps 4..6 onto 0..1, so timeOfDay 5 gives the halfway colour. When
    	// timeOfDay is exactly 4, 6 or 8, no band runs and the previous frame's colours stay.
    	if(timeOfDay > 4 && timeOfDay < 6)
    	{
		    RenderSettings.ambientLight = Color.Lerp(NightAmbientLight, DuskAmbientLight, (timeOfDay / 2) - 2);
		    
			cameraThing.camera.backgroundColor = Color.Lerp(backgroundNightColor, backgroundDuskColor, (timeOfDay / 2) - 2);
			
			sun.color = Color.Lerp(SunNight, SunDusk, (timeOfDay / 2) - 2);
		    
			RenderSettings.fogColor = Color.Lerp(fogNightColor, fogDuskColor, (timeOfDay / 2) - 2);
			horizonObject.renderer.material.color = Color.Lerp(horizonNight, horizonDusk, (timeOfDay / 2) - 2);
		 	moonObject.renderer.material.color = Color.Lerp(Color.white, moonFadeColor, (timeOfDay / 2) - 2);
    		// Rises at 0.14 per second, so 0 to 1 takes about 7.1 real seconds, whatever dayLength
    		// is. The clamp runs after the tint is set.
    		fadeStars += Time.deltaTime * 0.14f;
    		
    		starSphere.renderer.sharedMaterial.SetColor("_TintColor", starBrightness * fadeStars);
    		if(fadeStars >= 1)
 				fadeStars = 1;
    	}
    	
    	// t = timeOfDay / 2 − 3 maps 6..8 onto 0..1. The sun is turned on here, and the moon goes
    	// back from moonFadeColor to white.
    	if(timeOfDay > 6 && timeOfDay < 8)
    	{
		    RenderSettings.ambientLight = Color.Lerp(DuskAmbientLight, MorningAmbientLight, (timeOfDay / 2) - 3);
		    
			cameraThing.camera.backgroundColor = Color.Lerp(backgroundDuskColor, backgroundMorningColor, (timeOfDay / 2) - 3);
			
			sun.color = Color.Lerp(SunDusk, SunMorning, (timeOfDay / 2) - 3);
		    
			RenderSettings.fogColor = Color.Lerp(fogDuskColor, fogMorningColor, (timeOfDay / 2) - 3);
			horizonObject.renderer.material.color = Color.Lerp(horizonDusk, horizonMorning, (timeOfDay / 2) - 3);
 			sun.enabled = true;
		 	moonObject.renderer.material.color = Color.Lerp(moonFadeColor, Color.white, (timeOfDay / 2) - 3);
    		// Falls at 0.17 per second, so 1 to 0 takes about 5.9 real seconds.
    		fadeStars -= Time.deltaTime * 0.17f;
    		
    		starSphere.renderer.sharedMaterial.SetColor("_TintColor", starBrightness * fadeStars);
    		if(fadeStars <= 0)
 				fadeStars = 0;
    	}
    	
    	// t = timeOfDay / 2 − 4 maps 8..10 onto 0..1, so timeOfDay 9 sits halfway between morning
    	// and midday. Above 10 no band runs, so the values from the last frame in this band stay
    	// until the evening side comes back below 10.
    	if(timeOfDay > 8 && timeOfDay < 10)
    	{
		    RenderSettings.ambientLight = Color.Lerp(MorningAmbientLight, MiddayAmbientLight, (timeOfDay / 2) - 4);
		    
			cameraThing.camera.backgroundColor = Color.Lerp(backgroundMorningColor, backgroundMiddayColor, (timeOfDay / 2) - 4);
			
			sun.color = Color.Lerp(SunMorning, SunDay, (timeOfDay / 2) - 4);
		    
			starSphere.renderer.sharedMaterial.SetColor("_TintColor", starBrightness * fadeStars);
			RenderSettings.fogColor = Color.Lerp(fogMorningColor, fogDayColor, (timeOfDay / 2) - 4);
			horizonObject.renderer.material.color = Color.Lerp(horizonMorning, horizonDay, (timeOfDay / 2) - 4);
 		 	// Setting renderer.material, unlike sharedMaterial, gives this renderer its own copy
 		 	// of the material, so the moon and horizon tints do not reach other objects.
 		 	moonObject.renderer.material.color = Color.Lerp(Color.white, moonFadeColor, (timeOfDay / 2) - 4);
    		fadeStars = 0;
    	}
    }
    
    /// <summary>
    /// Called once per frame from Update. It moves shared fields by fixed steps toward the current
    /// state's targets, writes them to cloud alpha, emitters, sounds and fog, and then clamps them.
    /// When weatherForecaster matches no branch, for example 12 with a cold temperature or 13
    /// outside months 8..10, nothing changes that frame.
    /// </summary>
    public	 virtual	void WeatherForecaster ()
    {
	    // State 1 thickens heavy clouds and fog while drying out rain, snow and sound. Fog density
	    // rises by 0.00017 per second up to 0.0015, which is about 8.8 seconds from 0.
	    if(weatherForecaster == 1)
	    {
	    	fade += Time.deltaTime * 0.04f;
    		fade2 += Time.deltaTime * 0.04f;
            // This decrement and the emission decrements below are per frame, not per second, so
            // at 60 fps each one falls 60 times faster per second than its step.
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime * 0.04f;
    		windControl += Time.deltaTime * 0.01f;
    		time += Time.deltaTime * 0.14f;
    		sunShaftFade -= Time.deltaTime * 0.14f;
    		minRainIntensity -= 0.1f;
    		minFogIntensity -= 0.04f;
    		minSnowFogIntensity -= 0.024f;
    		minSnowIntensity -= 0.1f;
			stormClouds -= Time.deltaTime * 0.011f;
			// At 60 fps this dims the sun by 0.3 per second until Update clamps it at 0 and turns
			// the sun off.
			sunIntensity -= 0.005f;
			overrideFog = true;
    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
    		
    		RenderSettings.fogDensity += 0.00017f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity >= 0.0015f)
    			RenderSettings.fogDensity = 0.0015f;
    		
	    	// Color is a struct, so the colour is copied out, its alpha changed and the copy
	    	// written back. Assigning .a directly on material.color would not compile.
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	heavyClouds.renderer.enabled = true;
	    	heavyCloudsLayer1.renderer.enabled = true;
	    	
	    	if(fade2 >= 0.25f)
	    		fade2 = 0.25f;
	    		
	    	if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
   			
   			if(butterfliesFade <= 0)
   				butterfliesFade = 0;
            
            if(windyLeavesFade <= 0)
                windyLeavesFade = 0;
    			
			// Setting min and max emission to the same value makes the emitter produce a steady
			// count.
			snow.particleEmitter.minEmission = minSnowIntensity;
		    snow.particleEmitter.maxEmission = minSnowIntensity;
		    rain.particleEmitter.minEmission = minRainIntensity;
		    rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
    		
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    	
	    	if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
    		
		    
		    rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    windSound.audio.volume -= Time.deltaTime * 0.04f;
		    windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    
		    // The same GameObject must carry a UniStormThunder_JS component, because the result of
		    // GetComponent is used without a null check.
		    GetComponent<UniStormThunder_JS>().enabled = false;
    		
    		if(fadeStormClouds <= 0)
    			fadeStormClouds = 0;
    		
    		if(stormClouds <= 0)
    			stormClouds = 0;
    			
    		// In this state the sun comes back on once the mist has drained to 0 or the
    		// heavy-cloud fade passes 0.3, which is 7.5 seconds from 0.
    		if(minFogIntensity <= 0)
    		{
    			minFogIntensity = 0;
	    		sun.enabled = true;
    		}
    		
    		if(fade >= 0.5f)
    		{
    			sun.enabled = true;
    		}
    		

    		// At full cover the light and high cloud GameObjects are turned off. The clear states
    		// 4 to 8 and 13 turn them back on, while states 9 and 11 leave them off.
    		if(fade >= 1)
    		{
    			fade = 1;
    			lightClouds1.active = false;
		    	lightClouds2.active = false;
		    	lightClouds3.active = false;
		    	highClouds1.active = false;
		    	highClouds2.active = false;
    		}
    		
    		if(fade >= 0.3f)
	    	{
    			sun.enabled = true;
	    	}
	    	
	    	if(time >= 1)
	    		time = 1;
	    		
    		// With very short days this keeps fade at 1 on every frame, so the cloud cover shows
    		// at full strength at once.
    		if(dayLength >= 0 && dayLength <= 15)
	    		fade = 1;
    	}
    	
    	
    	
	    // temperature is an int, so the two conditions below cover every value: 32 or below takes
	    // the snow branch and 33 or above the rain branch.
	    if(weatherForecaster == 2)
	    {
	    	
	    	if(temperature <= 32)
	    	{
	    	
	    		// Snow branch. The sun turns off once fade reaches 0.4, which is 10 seconds from
	    		// 0.
	    		fade += Time.deltaTime * 0.04f;
    			fade2 += Time.deltaTime * 0.04f;
            	butterfliesFade -= 0.04f;
            	windyLeavesFade -= 0.04f;
	    		fadeHorizonController += Time.deltaTime * 0.04f;
	    		fadeStormClouds += Time.deltaTime * 0.04f;
	    		time += Time.deltaTime * 0.0014f;
	    		windControlUp += 1;
    			sunIntensity -= 0.005f;
	    		sunShaftFade -= Time.deltaTime * 0.14f;
	    		minRainIntensity -= 0.1f;
	    		// Snow emission rises by 0.1 per frame up to maxLightSnowIntensity. At 60 fps, 400
	    		// is reached after 4000 frames, about 67 seconds.
	    		minSnowIntensity += 0.1f;
	    		minFogIntensity -= 0.008f;
	    		minSnowFogIntensity += 0.008f;
				stormClouds += Time.deltaTime * 0.011f;
				windSnowSoundHandler += Time.deltaTime * 0.01f;
	    		// Snow cover climbs slowly to 0.59. Every non-snow state pulls it back down at
	    		// 0.0095 per second to a floor of 0.25.
	    		dynamicSnowFade += Time.deltaTime * 0.0008f;
	    		
	    		var heavyCloudsColor = heavyClouds.renderer.material.color;
		    	heavyCloudsColor.a = fade;
		    	heavyClouds.renderer.material.color = heavyCloudsColor;
		    	
		    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
		    	heavyCloudsLayer1Color.a = fade2;
		    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
		    	
		    	heavyClouds.renderer.enabled = true;
	    		heavyCloudsLayer1.renderer.enabled = true;
	    		
	    		if(fade2 >= 0.25f)
	    			fade2 = 0.25f;
	    		
	    		if(dynamicSnowFade >= 0.59f)
	    			dynamicSnowFade = 0.59f;
   				
   				if(butterfliesFade <= 0)
   					butterfliesFade = 0;
		    	
		    	if(windyLeavesFade <= 0)
                    windyLeavesFade = 0;
		    
				snow.particleEmitter.minEmission = minSnowIntensity;
		    	snow.particleEmitter.maxEmission = minSnowIntensity;
		    	rain.particleEmitter.minEmission = minRainIntensity;
		    	
		    	rain.particleEmitter.maxEmission = minRainIntensity;
                windyLeaves.particleEmitter.minEmission = windyLeavesFade;
                windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
                
                // Fog eases back by 0.00012 per second to the inspector floor. For example, 0.0015
                // down to 0.0003 takes 10 seconds.
                RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
    			
		    	
		    	rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    	windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    	windSound.audio.volume -= Time.deltaTime * 0.04f;
	
	    		// Grows by 0.01 per second, so the cap of 0.5 is reached 50 seconds from 0.
	    		if(windSnowSoundHandler >= 0.5f)
	    			windSnowSoundHandler = 0.5f;
		    	
		    	
		    	GetComponent<UniStormThunder_JS>().enabled = false;
	    		
	    		if(minRainIntensity <= 0)
	    			minRainIntensity = 0;
	    			
	    		if(minFogIntensity <= 0)
	    			minFogIntensity = 0;
	    				
	    		if(minSnowIntensity >= maxLightSnowIntensity)
	    			minSnowIntensity = maxLightSnowIntensity;
	    		
	    		if(stormClouds >= 0.55f)
	    			stormClouds = 0.55f;
	    		
	    		
    			if(fade >= 0.4f)
    			{
	    			sun.enabled = false;
    			}
    			
    			if(fade >= 1)
    			{
    				fade = 1;
	    			lightClouds1.active = false;
			    	lightClouds2.active = false;
			    	lightClouds3.active = false;
			    	highClouds1.active = false;
			    	highClouds2.active = false;
    			}
    		
	    		
    			if(fadeStormClouds >= 1)
	    			fadeStormClouds = 1;
	    			
	    		if(time >= 1)
	    			time = 1;
	    			
	    		if(dayLength >= 0 && dayLength <= 15)
		    		fade = 1;
	    	}
	    	
	    	if(temperature >= 33)
	    	{
		    	// Rain branch. Rain emission rises by 0.3 per frame up to maxLightRainIntensity,
		    	// so at 60 fps 400 is reached after about 1334 frames, roughly 22 seconds.
		    	fade += Time.deltaTime * 0.04f;
    			fade2 += Time.deltaTime * 0.04f;
            	butterfliesFade -= 0.04f;
            	windyLeavesFade -= 0.04f;
	    		fadeStormClouds += Time.deltaTime * 0.04f;
	    		// Falls by 0.4 per frame and is held at 0.
	    		fadeHorizon -= 0.4f;
	    		windControl += Time.deltaTime * 0.009f;
	    		time += Time.deltaTime * 0.14f;
	    		sunShaftFade -= Time.deltaTime * 0.14f;
    			sunIntensity -= 0.005f;
	    		minRainIntensity += 0.3f;
	    		minFogIntensity += 0.002f;
	    		minSnowFogIntensity -= 0.024f;
	    		minSnowIntensity -= 0.1f;
				stormClouds += Time.deltaTime * 0.011f;
	    		overrideFog = false;
	    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
	    		
	    		var heavyCloudsColor = heavyClouds.renderer.material.color;
		    	heavyCloudsColor.a = fade;
		    	heavyClouds.renderer.material.color = heavyCloudsColor;
		    	
		    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
		    	heavyCloudsLayer1Color.a = fade2;
		    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
		    	
		    	heavyClouds.renderer.enabled = true;
	    		heavyCloudsLayer1.renderer.enabled = true;
	    		
	    		
	    		
	    		if(fadeHorizon <= 0)
		    		fadeHorizon = 0;
	    		
	    		if(fade2 >= 0.25f)
	    			fade2 = 0.25f;
	    			
	    		if(dynamicSnowFade <= 0.25f)
	    			dynamicSnowFade = 0.25f;
   				
   				if(butterfliesFade <= 0)
   					butterfliesFade = 0;
   				
   				if(windyLeavesFade <= 0)
   					windyLeavesFade = 0;
		    	
				snow.particleEmitter.minEmission = minSnowIntensity;
		    	snow.particleEmitter.maxEmission = minSnowIntensity;
		    	rain.particleEmitter.minEmission = minRainIntensity;
		    	rain.particleEmitter.maxEmission = minRainIntensity;
                windyLeaves.particleEmitter.minEmission = windyLeavesFade;
                windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
		    	
		    	RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
    			
    			
    			
    			if(minSnowIntensity <= 0)
	    			minSnowIntensity = 0;
	    			
	    		if(minSnowFogIntensity <= 0)
	    			minSnowFogIntensity = 0;
		    	
		    	// Rain volume rises by 0.01 per second up to the 0.3 cap below, which takes 30
		    	// seconds from 0.
		    	rainSound.audio.volume += Time.deltaTime * 0.01f;
		    	windSound.audio.volume += Time.deltaTime * 0.01f;
		    	windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    	
		    	GetComponent<UniStormThunder_JS>().enabled = false;
		    	
	    		if(minRainIntensity >= maxLightRainIntensity)
	    			minRainIntensity = maxLightRainIntensity;
	    		
	    		if(minFogIntensity >= maxLightRainMistCloudsIntensity)
	    			minFogIntensity = maxLightRainMistCloudsIntensity;
	    		
	    		if(stormClouds >= 0.55f)
	    			stormClouds = 0.55f;
	    		
    			// The sun turns off early in light rain, once fade reaches 0.15, which is 3.75
    			// seconds from 0.
    			if(fade >= 0.15f)
    			{
	    			sun.enabled = false;
    			}
    			
    			if(fade >= 1)
    			{
    				fade = 1;
	    			lightClouds1.active = false;
			    	lightClouds2.active = false;
			    	lightClouds3.active = false;
			    	highClouds1.active = false;
			    	highClouds2.active = false;
    			}
    			
	    		
    			if(fadeStormClouds >= 1)
	    			fadeStormClouds = 1;
	    		
	    		// Any non-negative wind volume is set to 0 again, so the wind stays silent in this
	    		// branch even though the line above raises it.
	    		if(windSound.audio.volume >= 0)
		    		windSound.audio.volume = 0;
		    		
	    		if(rainSound.audio.volume >= 0.3f)
		    		rainSound.audio.volume = 0.3f;
		    		
		    	// Held at 0.5 in light rain, while the other rising states let it reach 1.
		    	if(time >= 0.5f)
	    			time = 0.5f;
	    		
	    		if(dayLength >= 0 && dayLength <= 15)
		    		fade = 1;
	    	}
	    }
	    
	    
    	
	    // State 3 follows state 2's split on temperature, but with stronger targets.
	    if(weatherForecaster == 3)
	    {
	    	
	    	if(temperature <= 32)
	    	{
		    	fade += Time.deltaTime * 0.04f;
    			fade2 += Time.deltaTime * 0.04f;
    			butterfliesFade -= 0.04f;
    			windyLeavesFade -= 0.04f;
	    		fadeHorizonController += Time.deltaTime * 0.04f;
	    		fadeStormClouds += Time.deltaTime * 0.04f;
	    		time += Time.deltaTime * 0.0014f;
	    		windControlUp += 1;
	    		sunShaftFade -= Time.deltaTime * 0.14f;
	    		minRainIntensity -= 0.1f;
	    		// Snow emission rises by 0.2 per frame up to maxSnowStormIntensity. At 60 fps,
	    		// 1000 is reached after 5000 frames, about 83 seconds.
	    		minSnowIntensity += 0.2f;
	    		minFogIntensity -= 0.008f;
	    		minSnowFogIntensity += 0.01f;
				stormClouds += Time.deltaTime * 0.011f;
	    		dynamicSnowFade += Time.deltaTime * 0.0012f;
    			sunIntensity -= 0.005f;
	    		
	    		
	    		var heavyCloudsColor = heavyClouds.renderer.material.color;
		    	heavyCloudsColor.a = fade;
		    	heavyClouds.renderer.material.color = heavyCloudsColor;
		    	
		    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
		    	heavyCloudsLayer1Color.a = fade2;
		    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
		    	
		    	heavyClouds.renderer.enabled = true;
	    		heavyCloudsLayer1.renderer.enabled = true;
	    		
	    		if(fade2 >= 0.25f)
	    			fade2 = 0.25f;
	    		
	    		if(butterfliesFade <= 0)
		    		butterfliesFade = 0;
		    		
		    	if(windyLeavesFade <= 0)
	                windyLeavesFade = 0;
	    			
	    		
		    	snow.particleEmitter.minEmission = minSnowIntensity;
		    	snow.particleEmitter.maxEmission = minSnowIntensity;
		    	rain.particleEmitter.minEmission = minRainIntensity;
		    	rain.particleEmitter.maxEmission = minRainIntensity;
                windyLeaves.particleEmitter.minEmission = windyLeavesFade;
                windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
		    	
		    	RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
   			
   			if(dynamicSnowFade >= 0.59f)
	    			dynamicSnowFade = 0.59f;
		    	
		    	
		    	rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    	// In the snowstorm only the snowy-wind sound grows, by 0.01 per second, while rain
		    	// and wind fade out.
		    	windSnowSound.audio.volume += Time.deltaTime * 0.01f;
		    	windSound.audio.volume -= Time.deltaTime * 0.04f;
		    	
		    	GetComponent<UniStormThunder_JS>().enabled = false;
	    		
	    		if(minRainIntensity <= 0)
	    			minRainIntensity = 0;
	    			
	    		if(minFogIntensity <= 0)
	    			minFogIntensity = 0;
	    			
	    		if(minSnowIntensity >= maxSnowStormIntensity)
	    			minSnowIntensity = maxSnowStormIntensity;
	    			
	    		if(stormClouds >= 0.55f)
	    			stormClouds = 0.55f;
		    		
    			if(fade >= 1)
    			{
    				fade = 1;
	    			lightClouds1.active = false;
			    	lightClouds2.active = false;
			    	lightClouds3.active = false;
			    	highClouds1.active = false;
			    	highClouds2.active = false;
    			}
    		
	    		
    			if(fadeStormClouds >= 1)
	    			fadeStormClouds = 1;
	    			
	    		if(time >= 1)
	    			time = 1;
	    			
	    		if(dayLength >= 0 && dayLength <= 15)
		    		fade = 1;
	    	}
	    	
	    	if(temperature >= 33)
	    	{
		    	fade += Time.deltaTime * 0.04f;
    			fade2 += Time.deltaTime * 0.04f;
    			butterfliesFade -= 0.04f;
    			windyLeavesFade -= 0.04f;
	    		fadeHorizonController += Time.deltaTime * 0.04f;
	    		fadeStormClouds += Time.deltaTime * 0.04f;
	    		time += Time.deltaTime * 0.0014f;
	    		windControlUp += 1;
	    		sunShaftFade -= Time.deltaTime * 0.14f;
	    		// Storm rain rises by 0.3 per frame up to maxStormRainIntensity. At 60 fps, 1000
	    		// is reached after about 3334 frames, roughly 56 seconds, and the mist caps at
	    		// maxStormMistCloudsIntensity.
	    		minRainIntensity += 0.3f;
	    		minFogIntensity += 0.008f;
	    		minSnowFogIntensity -= 0.024f;
	    		minSnowIntensity -= 0.1f;
				stormClouds += Time.deltaTime * 0.011f;
    			sunIntensity -= 0.005f;
	    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
	    		
	    		
	    		
	    		heavyClouds.renderer.enabled = true;
	    		heavyCloudsLayer1.renderer.enabled = true;
	    		
    			if(dynamicSnowFade <= 0.25f)
	    			dynamicSnowFade = 0.25f;
	    		
	    		var heavyCloudsColor = heavyClouds.renderer.material.color;
		    	heavyCloudsColor.a = fade;
		    	heavyClouds.renderer.material.color = heavyCloudsColor;
		    	
		    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
		    	heavyCloudsLayer1Color.a = fade2;
		    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
		    	
		    	if(fade2 >= 0.25f)
	    			fade2 = 0.25f;
	    		
	    		if(butterfliesFade <= 0)
		    		butterfliesFade = 0;
	    		
	    		if(windyLeavesFade <= 0)
		    		windyLeavesFade = 0;
	    		
		    	
		    	
		    	snow.particleEmitter.minEmission = minSnowIntensity;
		    	snow.particleEmitter.maxEmission = minSnowIntensity;
		    	rain.particleEmitter.minEmission = minRainIntensity;
		    	rain.particleEmitter.maxEmission = minRainIntensity;
                windyLeaves.particleEmitter.minEmission = windyLeavesFade;
                windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
		    	
		    	RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
    			
    			
    			if(minSnowIntensity <= 0)
	    			minSnowIntensity = 0;
	    			
	    		if(minSnowFogIntensity <= 0)
	    			minSnowFogIntensity = 0;
		    	
		    	rainSound.audio.volume += Time.deltaTime * 0.01f;
		    	windSound.audio.volume += Time.deltaTime * 0.01f;
		    	windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    	
		    	// The only place in this class that enables the thunder component. Every other
		    	// branch that runs disables it again on each frame.
		    	GetComponent<UniStormThunder_JS>().enabled = true;
		    	
	    		if(minRainIntensity >= maxStormRainIntensity)
	    			minRainIntensity = maxStormRainIntensity;
	    		
	    		if(minFogIntensity >= maxStormMistCloudsIntensity)
	    			minFogIntensity = maxStormMistCloudsIntensity;
	    		
	    		if(stormClouds >= 0.55f)
	    			stormClouds = 0.55f;
    			
    			if(fade2 >= 0.25f)
	    			fade2 = 0.25f;
	    			
    			if(fade >= 1)
    			{
    				fade = 1;
	    			lightClouds1.active = false;
			    	lightClouds2.active = false;
			    	lightClouds3.active = false;
			    	highClouds1.active = false;
			    	highClouds2.active = false;
    			}
    		
	    		
    			if(fadeStormClouds >= 1)
	    			fadeStormClouds = 1;
	    			
	    		if(time >= 1)
	    			time = 1;
	    			
	    		if(dayLength >= 0 && dayLength <= 15)
		    		fade = 1;
	    	}
	    }
	    
	    
	    
	    
	    // State 4 clears the sky. fade falls from 1 to 0 in 25 seconds, after which both
	    // heavy-cloud renderers are turned off, and only the lightClouds1 renderer stays visible.
	    if(weatherForecaster == 4)
	    {
	    	fade -= Time.deltaTime * 0.04f;
            fade2 -= Time.deltaTime * 0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime * 0.04f;
    		windControl -= Time.deltaTime * 1;
    		time -= Time.deltaTime * 0.14f;
    		sunShaftFade += Time.deltaTime * 0.14f;
    		minRainIntensity -= 0.1f;
    		minFogIntensity -= 0.04f;
    		minSnowFogIntensity -= 0.024f;
    		minSnowIntensity -= 0.1f;
			stormClouds -= Time.deltaTime * 0.011f;
			// Raised by 0.005 per frame, and Update stops it at maxSunIntensity.
			sunIntensity += 0.005f;
			
			sun.enabled = true;
    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
    		overrideFog = false;
    		
    		
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	if(fade <= 0)
	    	{
		    	fade = 0;
	    		heavyClouds.renderer.enabled = false;
	    		heavyCloudsLayer1.renderer.enabled = false;
	    	}
	    	
	    	if(fade2 <= 0)
	    		fade2 = 0;
    		
    		lightClouds1.renderer.enabled = true;
    		lightClouds2.renderer.enabled = false;
    		lightClouds3.renderer.enabled = false;
    		
    		// Turns the light and high cloud GameObjects back on after full overcast turned them
    		// off. The renderer flags set just above decide which layer actually shows.
    		lightClouds1.active = true;
    		lightClouds2.active = true;
    		lightClouds3.active = true;
    		highClouds1.active = true;
    		highClouds2.active = true;
    		highClouds1.renderer.enabled = false;
    		highClouds2.renderer.enabled = false;
    		mostlyCloudyClouds.renderer.enabled = false;
    			
    		if(butterfliesFade <= 0)
   				butterfliesFade = 0;
            
            if(windyLeavesFade <= 0)
                windyLeavesFade = 0;
	    	
	    	snow.particleEmitter.minEmission = minSnowIntensity;
	    	snow.particleEmitter.maxEmission = minSnowIntensity;
	    	rain.particleEmitter.minEmission = minRainIntensity;
	    	rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
    		
    		if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
	    	
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    	if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
		    
		    rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    windSound.audio.volume -= Time.deltaTime * 0.04f;
		    windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    
		    GetComponent<UniStormThunder_JS>().enabled = false;
    		
    		if(stormClouds <= 0)
    			stormClouds = 0;
    		
    		if(minFogIntensity <= 0)
    			minFogIntensity = 0;
    			
		    if(fadeStormClouds <= 0)
    			fadeStormClouds = 0;
    			
    		if(time <= 0)
	    		time = 0;
	    	
		    RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
	    		
	    		// With short days, fade is forced to 0 here, and the fade <= 0 check above turns
	    		// the heavy-cloud renderers off on the next frame.
	    		if(dayLength >= 0 && dayLength <= 15)
		    		fade = 0;

	    }
	    
	    
	    
	    // Same clearing as state 4, but only lightClouds2 is visible.
	    if(weatherForecaster == 5)
	    {
	    	fade -= Time.deltaTime * 0.04f;
            fade2 -= Time.deltaTime * 0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime * 0.04f;
    		windControl -= Time.deltaTime * 1;
    		time -= Time.deltaTime * 0.14f;
    		sunShaftFade += Time.deltaTime * 0.14f;
    		minRainIntensity -= 0.1f;
    		minFogIntensity -= 0.04f;
    		minSnowFogIntensity -= 0.024f;
    		minSnowIntensity -= 0.1f;
			// Falls by 1 per second here and in state 6, and rises by the same rate in states 7
			// and 8.
			clearClouds -= Time.deltaTime * 1;
			stormClouds -= Time.deltaTime * 0.011f;
			sunIntensity += 0.005f;
			
			sun.enabled = true;
    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
    		overrideFog = false;
    		
    		
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	if(fade <= 0)
	    	{
		    	fade = 0;
	    		heavyClouds.renderer.enabled = false;
	    		heavyCloudsLayer1.renderer.enabled = false;
	    	}
	    	
	    	if(fade2 <= 0)
	    		fade2 = 0;
    		
    		lightClouds1.renderer.enabled = false;
    		lightClouds2.renderer.enabled = true;
    		lightClouds3.renderer.enabled = false;
    		
    		lightClouds1.active = true;
    		lightClouds2.active = true;
    		lightClouds3.active = true;
    		highClouds1.active = true;
    		highClouds2.active = true;
    		highClouds1.renderer.enabled = false;
    		highClouds2.renderer.enabled = false;
    		mostlyCloudyClouds.renderer.enabled = false;
    		
    		if(butterfliesFade <= 0)
   				butterfliesFade = 0;
            
            if(windyLeavesFade <= 0)
                windyLeavesFade = 0;
	    	
	    	snow.particleEmitter.minEmission = minSnowIntensity;
	    	snow.particleEmitter.maxEmission = minSnowIntensity;
	    	rain.particleEmitter.minEmission = minRainIntensity;
	    	rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
    		
    		if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
	    	
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    	if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
		    
		    rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    windSound.audio.volume -= Time.deltaTime * 0.04f;
		    windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    
		    GetComponent<UniStormThunder_JS>().enabled = false;
    		
    		if(stormClouds <= 0)
    			stormClouds = 0;
    		
    		if(minFogIntensity <= 0)
    			minFogIntensity = 0;
    			
		    if(fadeStormClouds <= 0)
    			fadeStormClouds = 0;
    			
    		if(time <= 0)
	    		time = 0;
	    		
	    	sun.enabled = true;
	    	
		    RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
	    	
	    		if(dayLength >= 0 && dayLength <= 15)
		    		fade = 0;
	    }
    	
    	
    	
    	
	    // Same clearing as state 4, but only lightClouds3 is visible.
	    if(weatherForecaster == 6)
	    {
	    	fade -= Time.deltaTime * 0.04f;
            fade2 -= Time.deltaTime * 0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime * 0.04f;
    		windControl -= Time.deltaTime * 1;
    		time -= Time.deltaTime * 0.14f;
    		sunShaftFade += Time.deltaTime * 0.14f;
    		minRainIntensity -= 0.1f;
    		minFogIntensity -= 0.04f;
    		minSnowFogIntensity -= 0.024f;
    		minSnowIntensity -= 0.1f;
			clearClouds -= Time.deltaTime * 1;
			stormClouds -= Time.deltaTime * 0.011f;
			sunIntensity += 0.005f;
			
			sun.enabled = true;
    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
    		overrideFog = false;
    		
    		
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	if(fade <= 0)
	    	{
		    	fade = 0;
	    		heavyClouds.renderer.enabled = false;
	    		heavyCloudsLayer1.renderer.enabled = false;
	    	}
	    	
	    	if(fade2 <= 0)
	    		fade2 = 0;
    		
    		lightClouds1.renderer.enabled = false;
    		lightClouds2.renderer.enabled = false;
    		lightClouds3.renderer.enabled = true;
    		highClouds1.renderer.enabled = false;
    		highClouds2.renderer.enabled = false;
    		mostlyCloudyClouds.renderer.enabled = false;
    		
    		lightClouds1.active = true;
    		lightClouds2.active = true;
    		lightClouds3.active = true;
    		highClouds1.active = true;
    		highClouds2.active = true;
    		
    		if(butterfliesFade <= 0)
   				butterfliesFade = 0;
            
            if(windyLeavesFade <= 0)
                windyLeavesFade = 0;
	    	
	    	snow.particleEmitter.minEmission = minSnowIntensity;
	    	snow.particleEmitter.maxEmission = minSnowIntensity;
	    	rain.particleEmitter.minEmission = minRainIntensity;
	    	rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
    		
    		if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
	    	
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    	if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
		    
		    rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    windSound.audio.volume -= Time.deltaTime * 0.04f;
		    windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    
		    GetComponent<UniStormThunder_JS>().enabled = false;
    		
    		if(stormClouds <= 0)
    			stormClouds = 0;
    		
    		if(minFogIntensity <= 0)
    			minFogIntensity = 0;
    			
		    if(fadeStormClouds <= 0)
    			fadeStormClouds = 0;
    			
    		if(time <= 0)
	    		time = 0;
	    		
	    	sun.enabled = true;
	    	
		    RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
	    	
	    		if(dayLength >= 0 && dayLength <= 15)
		    		fade = 0;
	    }
	    
	    
	    // Clear sky with only highClouds1 visible. windControl rises slowly here, whereas states 4
	    // to 6 lower it by 1 per second.
	    if(weatherForecaster == 7)
	    {
	    	fade -= Time.deltaTime * 0.04f;
            fade2 -= Time.deltaTime * 0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime * 0.04f;
    		windControl += Time.deltaTime * 0.01f;
    		time -= Time.deltaTime * 0.14f;
    		sunShaftFade += Time.deltaTime * 0.14f;
			sunIntensity += 0.005f;
    		minRainIntensity -= 0.1f;
    		minFogIntensity -= 0.04f;
    		minSnowFogIntensity -= 0.024f;
    		minSnowIntensity -= 0.1f;
			sun.enabled = true;
		stormClouds -= Time.deltaTime * 0.011f;
			clearClouds += Time.deltaTime * 1;
    		overrideFog = false;
    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
    		
    		
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	
	    	if(fade <= 0)
	    	{
		    	fade = 0;
	    		heavyClouds.renderer.enabled = false;
	    		heavyCloudsLayer1.renderer.enabled = false;
	    	}
	    	
	    	if(fade2 <= 0)
	    		fade2 = 0;
    	
    		if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
   			
   			
    		lightClouds1.renderer.enabled = false;
    		lightClouds2.renderer.enabled = false;
    		lightClouds3.renderer.enabled = false;
    		highClouds1.renderer.enabled = true;
    		highClouds2.renderer.enabled = false;
    		mostlyCloudyClouds.renderer.enabled = false;
    		
    		lightClouds1.active = true;
    		lightClouds2.active = true;
    		lightClouds3.active = true;
    		highClouds1.active = true;
    		highClouds2.active = true;
    		
    		if(butterfliesFade <= 0)
   				butterfliesFade = 0;
            
            if(windyLeavesFade <= 0)
                windyLeavesFade = 0;
	    	
	    	snow.particleEmitter.minEmission = minSnowIntensity;
	    	snow.particleEmitter.maxEmission = minSnowIntensity;
	    	rain.particleEmitter.minEmission = minRainIntensity;
	    	rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
    		
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    	if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
		    
		    rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    windSound.audio.volume -= Time.deltaTime * 0.04f;
		    windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    
		    GetComponent<UniStormThunder_JS>().enabled = false;
    		
    		if(minFogIntensity <= 0)
    			minFogIntensity = 0;
    		
		    if(fadeStormClouds <= 0)
    			fadeStormClouds = 0;
    		
    		
    		if(stormClouds <= 0)
    			stormClouds = 0;
    			
    		if(time <= 0)
	    		time = 0;
	    		
	    	sun.enabled = true;
	    	
		    RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
	    	
    		if(dayLength >= 0 && dayLength <= 15)
	    		fade = 0;
	    }
	    
	    
	    // Same as state 7, but only highClouds2 is visible.
	    if(weatherForecaster == 8)
	    {
	    	fade -= Time.deltaTime * 0.04f;
            fade2 -= Time.deltaTime * 0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime * 0.04f;
    		windControl += Time.deltaTime * 0.01f;
    		time -= Time.deltaTime * 0.14f;
    		sunShaftFade += Time.deltaTime * 0.14f;
			sunIntensity += 0.005f;
			sun.enabled = true;
    		minRainIntensity -= 0.1f;
    		minFogIntensity -= 0.04f;
    		minSnowFogIntensity -= 0.024f;
    		minSnowIntensity -= 0.1f;
			stormClouds -= Time.deltaTime * 0.011f;
			clearClouds += Time.deltaTime * 1;
    		overrideFog = false;
    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
    		
    		
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	if(fade <= 0)
	    	{
		    	fade = 0;
	    		heavyClouds.renderer.enabled = false;
	    		heavyCloudsLayer1.renderer.enabled = false;
	    	}
	    	
	    	if(fade2 <= 0)
	    		fade2 = 0;
    	
    		if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
   			
   			
    		lightClouds1.renderer.enabled = false;
    		lightClouds2.renderer.enabled = false;
    		lightClouds3.renderer.enabled = false;
    		highClouds1.renderer.enabled = false;
    		highClouds2.renderer.enabled = true;
    		mostlyCloudyClouds.renderer.enabled = false;
    		
    		lightClouds1.active = true;
    		lightClouds2.active = true;
    		lightClouds3.active = true;
    		highClouds1.active = true;
    		highClouds2.active = true;
    		
    		if(butterfliesFade <= 0)
   				butterfliesFade = 0;
            
            if(windyLeavesFade <= 0)
                windyLeavesFade = 0;
	    	
	    	snow.particleEmitter.minEmission = minSnowIntensity;
	    	snow.particleEmitter.maxEmission = minSnowIntensity;
	    	rain.particleEmitter.minEmission = minRainIntensity;
	    	rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
    		
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    	if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
		    
		    rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    windSound.audio.volume -= Time.deltaTime * 0.04f;
		    windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    
		    GetComponent<UniStormThunder_JS>().enabled = false;
    		
    		if(minFogIntensity <= 0)
    			minFogIntensity = 0;
    		
		    if(fadeStormClouds <= 0)
    			fadeStormClouds = 0;
    		
    		
    		if(stormClouds <= 0)
    			stormClouds = 0;
    			
    		if(time <= 0)
	    		time = 0;
	    		
	    	sun.enabled = true;
	    	
		    RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
	    		
    		if(dayLength >= 0 && dayLength <= 15)
	    		fade = 0;
	    }
	    
	    
	    
	    
	    // Clearing toward a mostly cloudy layer: only mostlyCloudyClouds is visible. This state
	    // does not change the active flag on the light or high cloud GameObjects, so they stay as
	    // the previous state left them.
	    if(weatherForecaster == 11)
	    {
	    	fade -= Time.deltaTime * 0.04f;
            fade2 -= Time.deltaTime * 0.01f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime * 0.04f;
    		windControl -= Time.deltaTime * 1;
    		time -= Time.deltaTime * 0.14f;
    		sunShaftFade += Time.deltaTime * 0.14f;
    		minRainIntensity -= 0.1f;
    		minFogIntensity -= 0.04f;
    		minSnowFogIntensity -= 0.024f;
    		minSnowIntensity -= 0.1f;
			stormClouds -= Time.deltaTime * 0.011f;
			sunIntensity += 0.005f;
			
			sun.enabled = true;
    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
    		overrideFog = false;
    		
    		
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	if(fade <= 0)
	    	{
		    	fade = 0;
	    		heavyClouds.renderer.enabled = false;
	    		heavyCloudsLayer1.renderer.enabled = false;
	    	}
	    	
	    	if(fade2 <= 0)
	    		fade2 = 0;
    		
    		lightClouds1.renderer.enabled = false;
    		lightClouds2.renderer.enabled = false;
    		lightClouds3.renderer.enabled = false;
    		highClouds1.renderer.enabled = false;
    		highClouds2.renderer.enabled = false;
    		mostlyCloudyClouds.renderer.enabled = true;
    			
    		if(butterfliesFade <= 0)
   				butterfliesFade = 0;
            
            if(windyLeavesFade <= 0)
                windyLeavesFade = 0;
	    	
	    	snow.particleEmitter.minEmission = minSnowIntensity;
	    	snow.particleEmitter.maxEmission = minSnowIntensity;
	    	rain.particleEmitter.minEmission = minRainIntensity;
	    	rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
    		
    		if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
	    	
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    	if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
		    
		    rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    windSound.audio.volume -= Time.deltaTime * 0.04f;
		    windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    
		    GetComponent<UniStormThunder_JS>().enabled = false;
    		
    		if(stormClouds <= 0)
    			stormClouds = 0;
    		
    		if(minFogIntensity <= 0)
    			minFogIntensity = 0;
    			
		    if(fadeStormClouds <= 0)
    			fadeStormClouds = 0;
    			
    		if(time <= 0)
	    		time = 0;
	    		
	    	sun.enabled = true;
	    	
		    RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
	    	
	    		if(dayLength >= 0 && dayLength <= 15)
		    		fade = 0;
	    }
	    
	    
	    
	    // Overcast with no precipitation. Heavy clouds fade in and the sun dims, while rain, snow,
	    // storm clouds and sounds drain away.
	    if(weatherForecaster == 9)
	    {
	    	windControl += Time.deltaTime * 0.01f;
	    	fade += Time.deltaTime * 0.04f;
    		fade2 += Time.deltaTime * 0.04f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
            fadeStormClouds -= Time.deltaTime * 0.04f;
    		time -= Time.deltaTime * 0.14f;
			sunIntensity -= 0.005f;
    		sunShaftFade -= Time.deltaTime * 0.14f;
    		minRainIntensity -= 0.1f;
    		minFogIntensity -= 0.04f;
    		minSnowFogIntensity -= 0.024f;
    		minSnowIntensity -= 0.1f;
			stormClouds -= Time.deltaTime * 0.011f;
    		overrideFog = false;
    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
    		
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	
	    	
	    	heavyClouds.renderer.enabled = true;
	    	heavyCloudsLayer1.renderer.enabled = true;
	    	
	    	if(fade2 >= 0.25f)
	    		fade2 = 0.25f;
	    		
	    	if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
   			
   			if(butterfliesFade <= 0)
   				butterfliesFade = 0;
            
            if(windyLeavesFade <= 0)
                windyLeavesFade = 0;
	    		
			snow.particleEmitter.minEmission = minSnowIntensity;
		    snow.particleEmitter.maxEmission = minSnowIntensity;
		    rain.particleEmitter.minEmission = minRainIntensity;
		    rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
		    
		    RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
    		
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    	if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
    		
		    
		    rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    windSound.audio.volume -= Time.deltaTime * 0.04f;
		    windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    
		    GetComponent<UniStormThunder_JS>().enabled = false;
    		
    		if(minFogIntensity <= 0)
    		{
    			minFogIntensity = 0;
	    		// The sun turns back on only once the mist count has drained to 0.
	    		sun.enabled = true;
    		}
    		
    		if(fadeStormClouds <= 0)
    			fadeStormClouds = 0;
    		
    		if(stormClouds <= 0)
    			stormClouds = 0;
    		
    		if(fade >= 1)
    		{
    			fade = 1;
    			lightClouds1.active = false;
		    	lightClouds2.active = false;
		    	lightClouds3.active = false;
		    	highClouds1.active = false;
		    	highClouds2.active = false;
    		}
    		
    		if(time <= 0)
	    		time = 0;
	    		
    		if(dayLength >= 0 && dayLength <= 15)
	    		fade = 1;
    	}
    	
    	
    	// Heavy rain runs only at 33 or above and uses the storm rain and mist caps, but it turns
    	// the thunder component off.
    	if(weatherForecaster == 12 && temperature >= 33)
	    {
	    	fade += Time.deltaTime * 0.04f;
    		fade2 += Time.deltaTime * 0.04f;
            butterfliesFade -= 0.04f;
            windyLeavesFade -= 0.04f;
	    	fadeStormClouds += Time.deltaTime * 0.04f;
	    	fadeHorizonController += Time.deltaTime * 0.04f;
	    	time += Time.deltaTime * 0.0014f;
	    	windControlUp += 1;
	    	sunShaftFade -= Time.deltaTime * 0.14f;
	    	minRainIntensity += 0.3f;
	    	minFogIntensity += 0.008f;
	    	minSnowFogIntensity -= 0.024f;
	    	minSnowIntensity -= 0.1f;
			stormClouds += Time.deltaTime * 0.011f;
    		sunIntensity -= 0.005f;
	    	dynamicSnowFade -= Time.deltaTime * 0.0095f;
	    	
	    	heavyClouds.renderer.enabled = true;
	    	heavyCloudsLayer1.renderer.enabled = true;
	    	
    		if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
	    	
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	if(fade2 >= 0.25f)
    			fade2 = 0.25f;
    		
    		if(butterfliesFade <= 0)
	    		butterfliesFade = 0;
	    		
	    	if(windyLeavesFade <= 0)
                windyLeavesFade = 0;
	    	
	    	snow.particleEmitter.minEmission = minSnowIntensity;
	    	snow.particleEmitter.maxEmission = minSnowIntensity;
	    	rain.particleEmitter.minEmission = minRainIntensity;
	    	rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
	    	
	    	RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
    		
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    		if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
	    	
	    	rainSound.audio.volume += Time.deltaTime * 0.01f;
	    	windSound.audio.volume += Time.deltaTime * 0.01f;
	    	windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
	    	
	    	GetComponent<UniStormThunder_JS>().enabled = false;
	    	
	    		if(minRainIntensity >= maxStormRainIntensity)
	    			minRainIntensity = maxStormRainIntensity;
	    		
	    		if(minFogIntensity >= maxStormMistCloudsIntensity)
	    			minFogIntensity = maxStormMistCloudsIntensity;
	    			
	    		
	    		if(stormClouds >= 0.55f)
	    			stormClouds = 0.55f;
    			
    			if(fade2 >= 0.25f)
	    			fade2 = 0.25f;
    			
    			if(fade >= 1)
    			{
    				fade = 1;
	    			lightClouds1.active = false;
			    	lightClouds2.active = false;
			    	lightClouds3.active = false;
			    	highClouds1.active = false;
			    	highClouds2.active = false;
    			}
    		
	    		
    			if(fadeStormClouds >= 1)
	    			fadeStormClouds = 1;
	    			
	    		if(time >= 1)
	    			time = 1;
	    			
	    		if(dayLength >= 0 && dayLength <= 15)
		    		fade = 1;
	    	}
	    
	   
	   
	   	// Falling leaves apply only in months 8 to 10. Outside them no branch runs, and every
	   	// effect holds its last value.
	   	if(weatherForecaster == 13 && monthCounter >= 8 && monthCounter <= 10)
	    {
	    	fade -= Time.deltaTime * 0.04f;
            fade2 -= Time.deltaTime * 0.01f;
            butterfliesFade -= 0.04f;
            // The only state that raises windyLeavesFade, by 0.04 per frame. At 60 fps it reaches
            // the cap of 6 after 150 frames, 2.5 seconds.
            windyLeavesFade += 0.04f;
            fadeStormClouds -= Time.deltaTime * 0.04f;
    		windControl -= Time.deltaTime * 1;
    		time -= Time.deltaTime * 0.14f;
    		sunShaftFade += Time.deltaTime * 0.14f;
    		minRainIntensity -= 0.1f;
    		minFogIntensity -= 0.04f;
    		minSnowFogIntensity -= 0.024f;
    		minSnowIntensity -= 0.1f;
			stormClouds -= Time.deltaTime * 0.011f;
			sunIntensity += 0.005f;
			
			sun.enabled = true;
    		dynamicSnowFade -= Time.deltaTime * 0.0095f;
    		overrideFog = false;
    		
    		
	    	var heavyCloudsColor = heavyClouds.renderer.material.color;
	    	heavyCloudsColor.a = fade;
	    	heavyClouds.renderer.material.color = heavyCloudsColor;
	    	
	    	var heavyCloudsLayer1Color = heavyCloudsLayer1.renderer.material.color;
	    	heavyCloudsLayer1Color.a = fade2;
	    	heavyCloudsLayer1.renderer.material.color = heavyCloudsLayer1Color;
	    	
	    	if(fade <= 0)
	    	{
		    	fade = 0;
	    		heavyClouds.renderer.enabled = false;
	    		heavyCloudsLayer1.renderer.enabled = false;
	    	}
	    	
	    	if(fade2 <= 0)
	    		fade2 = 0;
    		
    		lightClouds1.renderer.enabled = false;
    		// Keeps a thin light cloud layer, lightClouds2, visible while the leaves fall.
    		lightClouds2.renderer.enabled = true;
    		lightClouds3.renderer.enabled = false;
    		highClouds1.renderer.enabled = false;
    		highClouds2.renderer.enabled = false;
        	mostlyCloudyClouds.renderer.enabled = false;
    		
    		lightClouds1.active = true;
    		lightClouds2.active = true;
    		lightClouds3.active = true;
    		highClouds1.active = true;
    		highClouds2.active = true;
    		
    		if(windyLeavesFade >= 6)
	    		windyLeavesFade = 6;
	    	
	    	snow.particleEmitter.minEmission = minSnowIntensity;
	    	snow.particleEmitter.maxEmission = minSnowIntensity;
	    	rain.particleEmitter.minEmission = minRainIntensity;
	    	rain.particleEmitter.maxEmission = minRainIntensity;
            windyLeaves.particleEmitter.minEmission = windyLeavesFade;
            windyLeaves.particleEmitter.maxEmission = windyLeavesFade;
    		
    		if(butterfliesFade <= 0)
   				butterfliesFade = 0;
    		
    		if(dynamicSnowFade <= 0.25f)
	    		dynamicSnowFade = 0.25f;
    		
    		if(minSnowIntensity <= 0)
	    		minSnowIntensity = 0;
	    		
	    	if(minSnowFogIntensity <= 0)
	    		minSnowFogIntensity = 0;
		    
		    rainSound.audio.volume -= Time.deltaTime * 0.07f;
		    windSound.audio.volume -= Time.deltaTime * 0.04f;
		    windSnowSound.audio.volume -= Time.deltaTime * 0.04f;
		    
		    GetComponent<UniStormThunder_JS>().enabled = false;
    		
    		if(stormClouds <= 0)
    			stormClouds = 0;
    		
    		if(minFogIntensity <= 0)
    			minFogIntensity = 0;
    			
		    if(fadeStormClouds <= 0)
    			fadeStormClouds = 0;
    			
    		if(time <= 0)
	    		time = 0;
	    		
	    	sun.enabled = true;
	    	
		    RenderSettings.fogDensity -= 0.00012f * Time.deltaTime;
    		
    		if(RenderSettings.fogDensity <= fogDensity)
    			RenderSettings.fogDensity = fogDensity;
	    		
    		if(dayLength >= 0 && dayLength <= 15)
	    		fade = 0;
	    }
    }
    
    
    /// <summary>
    /// Unity may call this several times per frame, once per GUI event. The slider writes startTime
    /// directly, so dragging it to 1 sets Hour to 24 on the next Update, and the rollover follows
    /// on the Update after that.
    /// </summary>
    public	 virtual	void OnGUI()
    {
    
    	if(timeScrollBar == true)
    		startTime = GUI.HorizontalSlider (new Rect(20,20,200,30), startTime, 0, 1);
    		
    	if(commandPromptActive == true)
    	{
    		// The field keeps at most 10 characters. The button returns true on the click event,
    		// and only then is the typed code applied.
    		stringToEdit = GUI.TextField(new Rect(10, 430, 40, 20), stringToEdit, 10);
	    	if (GUI.Button(new Rect(10, 450, 60, 40), "Change"))
	    		weatherCommandPrompt ();
    	}
    }
    
    public	 virtual	void FixedUpdate ()
    {
    }
    
   /// <summary>
   /// Compares the prompt text with each code string for equality and sets weatherForecaster.
   /// Unknown text changes nothing. No counters are reset, so unless staticWeather is set, a later
   /// random pick, forceStorm or changeWeather can replace the forced state.
   /// </summary>
   public	 virtual	void weatherCommandPrompt ()
    {
    	if(stringToEdit == foggy)
    	{
    		weatherForecaster = 1;
    		print("Weather Forced: Foggy");
    	}
    	
    	// Whether this gives rain or snow depends on the current temperature, checked in
    	// WeatherForecaster on every frame.
    	if(stringToEdit == lightRain_lightSnow)
    	{
    		weatherForecaster = 2;
    		print("Weather Forced: Light Rain/Light Snow (Winter Only)");
    	}
    		
    	// Same temperature split as code "02". With 33 or above, this is the only code that lets
    	// the thunder component run.
    	if(stringToEdit == rainStorm_snowStorm)
    	{
    		weatherForecaster = 3;
    		print("Weather Forced: Tunder Storm/Snow Storm (Winter Only)");
    	}
    		
    	if(stringToEdit == partlyCloudy1)
    	{
    		weatherForecaster = 4;
    		print("Weather Forced: Partly Cloudy 1");
    	}
    		
    	if(stringToEdit == partlyCloudy2)
    	{
    		weatherForecaster = 5;
    		print("Weather Forced: Partly Cloudy 2");
    	}
    		
    	if(stringToEdit == partlyCloudy3)
    	{
    		weatherForecaster = 6;
    		print("Weather Forced: Partly Cloudy 3");
    	}
    		
    	if(stringToEdit == clear1)
    	{
    		weatherForecaster = 7;
    		print("Weather Forced: Clear 1");
    	}
    		
    	if(stringToEdit == clear2)
    	{
    		weatherForecaster = 8;
    		print("Weather Forced: Clear 2");
    	}
    		
    	if(stringToEdit == cloudy)
    	{
    		weatherForecaster = 9;
    		print("Weather Forced: Cloudy");
    	}
    		
    	if(stringToEdit == butterfliesSummer)
    	{
    		weatherForecaster = 10;
    		print("Weather Forced: Butterflies (Summer Only)");
    	}
    		
    	if(stringToEdit == mostlyCloudy)
    	{
    		weatherForecaster = 11;
    		print("Weather Forced: Mostly Cloudy");
    	}
    		
    	// State 12 acts only while temperature is 33 or above, and otherwise nothing changes.
    	if(stringToEdit == heavyRain)
    	{
    		weatherForecaster = 12;
    		print("Weather Forced: Heavy Rain (No Thunder)");
    	}
    		
    	// State 13 acts only in months 8 to 10, and otherwise the weather holds its last values.
    	if(stringToEdit == fallLeaves)
    	{
    		weatherForecaster = 13;
    		print("Weather Forced: Falling Fall Leaves (Fall Only)");
    	}
    }
}
