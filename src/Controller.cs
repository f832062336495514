/*
 * Holds the game's shared state in static fields that other scripts read and change directly as
 * Controller.name. That state covers play and pause flags, driving and timer settings, lives,
 * per-run score counters, owned cars, levels and game modes with their prices, and the controls
 * and music settings. Start loads the saved values, applies the music setting, keeps this object
 * alive across scene changes, turns off screen sleep, then waits six seconds and opens MainMenu.
 * GetInt and SetInt must use the same PlayerPrefs keys, so an item added to one has to be added to
 * the other.
 */
using UnityEngine; using System.Collections;
using System;

public class Controller : MonoBehaviour
{
	//Stuff
	[NonSerialized]
	public static bool canPlay;
	[NonSerialized]
	public static bool paused;
	public GameObject loading;
	
	/// <summary>
	/// An initializer here is only the value before GetInt runs. Every field GetInt reads is
	/// replaced by the saved value, and PlayerPrefs returns 0 for a key never written, so on a
	/// first run lives loads as 0 rather than 3.
	/// </summary>
	[NonSerialized]
	public static float Player_acceleration = 10.0f;
	[NonSerialized]
	public static float Player_speed = 2.0f;
	[NonSerialized]
	public static float time = 60.0f;
	[NonSerialized]
	public static int screenOrientation = 1;
	[NonSerialized]
	public static int lives = 3;
	[NonSerialized]
	public static int times = 1;
	[NonSerialized]
	public static bool arrow = true;
	[NonSerialized]
    public static int screen = 1;
	[NonSerialized]
    public static int ad = 1;
	[NonSerialized]
    public static int rate = 1;
	[NonSerialized]
    public static bool gpgsLogged = true;
	
	[NonSerialized]
    public static float roadDivision = 0.372953f;
	[NonSerialized]
    public static float turningDivision = 0.372953f;
	[NonSerialized]
    public static float vehicleInterval = 1;
	[NonSerialized]
    public static string controls = "Buttons";
	[NonSerialized]
	public static bool magnet;
	[NonSerialized]
	public static bool complete;
	[NonSerialized]
	public static bool timesUp;
	[NonSerialized]
	public static bool showingQuestion;
	
	[NonSerialized]
	public static int canLoadInts = 1;
	
	[NonSerialized]
	public static int music;
	[NonSerialized]
	public static float times_Time;
	[NonSerialized]
	public static float magnet_Time;
	
	[NonSerialized]
	public static int showedCrossPromotion;
	 
	//buy cars
	[NonSerialized]
	public static int Player = 1;
	/// <summary>
	/// Player is the chosen car's number. Each PlayerNN holds 1 or 0, with PlayerNNPrice as its
	/// cost, and only Player01 starts at 1.
	/// </summary>
	[NonSerialized]
	public static int Player01 = 1;
	[NonSerialized]
	public static float Player01Price = 4000.0f;
	[NonSerialized]
	public static int Player02 = 0;
	[NonSerialized]
	public static float Player02Price = 6000.0f;
	[NonSerialized]
	public static int Player03 = 0;
	[NonSerialized]
	public static float Player03Price = 8000.0f;
	[NonSerialized]
	public static int Player04 = 0;
	[NonSerialized]
	public static float Player04Price = 10000.0f;
	[NonSerialized]
	public static int Player05 = 0;
	[NonSerialized]
	public static float Player05Price = 12000.0f;
	[NonSerialized]
	public static int Player06 = 0;
	[NonSerialized]
	public static float Player06Price = 14000.0f;
	[NonSerialized]
	public static int Player07 = 0;
	[NonSerialized]
	public static float Player07Price = 16000.0f;
	[NonSerialized]
	public static int Player08 = 0;
	[NonSerialized]
	public static float Player08Price = 18000.0f;
	[NonSerialized]
	public static int Player09 = 0;
	[NonSerialized]
	public static float Player09Price = 20000.0f;
	[NonSerialized]
	public static int Player10 = 0;
	[NonSerialized]
	public static float Player10Price = 24000.0f;
	[NonSerialized]
	public static int Player11 = 0;
	[NonSerialized]
	public static float Player11Price = 26000.0f;
	[NonSerialized]
	public static int Player12 = 0;
	[NonSerialized]
	public static float Player12Price = 30000.0f;
	[NonSerialized]
	public static int Player13 = 0;
	[NonSerialized]
	public static float Player13Price = 32000.0f;
	[NonSerialized]
	public static int Player14 = 0;
	[NonSerialized]
	public static float Player14Price = 36000.0f;
	[NonSerialized]
	public static int Player15 = 0;
	[NonSerialized]
	public static float Player15Price = 40000.0f;
	[NonSerialized]
	public static int Player16 = 0;
	[NonSerialized]
	public static float Player16Price = 42000.0f;
	[NonSerialized]
	public static int Player17 = 0;
	[NonSerialized]
	public static float Player17Price = 44000.0f;
	[NonSerialized]
	public static int Player18 = 0;
	[NonSerialized]
	public static float Player18Price = 46000.0f;
	[NonSerialized]
	public static int Player19 = 0;
	[NonSerialized]
	public static float Player19Price = 50000.0f;
	[NonSerialized]
	public static int Player20 = 0;
	[NonSerialized]
	public static float Player20Price = 60000.0f;
	[NonSerialized]
	public static int Player21 = 0;
	[NonSerialized]
	public static float Player21Price = 80000.0f;
	[NonSerialized]
	public static int Player22 = 0;
	[NonSerialized]
	public static float Player22Price = 100000.0f;
	
	[NonSerialized]
	public static float score;
	[NonSerialized]
	public static float distance;
	[NonSerialized]
	public static float objective;
	[NonSerialized]
	public static float highspeed;
	[NonSerialized]
	public static float policescape;
	[NonSerialized]
	public static float overtakes;
	[NonSerialized]
	public static float total;
	[NonSerialized]
	public static float totalAmount;
	[NonSerialized]
	public static bool scoreTable;
	[NonSerialized]
	public static bool levelComplete;
	[NonSerialized]
	public static bool finished;
	[NonSerialized]
	public static bool police;
	[NonSerialized]
	public static bool giro;
	[NonSerialized]
	public static bool siren;
	
	[NonSerialized]
	public static string color = "Green";
	[NonSerialized]
	public static float levelPositionZ;
	
	//01
	[NonSerialized]
    public static int level = 1;
	[NonSerialized]
    public static int city = 1;
	//01
	[NonSerialized]
    public static int level_01 = 1;
	/// <summary>
	/// The field level is saved and loaded under the key "level". Each level_NN pairs with
	/// level_NN_price, and level_01 is neither saved nor loaded, so it is always 1.
	/// </summary>
	[NonSerialized]
    public static float level_01_price = 10000.0f;
	//02
	[NonSerialized]
    public static int level_02 = 0;
	[NonSerialized]
    public static float level_02_price = 10000.0f;
	//03
	[NonSerialized]
    public static int level_03 = 0;
	[NonSerialized]
    public static float level_03_price = 20000.0f;
	//04
	[NonSerialized]
    public static int level_04 = 0;
	[NonSerialized]
    public static float level_04_price = 30000.0f;
	//05
	[NonSerialized]
    public static int level_05 = 0;
	[NonSerialized]
    public static float level_05_price = 40000.0f;
	//06
	[NonSerialized]
    public static int level_06 = 0;
	[NonSerialized]
    public static float level_06_price = 50000.0f;
	//07
	[NonSerialized]
    public static int level_07 = 0;
	[NonSerialized]
    public static float level_07_price = 60000.0f;
	//08
	[NonSerialized]
    public static int level_08 = 0;
	[NonSerialized]
    public static float level_08_price = 70000.0f;
	//09
	[NonSerialized]
	public static int level_09 = 0;
	[NonSerialized]
    public static float level_09_price = 80000.0f;
	//10
	[NonSerialized]
    public static int level_10 = 0;
	[NonSerialized]
    public static float level_10_price = 90000.0f;
	//11
	[NonSerialized]
    public static int level_11 = 0;
	[NonSerialized]
    public static float level_11_price = 100000.0f;
	//12
	[NonSerialized]
    public static int level_12 = 0;
	[NonSerialized]
    public static float level_12_price = 120000.0f;
	
	/// <summary>
	/// gameMode and gameMode01 are never saved or loaded, so every launch starts with gameMode at 4
	/// and gameMode01 at 1. Only gameMode02 to gameMode04 persist.
	/// </summary>
	[NonSerialized]
	public static int gameMode = 4;
	[NonSerialized]
	public static int gameMode01 = 1;
	[NonSerialized]
	public static float gameMode01Price = 8000.0f;
	[NonSerialized]
	public static int gameMode02 = 0;
	[NonSerialized]
	public static float gameMode02Price = 10000.0f;
	[NonSerialized]
	public static int gameMode03 = 0;
	[NonSerialized]
	public static float gameMode03Price = 12000.0f;
	[NonSerialized]
	public static int gameMode04 = 0;
	[NonSerialized]
	public static float gameMode04Price = 16000.0f;
	
	[NonSerialized]
	public static int lanes = 4;
	
	[NonSerialized]
	public static float speed;
	[NonSerialized]
	public static bool isPaused;
	
	[NonSerialized]
	public static float turboMoney;
	[NonSerialized]
	public static int record;
	[NonSerialized]
	public static float totalMoney;
	
	
	/// <summary>
	/// Unity runs a Start that returns IEnumerator as a coroutine, which lets this method wait
	/// before changing scenes.
	/// </summary>
	public IEnumerator Start () 
	{
		// Loading comes first so that the music check below sees the saved setting, not the
		// field's default.
		GetInt();
		
		if(music == 0) //ON
		{
			MusicOn();
		}
		else{
		
			MusicOff();
		}
	
		// Keeps this object, and with it its AudioSource and music, alive when MainMenu replaces
		// the current scene.
		DontDestroyOnLoad(transform.gameObject);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		yield return new WaitForSeconds (6.0f);
		Application.LoadLevel ("MainMenu");
	}
	
	/// <summary>
	/// Reads saved progress and settings into the static fields, overwriting whatever they held,
	/// including changes SetInt has not yet written.
	/// </summary>
	public void GetInt()
	{
		totalAmount = PlayerPrefs.GetInt("TotalAmount");
		lives = PlayerPrefs.GetInt("lives");
		record = PlayerPrefs.GetInt("Record");
		//Player
		Player = PlayerPrefs.GetInt("Player");
		// SetInt writes Player01 but it is not read here, so every launch starts it at its default
		// of 1.
		Player02 = PlayerPrefs.GetInt("Player02");
		Player03 = PlayerPrefs.GetInt("Player03");
		Player04 = PlayerPrefs.GetInt("Player04");
		Player05 = PlayerPrefs.GetInt("Player05");
		Player06 = PlayerPrefs.GetInt("Player06");
		Player07 = PlayerPrefs.GetInt("Player07");
		Player08 = PlayerPrefs.GetInt("Player08");
		Player09 = PlayerPrefs.GetInt("Player09");
		Player10 = PlayerPrefs.GetInt("Player10");
		Player11 = PlayerPrefs.GetInt("Player11");
		Player12 = PlayerPrefs.GetInt("Player12");
		Player13 = PlayerPrefs.GetInt("Player13");
		Player14 = PlayerPrefs.GetInt("Player14");
		Player15 = PlayerPrefs.GetInt("Player15");
		Player16 = PlayerPrefs.GetInt("Player16");
		Player17 = PlayerPrefs.GetInt("Player17");
		Player18 = PlayerPrefs.GetInt("Player18");
		Player19 = PlayerPrefs.GetInt("Player19");
		Player20 = PlayerPrefs.GetInt("Player20");
		Player21 = PlayerPrefs.GetInt("Player21");
		Player22 = PlayerPrefs.GetInt("Player22");
		
		level = PlayerPrefs.GetInt("level");
		level_02 = PlayerPrefs.GetInt("level_02");
		level_03 = PlayerPrefs.GetInt("level_03");
		level_04 = PlayerPrefs.GetInt("level_04");
		level_05 = PlayerPrefs.GetInt("level_05");
		level_06 = PlayerPrefs.GetInt("level_06");
		level_07 = PlayerPrefs.GetInt("level_07");
		level_08 = PlayerPrefs.GetInt("level_08");
		level_09 = PlayerPrefs.GetInt("level_09");
		level_10 = PlayerPrefs.GetInt("level_10");
		level_11 = PlayerPrefs.GetInt("level_11");
		level_12 = PlayerPrefs.GetInt("level_12");
		
		gameMode02 = PlayerPrefs.GetInt("gameMode02");
		gameMode03 = PlayerPrefs.GetInt("gameMode03");
		gameMode04 = PlayerPrefs.GetInt("gameMode04");
		
		//Rate
		rate = PlayerPrefs.GetInt ("Rate"); 
		// A missing key yields GetString's default, which replaces the "Buttons" initializer on a
		// first run.
		controls = PlayerPrefs.GetString ("Controls"); 
		
		// Start treats 0 as on, so with no saved key the music plays.
		music = PlayerPrefs.GetInt("Music");
		
		// A first run loads 0 here, so the car number is forced to 1. It is then written back at
		// once, so the key exists before any SetInt call.
		if(Player == 0)
		{
			Player = 1;
		}
		
		PlayerPrefs.SetInt("Player",Player);
	}
	
	/// <summary>
	/// Writes the same keys GetInt reads, plus Player01, which GetInt ignores. Unity writes
	/// PlayerPrefs to disk when the application quits.
	/// </summary>
	public void SetInt(){
		
		// A level of 0, as loaded on a first run, is raised to 1 here so that 0 is never saved;
		// negative values pass through unchanged.
		if(level == 0)
		{
			level = 1;
		}
		// The float total is truncated toward zero, so 2599.7 is saved as 2599 and the fraction is
		// lost between launches.
		PlayerPrefs.SetInt("TotalAmount",(int)totalAmount);
		PlayerPrefs.SetInt("lives",lives);
		PlayerPrefs.SetInt("Record",record);
		//Players
		PlayerPrefs.SetInt("Player",Player);
		PlayerPrefs.SetInt("Player01",Player01);
		PlayerPrefs.SetInt("Player02",Player02);
		PlayerPrefs.SetInt("Player03",Player03);
		PlayerPrefs.SetInt("Player04",Player04);
		PlayerPrefs.SetInt("Player05",Player05);
		PlayerPrefs.SetInt("Player06",Player06);
		PlayerPrefs.SetInt("Player07",Player07);
		PlayerPrefs.SetInt("Player08",Player08);
		PlayerPrefs.SetInt("Player09",Player09);
		PlayerPrefs.SetInt("Player10",Player10);
		PlayerPrefs.SetInt("Player11",Player11);
		PlayerPrefs.SetInt("Player12",Player12);
		PlayerPrefs.SetInt("Player13",Player13);
		PlayerPrefs.SetInt("Player14",Player14);
		PlayerPrefs.SetInt("Player15",Player15);
		PlayerPrefs.SetInt("Player16",Player16);
		PlayerPrefs.SetInt("Player17",Player17);
		PlayerPrefs.SetInt("Player18",Player18);
		PlayerPrefs.SetInt("Player19",Player19);
		PlayerPrefs.SetInt("Player20",Player20);
		PlayerPrefs.SetInt("Player21",Player21);
		PlayerPrefs.SetInt("Player22",Player22);
		//Levels
		PlayerPrefs.SetInt("level",level);
		PlayerPrefs.SetInt("level_02",level_02);
		PlayerPrefs.SetInt("level_03",level_03);
		PlayerPrefs.SetInt("level_04",level_04);
		PlayerPrefs.SetInt("level_05",level_05);
		PlayerPrefs.SetInt("level_06",level_06);
		PlayerPrefs.SetInt("level_07",level_07);
		PlayerPrefs.SetInt("level_08",level_08);
		PlayerPrefs.SetInt("level_09",level_09);
		PlayerPrefs.SetInt("level_10",level_10);
		PlayerPrefs.SetInt("level_11",level_11);
		PlayerPrefs.SetInt("level_12",level_12);
		
		//GameMode
		PlayerPrefs.SetInt("gameMode02",gameMode02);
		PlayerPrefs.SetInt("gameMode03",gameMode03);
		PlayerPrefs.SetInt("gameMode04",gameMode04);
		//Rate
		PlayerPrefs.SetInt ("Rate",rate); 
		PlayerPrefs.SetString ("Controls",controls); 
		PlayerPrefs.SetInt("Music",music);
	}
	
	/// <summary>
	/// Volume is reset to 1 first because MusicStop may have left it at 0. The audio property and
	/// GetComponent&lt;AudioSource&gt;() reach the same component, and Play restarts the clip from
	/// its beginning.
	/// </summary>
	public void MusicOn(){
		GetComponent<AudioSource>().volume = 1;
		audio.Play();

	}
	
	/// <summary>
	/// Stops playback without touching volume; a later MusicOn resets the volume anyway.
	/// </summary>
	public void MusicOff(){
		
		audio.Stop();
	
	}
	
	/// <summary>
	/// Fades out in ten steps of 0.1, one every 0.1 seconds, so from volume 1 it reaches 0 after
	/// about one second. Playback itself is not stopped, and the fade only runs when started with
	/// StartCoroutine.
	/// </summary>
	public IEnumerator MusicStop () {
		
		for (int step = 0; step < 10; step++)
		{
			// AudioSource keeps volume between 0 and 1, so a fade that starts at 0.5 reaches 0
			// after five steps and the remaining steps change nothing.
			GetComponent<AudioSource>().volume = GetComponent<AudioSource>().volume - 0.1f;
			yield return new WaitForSeconds (0.1f);
		}
		
	}
}
