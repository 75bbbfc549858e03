/*
 * Draws the game's menu as an immediate-mode GUI laid out in a fixed 1280x800 space and scaled to
 * the real screen. The static ScreenNo picks the screen: 0 is the main screen, 1 is level select
 * and 4 is a full-screen panel that any click dismisses. Music and click-sound settings live in
 * PlayerPrefs under "music" and "sound", where 0 means on and 1 means off, and every play site
 * reads them at that moment. Update handles Escape by stepping back or toggling IsQuit, and OnGUI
 * draws the quit overlay last so it covers whatever screen is showing.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour {

	public Texture background;
	public Texture background1;
	public Texture levelScreen;
	public Texture lockScreenTexture;
	public Texture levelScreenButtonBackground;
	public GUISkin skin;
	/// <summary>
	/// Static, so its value is shared by every instance and survives a scene reload in the same
	/// run; the code uses 0, 1 and 4.
	/// </summary>
	public static int ScreenNo;
	public Font robotoBoldCondeced;
	/// <summary>
	/// Page of the level-select grid: 0 shows levels 1 to 10 and 1 shows levels 11 to 20; only the
	/// two arrow buttons change it.
	/// </summary>
	public int innerLevel;




	public AudioClip bg_before_start_sound;
	public AudioClip menu_click_sound;
	public AudioClip bdSound;
	public Texture blackPati;
	public Texture quitttt;
	/// <summary>
	/// When true, OnGUI draws the quit dialog over the current screen; Update toggles it and the
	/// level-select screen clears it on every pass.
	/// </summary>
	public bool IsQuit=false;

	/// <summary>
	/// Asks the shared AdsManager for a top banner once, when the menu object starts.
	/// </summary>
	void Start () {

        AdsManager.Instance.ShowBannerAtTop();


    }

	/// <summary>
	/// GetInt returns 0 for a missing key, so with no saved setting the looping background music
	/// starts before the first frame.
	/// </summary>
	void Awake () {
	
	if (PlayerPrefs.GetInt ("music") == 0) {

				gameObject.GetComponent<AudioSource> ().loop = true;
				gameObject.GetComponent<AudioSource> ().clip = bdSound;
				gameObject.GetComponent<AudioSource> ().Play ();
		}
		}

	/// <summary>
	/// Unity can call this several times per frame, once per GUI event, and a button returns true
	/// only on the event that completes a click, so each action below runs once per click.
	/// </summary>
	void OnGUI ()
		{
		// Screen.width is an int but ScreenWidth is a float, so this is float division: a
		// 1920x1200 screen gives a scale of 1.5 on both axes, and every Rect below stays in
		// 1280x800 units.
		Vector3 scale = new Vector3 (Screen.width / shooterScript.ScreenWidth, Screen.height / shooterScript.ScreenHeight, 1f);
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		GUIStyle style = new GUIStyle (GUI.skin.label);
		style.normal.textColor = Color.grey;
			style.fontSize = 45;
		if (ScreenNo == 0) {
			GUI.DrawTexture (new Rect (0, 0, 1280, 800), background);
			if(GUI.Button(new Rect(0,0, 256, 256), string.Empty, skin.customStyles[40]))
			{

			}
			// Opens level select; the click sound plays only when "sound" is 0.
			if(GUI.Button (new Rect(70,420, 210, 300), string.Empty, skin.customStyles[6]))
			{
						if (PlayerPrefs.GetInt ("sound") == 0) 
							{
							GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
					ScreenNo = 1;
			}
				// Both states use the same Rect with a different style, so the button's look shows
				// the current setting; turning music back on restarts the bdSound loop the same
				// way Awake does.
				if(PlayerPrefs.GetInt ("music") == 0)
				{
										if(GUI.Button (new Rect(445, 480, 175, 210), string.Empty, skin.customStyles[7]))
										{
											PlayerPrefs.SetInt("music",1);
											GetComponent<AudioSource> ().Stop();
										}
								}
				    else
									if(GUI.Button (new Rect(445, 480, 175, 210), string.Empty, skin.customStyles[36]))
									{
										PlayerPrefs.SetInt("music",0);
									
										gameObject.GetComponent<AudioSource> ().loop = true;
										gameObject.GetComponent<AudioSource> ().clip = bdSound;
										gameObject.GetComponent<AudioSource> ().Play ();

				        
			}


			// Only the preference is stored here; every later PlayOneShot checks it, so the change
			// applies on the next click.
			if(PlayerPrefs.GetInt ("sound") == 0)
		{
				if(GUI.Button (new Rect(680, 505, 150, 180), string.Empty, skin.customStyles[8]))
				{
					PlayerPrefs.SetInt("sound",1);
				}
		}
	else
		if(GUI.Button (new Rect(680, 505, 150, 180), string.Empty, skin.customStyles[37]))
	      {
			PlayerPrefs.SetInt("sound",0);
			}
			// Screen 4 draws nothing but one full-size button, which returns to the main screen.
			if(GUI.Button (new Rect(870,575, 110, 130), string.Empty, skin.customStyles[9]))
			{
				ScreenNo=4;
			}





			}
				// Each screen check is its own if rather than an else-if, so a screen switched to
				// earlier in the same pass is also drawn in that pass.
				if (ScreenNo == 1) {
				GUI.DrawTexture (new Rect (0, 0, 1280, 800), background1);
						GUI.DrawTexture (new Rect (370, 60, 535, 126), levelScreen);
						// Ten slot backgrounds in two rows of five: x runs 150, 340, 530, 720, 910
						// (190 apart) at y 200 and 400, and the level buttons below reuse exactly
						// these Rects.
						GUI.DrawTexture (new Rect (150, 200, 169, 159), levelScreenButtonBackground);
						GUI.DrawTexture (new Rect (340, 200, 169, 159), levelScreenButtonBackground);
						GUI.DrawTexture (new Rect (530, 200, 169, 159), levelScreenButtonBackground);
						GUI.DrawTexture (new Rect (720, 200, 169, 159), levelScreenButtonBackground);
						GUI.DrawTexture (new Rect (910, 200, 169, 159), levelScreenButtonBackground);
						GUI.DrawTexture (new Rect (150, 400, 169, 159), levelScreenButtonBackground);
						GUI.DrawTexture (new Rect (340, 400, 169, 159), levelScreenButtonBackground);
						GUI.DrawTexture (new Rect (530, 400, 169, 159), levelScreenButtonBackground);
						GUI.DrawTexture (new Rect (720, 400, 169, 159), levelScreenButtonBackground);
						GUI.DrawTexture (new Rect (910, 400, 169, 159), levelScreenButtonBackground);
						// Cleared on every level-select pass, so the quit dialog never shows over
						// this screen; Escape here goes back to screen 0 instead.
						IsQuit=false;
			
						// Level 1 has no unlock check and always shows its button.
						if (innerLevel == 0) {
						if(GUI.Button (new Rect(150,200, 169, 159), "1", skin.customStyles[10]))
							{
											if (PlayerPrefs.GetInt ("sound") == 0) {
												GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
															// Loads the scene by name; level N uses
															// customStyles[9 + N], so level 1 uses 10 and level
															// 20 uses 29.
															Application.LoadLevel ("level1");

										}

										// A level shows its button only when the string stored
										// under its number is exactly "on"; any other value, or no
										// stored key, keeps it locked.
										if(PlayerPrefs.GetString("2")=="on")
										{
											if(GUI.Button (new Rect(340,200, 169, 159), "2", skin.customStyles[11]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
																	Application.LoadLevel ("level2");
												}
										}
										else
										{
											// The lock icon sits 70 right and 80 down from its
											// slot's corner: the slot at (340, 200) gets its lock
											// at (410, 280).
											GUI.DrawTexture(new Rect(410,280,90,80), lockScreenTexture);
										}
										if(PlayerPrefs.GetString("3")=="on")
										{
											if(GUI.Button (new Rect(530,200, 169, 159), "3", skin.customStyles[12]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level3");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(600,280,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("4")=="on")
										{
												if(GUI.Button (new Rect(720,200, 169, 159), "4", skin.customStyles[13]))
													{
														if (PlayerPrefs.GetInt ("sound") == 0) {
															GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level4");

													}
										}
										else
										{
											GUI.DrawTexture(new Rect(790,280,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("5")=="on")
										{
											if(GUI.Button (new Rect(910,200, 169, 159), "5", skin.customStyles[14]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level5");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(980,280,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("6")=="on")
										{
											if(GUI.Button (new Rect(150,400, 169, 159), "6", skin.customStyles[15]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level6");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(220,480,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("7")=="on")
										{
											if(GUI.Button (new Rect(340,400, 169, 159), "7", skin.customStyles[16]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level7");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(410,480,90,80), lockScreenTexture);
										}
										if(PlayerPrefs.GetString("8")=="on")
										{
											if(GUI.Button (new Rect(530,400, 169, 159), "8", skin.customStyles[17]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level8");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(600,480,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("9")=="on")
										{
											if(GUI.Button (new Rect(720,400, 169, 159), "9", skin.customStyles[18]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level9");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(790,480,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("10")=="on")
										{
											if(GUI.Button (new Rect(910,400, 169, 159), "10", skin.customStyles[19]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level10");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(980,480,90,80), lockScreenTexture);
										}


					}

						// Mirrors page 0 with the same ten Rects for levels 11 to 20, except that
						// the first slot here, level 11, has a lock check.
						if (innerLevel == 1) {
						
										if(PlayerPrefs.GetString("11")=="on")
										{
											if(GUI.Button (new Rect(150,200, 169, 159), "11", skin.customStyles[20]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level11");

												}
										}
										else
										{
											// Same lock offset as page 0: slot (150, 200) puts the
											// lock at (220, 280).
											GUI.DrawTexture(new Rect(220,280,90,80), lockScreenTexture);
										}


										if(PlayerPrefs.GetString("12")=="on")
										{
											if(GUI.Button (new Rect(340,200, 169, 159), "12", skin.customStyles[21]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level12");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(410,280,90,80), lockScreenTexture);
										}
										if(PlayerPrefs.GetString("13")=="on")
										{
											if(GUI.Button (new Rect(530,200, 169, 159), "13", skin.customStyles[22]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level13");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(600,280,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("14")=="on")
										{
											if(GUI.Button (new Rect(720,200, 169, 159), "14", skin.customStyles[23]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level14");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(790,280,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("15")=="on")
										{
											if(GUI.Button (new Rect(910,200, 169, 159), "15", skin.customStyles[24]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level15");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(980,280,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("16")=="on")
										{
											if(GUI.Button (new Rect(150,400, 169, 159), "16", skin.customStyles[25]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level16");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(220,480,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("17")=="on")
										{
											if(GUI.Button (new Rect(340,400, 169, 159), "17", skin.customStyles[26]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level17");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(410,480,90,80), lockScreenTexture);
										}
										if(PlayerPrefs.GetString("18")=="on")
										{
											if(GUI.Button (new Rect(530,400, 169, 159), "18", skin.customStyles[27]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level18");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(600,480,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("19")=="on")
										{
											if(GUI.Button (new Rect(720,400, 169, 159), "19", skin.customStyles[28]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level19");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(790,480,90,80), lockScreenTexture);
										}

										if(PlayerPrefs.GetString("20")=="on")
										{
											if(GUI.Button (new Rect(910,400, 169, 159), "20", skin.customStyles[29]))
												{
													if (PlayerPrefs.GetInt ("sound") == 0) {
														GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
														Application.LoadLevel ("level20");

												}
										}
										else
										{
											GUI.DrawTexture(new Rect(980,480,90,80), lockScreenTexture);
										}


					}






						// Left arrow sets page 0 and right arrow sets page 1; there are only two
						// pages and neither button wraps.
						if(GUI.Button (new Rect(180,610,154,121), string.Empty, skin.customStyles[30]))
							{
							if (PlayerPrefs.GetInt ("sound") == 0) {
								GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
						}
							innerLevel=0;
							}
						// innerLevel is not reset when leaving this screen, so returning shows the
						// last page viewed while this object lives.
						if(GUI.Button (new Rect(900,610,154,121), string.Empty, skin.customStyles[31]))
							{
							if (PlayerPrefs.GetInt ("sound") == 0) {
								GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
							}
							innerLevel=1;
							}
						// Back button returns to the main screen without changing the page.
						if(GUI.Button (new Rect(430,610, 380, 121), string.Empty, skin.customStyles[32]))
							{
							if (PlayerPrefs.GetInt ("sound") == 0) {
								GetComponent<AudioSource> ().PlayOneShot (menu_click_sound);
							}
							ScreenNo=0;
							}





			}


		if(ScreenNo==4)
			{

			// Covers the whole 1280x800 area, so a click anywhere closes screen 4.
			if(GUI.Button (new Rect(0,0,1280,800), string.Empty, skin.customStyles[41]))
				{
				ScreenNo=0;

				}

			}



		   // Drawn after every screen so it sits on top: the background, then a darkening layer,
		   // then the prompt image.
		   if(IsQuit)
		{
			GUI.DrawTexture (new Rect(0,0,1280,800), background1);
		GUI.DrawTexture (new Rect(0,0,1280,800), blackPati);
		GUI.DrawTexture (new Rect(380,190,510,93), quitttt);
			// Left button quits the application and right button closes the dialog.
			if (GUI.Button (new Rect (280, 400, 190, 100), string.Empty, skin.customStyles [38])) {
				
				Application.Quit ();
			}
			if(GUI.Button (new Rect(800,400, 190, 100), string.Empty, skin.customStyles[39]))
			{
				IsQuit=false;
			}
			

		}
				
								
	
		}
	// Update is called once per frame
	void Update () {
		// Every Escape press requests an interstitial first, before the menu state changes.
		if (Input.GetKeyDown (KeyCode.Escape)) {
            AdsManager.Instance.ShowInterstitial();
            // Screens 1 and 4 step back to 0; on screen 0 Escape toggles the dialog, so a second
            // press closes it.
            if (ScreenNo == 1)
								ScreenNo=0;
							else
								if(ScreenNo==4)
								ScreenNo=0;
							else
								IsQuit=!IsQuit;
		
						
						
					}

	}
}
