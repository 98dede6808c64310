/*
 * Runs one driving level in Unity. It counts down a play timer and picks objective text from the
 * loaded scene name. It plays tweened panels (TweenScale, TweenAlpha, TweenPosition) for pause,
 * level complete, game over and quit. It maps a saved control mode onto RCC_Settings steering
 * flags. Once the level is over it stores the next level's unlock and a cash reward in PlayerPrefs
 * and shows ads by trying several networks in turn. Update reacts only once the public static
 * flags _GameComplete or _GameOver are true: the timer sets _GameOver, but nothing in this class
 * sets _GameComplete to true.
 */
using UnityEngine;
using Heyzap;
using StartApp;
using admob;
using UnityEngine.Advertisements;
using UnityEngine.UI;



public class General : MonoBehaviour {



	
		/// <summary>
		/// Ad containers for the pause, complete and game-over screens. Awake finds them by tag,
		/// Delay hides them shortly after Start, and the pause and end-of-level paths switch them
		/// back on.
		/// </summary>
		public GameObject PauseAds;
		public GameObject CompleteAds;
		public GameObject OverAds;
		/// <summary>
		/// Update runs the end-of-level block every frame, so this flag limits the complete and
		/// game-over screens to one interstitial per scene load. PauseButton does not check it.
		/// </summary>
		private bool adShown;



   public  GameObject ButtonControl;
	public GameObject GyroControl;
	public GameObject SteeringControl;
	/// <summary>
	/// These flags are static, so their values outlive a scene reload; Start resets them to false
	/// so each load begins in play.
	/// </summary>
	public static bool _GameComplete;
	public static bool _GameOver;
	public Canvas RccCanvas;
	public GameObject RccCamera;
	public GameObject SecondryCamera;
	public UILabel GamePlayTimerLabel;
	
	

	 /// <summary>
	 /// Seconds left in the level. Start sets it to 300, which is five minutes.
	 /// </summary>
	 public float GamePlayTimer;
	[HideInInspector]
	public float Minutes;
	[HideInInspector]
	public float Seconds;

	

	public TweenScale ObjectivePanel;
	public UILabel ObjectiveText;

	public TweenAlpha MainGamePlayPanel;


	public TweenAlpha PausePanel;
	public TweenPosition PausePanelTopContainer;
	public TweenPosition PausePanelRightContainer;


	//GameComplete UI

	public TweenAlpha GameCompletePanel;
	public TweenPosition GameCompleteTopPanel;
	public TweenPosition GameCompleteRightPanel;
	public TweenPosition GameCompleteLeftPanel;
	public TweenPosition GameCompleteBottomPanel;
	public UILabel CashOnDeliveryLabel;
	 


	//GameOver Complete UI

	public TweenAlpha GameOverPanel;
	public TweenPosition GameOverTopPanel;
	public TweenPosition GameOverBottomPanel1;
	public TweenPosition GameOverBottomPanel2;

	//Quit Complete UI

	public TweenPosition QuitPanel;
	//Other Varibale

	 public float GameCompleteTimer;
	 /// <summary>
	 /// Delay in seconds before the game-over panel appears. Start sets it to 3.
	 /// </summary>
	 public float GameOverTimer;
	/// <summary>
	/// Static flag set by NextLevelButton just before scene 0 loads; Start resets it on every load
	/// of this scene.
	/// </summary>
	public static bool _Next;
	/// <summary>
	/// Ensures the cash reward is added only once, since the reward code runs on every frame after
	/// the complete delay ends.
	/// </summary>
	bool Once;

	/// <summary>
	/// GameObject.FindGameObjectWithTag returns only active objects, so the three tagged ad
	/// containers must be active when the scene loads. Otherwise these fields become null and Delay
	/// fails.
	/// </summary>
	void Awake()
	{
		PauseAds = GameObject.FindGameObjectWithTag ("Pause");
		CompleteAds = GameObject.FindGameObjectWithTag ("Complete");
		OverAds = GameObject.FindGameObjectWithTag ("Over");


	}

	// Use this for initialization
	void Start () {
		



		// Clears any banner still showing from an earlier scene before the objective panel opens.
		Admob.Instance().removeBanner("defaultBanner");

		adShown=false;
		// Time.timeScale is global and persists across scene loads. A restart or reload started
		// while paused at timeScale 0 would otherwise stay frozen, and the Invoke below would
		// never fire.
		Time.timeScale=1;
		// Timers are reset here rather than relying on Inspector values, so every load starts at
		// 300 seconds plus two 3-second end delays.
		GamePlayTimer=300;
		GameCompleteTimer=3;
		GameOverTimer=3;
		_Next=false;
		QualitySettings.SetQualityLevel (1);
		_GameComplete=false;
	    _GameOver=false;
		Once=false;


		//UI Things
		ObjectivePanel.PlayForward();
		// Only the objective panel plays forward; the gameplay HUD stays reversed until
		// CloseObjectiveButton plays it forward.
		MainGamePlayPanel.PlayReverse();
		PausePanel.PlayReverse();
		PausePanelTopContainer.PlayReverse();
		PausePanelRightContainer.PlayReverse();
		// Invoke counts scaled time, so Delay runs 0.2 seconds after timeScale was set to 1 above.
		Invoke ("Delay", 0.2f);




		// Every end-of-level and quit panel starts reversed so that only the objective panel is
		// visible.
		GameCompletePanel.PlayReverse();
		GameCompleteTopPanel.PlayReverse();
		GameCompleteRightPanel.PlayReverse();
		GameCompleteLeftPanel.PlayReverse();
		GameCompleteBottomPanel.PlayReverse();



		GameOverPanel.PlayReverse();
		GameOverTopPanel.PlayReverse();

		GameOverBottomPanel1.PlayReverse();
		GameOverBottomPanel2.PlayReverse();


		QuitPanel.PlayReverse();




		// The RCC canvas stays off until the objective panel is closed.
		RccCanvas.enabled=false;
		RccCamera.SetActive(true);
		SecondryCamera.SetActive(false);

		// Objective text is chosen by scene name; "11" to "15" share one message, and any other
		// scene, such as "Demo", keeps whatever text the label already holds.
		if (Application.loadedLevelName=="01") {
			ObjectiveText.text="A Contratcor Hired You To Take Some Props To The Road Contstruction Site.";
		}
		if (Application.loadedLevelName=="02") {
			ObjectiveText.text="Contractor Needed Tractor at Construction Site, Load The Tractor and Go To Heavy Machinary Site.";
		}
		if (Application.loadedLevelName=="03") {
			ObjectiveText.text="You have to Pick Oil Drums from a Ware House Go there Carefully";
		}
		if (Application.loadedLevelName=="04") {
			ObjectiveText.text="Deliver Barrels at The Destination Point Without Being fall";
		}
		if (Application.loadedLevelName=="05") {
			ObjectiveText.text="Deliver Some Boxes in City";
		}
		if (Application.loadedLevelName=="06") {
			ObjectiveText.text="A Firm Ordered Some Wooden Logs,Order is Ready, Deliver Them Some Woods";
		}
		if (Application.loadedLevelName=="07") {
			ObjectiveText.text="A Customer Just Hired You To Deliver Barrels At his Shop";
		}
		if (Application.loadedLevelName=="08") {
			ObjectiveText.text="Deliver Machinery at Construction Site in City ";
		}
		if (Application.loadedLevelName=="09") {
			ObjectiveText.text="Development Authority Just Called To Deliver Road Block at The Shore ";
		}
		if (Application.loadedLevelName=="10") {
			ObjectiveText.text="Deliver Some Tables and Chairs at Julia's House ";
		}
		if (Application.loadedLevelName=="11") {
			ObjectiveText.text="Carefully Drive your Container to Destination Without being fall of the road";
		}
		if (Application.loadedLevelName=="12") {
			ObjectiveText.text="Carefully Drive your Container to Destination Without being fall of the road";
		}
		if (Application.loadedLevelName=="13") {
			ObjectiveText.text="Carefully Drive your Container to Destination Without being fall of the road";
		}
		if (Application.loadedLevelName=="14") {
			ObjectiveText.text="Carefully Drive your Container to Destination Without being fall of the road";
		}
		if (Application.loadedLevelName=="15") {
			ObjectiveText.text="Carefully Drive your Container to Destination Without being fall of the road";
		}

	
	}





	/// <summary>
	/// Hides the three ad containers after Awake has found them.
	/// </summary>
	void Delay()
	{
		PauseAds.SetActive(false);
		CompleteAds.SetActive(false);
		OverAds.SetActive(false);
	}
	// Update is called once per frame
	void Update () {






	 	// Reads the control mode every frame. Mode 1 clears both steering flags, 2 enables the
	 	// accelerometer and 3 the steering wheel. Any other value, including 0 when the key was
	 	// never saved, leaves RCC_Settings as it is.
	 	if(PlayerPrefs.GetInt("Control")==1)
			{
				
				RCC_Settings.Instance.useAccelerometerForSteering=false;
				RCC_Settings.Instance.useSteeringWheelForSteering=false;
				
			}
		if(PlayerPrefs.GetInt("Control")==2)
			{
				
			RCC_Settings.Instance.useAccelerometerForSteering=true;
				RCC_Settings.Instance.useSteeringWheelForSteering=false;
				
			}
		if(PlayerPrefs.GetInt("Control")==3)
			{
				
			RCC_Settings.Instance.useAccelerometerForSteering=false;
				RCC_Settings.Instance.useSteeringWheelForSteering=true;
				
			}



	//Timer
		if (!_GameComplete) {





			GamePlayTimer-=Time.deltaTime;
			// Example: 125.4 seconds gives Minutes 2 and Seconds 5.4, shown as "Timer 2 : 05". The
			// {1:00} format rounds, so 59.6 would print as "60"; the clamp below caps it at 59.
			Minutes = Mathf.Floor (GamePlayTimer / 60);
			Seconds = (GamePlayTimer % 60);
			if (Seconds > 59) {
				Seconds = 59;
			}
			// When time runs out this raises _GameOver and pins the display at 0:00. The timer
			// itself keeps going negative, so this branch runs again every frame.
			if (GamePlayTimer <= 0) {
				_GameOver=true;
				Minutes=0;
				Seconds=0;
			}


		
			GamePlayTimerLabel.text = string.Format ("Timer {0:0} : {1:00}", Minutes, Seconds);

		}




	
		// The first 3 seconds count down with the RCC canvas held off. After that the complete
		// panels are played forward on every frame, along with the ad and reward steps below.
		if (_GameComplete)
		{

			// GameCompleteTimer falls below zero by at most one frame's delta, and from then on
			// the panel branch below runs on each frame.
			if(GameCompleteTimer>0)
				{
					
				GameCompleteTimer-=Time.deltaTime;
					RccCanvas.enabled=false;

				}


			if(GameCompleteTimer<=0)
				{
					
					MainGamePlayPanel.PlayReverse();

					GameCompletePanel.PlayForward();
					GameCompleteTopPanel.PlayForward();
					GameCompleteRightPanel.PlayForward();
					GameCompleteLeftPanel.PlayForward();
					GameCompleteBottomPanel.PlayForward();

				CompleteAds.SetActive(true);
				// Interstitial fallback order on completion is Unity Ads, then Vungle, then
				// Heyzap, then AdMob, then StartApp. Each branch after Unity Ads asks its network
				// to load the next ad. The final else always runs when the others are unavailable,
				// so adShown becomes true on the first pass.
				if(!adShown)
					{

						// A medium rectangle banner is shown top-left on the complete screen;
						// ContinueButton, RestartButton, NextLevelButton and HomeButton remove the
						// "defaultBanner" banner.
						Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0,"defaultBanner");

						if(Advertisement.IsReady())
						{
							Advertisement.Show();
							adShown=true;
						}

						else if(Vungle.isAdvertAvailable("VUNGLE_PLACEMENT_ID"))
						{
							Vungle.playAd("VUNGLE_PLACEMENT_ID");
							Vungle.loadAd("VUNGLE_PLACEMENT_ID");
							adShown=true;
						}
						else if(HZInterstitialAd.IsAvailable())
						{
							HZInterstitialAd.Show();
							HZInterstitialAd.Fetch();
							adShown=true;
						}
						else if(Admob.Instance().isInterstitialReady())
						{
							Admob.Instance().showInterstitial();
							Admob.Instance().loadInterstitial();
							adShown=true;
						}
						else
						{
							StartApp.StartAppWrapper.showAd();
							StartApp.StartAppWrapper.loadAd();
							adShown=true;
						}


					}


				// "Demo" only sets the label; it unlocks nothing and adds no cash.
				if(Application.loadedLevelName=="Demo")
				{
					CashOnDeliveryLabel.text="50   USD";


				}
				// Each numbered scene sets the next level's unlock key to 1, shows its reward, and
				// adds that reward to "CASH" once. For example, scene "03" sets "Level04" and,
				// starting from 100 cash, stores 275.
				if(Application.loadedLevelName=="01")
					{
					// The unlock is written again on every frame while the panel shows; this is
					// harmless, since the value is always 1.
					PlayerPrefs.SetInt("Level02",1);
					CashOnDeliveryLabel.text="50   USD";

					if(!Once)
					{
						PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+50);
						Debug.Log(PlayerPrefs.GetInt("CASH"));

						Once=true;
					}

					}
				if(Application.loadedLevelName=="02")
				{
					PlayerPrefs.SetInt("Level03",1);
					CashOnDeliveryLabel.text="150   USD";

					if(!Once)
					{
						PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+150);
						
												Debug.Log(PlayerPrefs.GetInt("CASH"));
						
						Once=true;
					}


				}
				if(Application.loadedLevelName=="03")
				{
							PlayerPrefs.SetInt("Level04",1);
					CashOnDeliveryLabel.text="175   USD";
												


					if(!Once)
					{
						PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+175);
						
												Debug.Log(PlayerPrefs.GetInt("CASH"));
												
												Once=true;
					}

					

				}

							if(Application.loadedLevelName=="04")
								{
									PlayerPrefs.SetInt("Level05",1);
					CashOnDeliveryLabel.text="200   USD";
									
									
									
									
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+200);
													
													Debug.Log(PlayerPrefs.GetInt("CASH"));
													
													Once=true;
					}

								}
				
				if(Application.loadedLevelName=="05")
				{
										PlayerPrefs.SetInt("Level06",1);
					CashOnDeliveryLabel.text="250   USD";
										
										
										
										
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+250);
													
													Debug.Log(PlayerPrefs.GetInt("CASH"));
													
													Once=true;
					}
				}
				
				if(Application.loadedLevelName=="06")
				{
											PlayerPrefs.SetInt("Level07",1);
											
											
											
					CashOnDeliveryLabel.text="280   USD";
											
											
											
											
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+280);
														
														Debug.Log(PlayerPrefs.GetInt("CASH"));
														
														Once=true;
					}
				}
	
					if(Application.loadedLevelName=="07")
					{
												PlayerPrefs.SetInt("Level08",1);
												
												
												
						CashOnDeliveryLabel.text="300   USD";
												
												
												
												
						if(!Once)
						{
							PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+300);
															
															Debug.Log(PlayerPrefs.GetInt("CASH"));
															
															Once=true;
						}
					}

						if(Application.loadedLevelName=="08")
						{
														PlayerPrefs.SetInt("Level09",1);
														
														
														
							CashOnDeliveryLabel.text="320   USD";
														
														
														
														
							if(!Once)
							{
								PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+320);
																
																Debug.Log(PlayerPrefs.GetInt("CASH"));
																
																Once=true;
							}
						}

							if(Application.loadedLevelName=="09")
							{
															PlayerPrefs.SetInt("Level10",1);
															
															
															
								CashOnDeliveryLabel.text="340   USD";
															
															
															
															
								if(!Once)
								{
									PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+340);
																	
																	Debug.Log(PlayerPrefs.GetInt("CASH"));
																	
																	Once=true;
								}
							}

								if(Application.loadedLevelName=="10")
								{
																PlayerPrefs.SetInt("Level11",1);
																
																
																
									CashOnDeliveryLabel.text="360   USD";
																
																
																
																
									if(!Once)
									{
										PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+360);
																		
																		Debug.Log(PlayerPrefs.GetInt("CASH"));
																		
																		Once=true;
									}
								}

									if(Application.loadedLevelName=="11")
									{
																		PlayerPrefs.SetInt("Level12",1);
																		
																		
																		
										CashOnDeliveryLabel.text="380   USD";
																		
																		
																		
																		
										if(!Once)
										{
											PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+380);
																			
																			Debug.Log(PlayerPrefs.GetInt("CASH"));
																			
																			Once=true;
										}
									}

										if(Application.loadedLevelName=="12")
										{
																			PlayerPrefs.SetInt("Level13",1);
																			
																			
																			
											CashOnDeliveryLabel.text="400   USD";
																			
																			
																			
																			
											if(!Once)
											{
												PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+400);
																				
																				Debug.Log(PlayerPrefs.GetInt("CASH"));
																				
																				Once=true;
											}
										}

											if(Application.loadedLevelName=="13")
											{
																				PlayerPrefs.SetInt("Level14",1);
																				
																				
																				
												CashOnDeliveryLabel.text="420   USD";
																				
																				
																				
																				
												if(!Once)
												{
													PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+420);
																					
																					Debug.Log(PlayerPrefs.GetInt("CASH"));
																					
																					Once=true;
												}
											}

												if(Application.loadedLevelName=="14")
												{
																					PlayerPrefs.SetInt("Level15",1);
																					
																					
																					
													CashOnDeliveryLabel.text="440   USD";
																					
																					
																					
																					
													if(!Once)
													{
														PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+440);
																						
																						Debug.Log(PlayerPrefs.GetInt("CASH"));
																						
																						Once=true;
													}
												}

													// The last level shows a reward and adds cash, but
													// writes no unlock key.
													if(Application.loadedLevelName=="15")
													{
																						
																						
																						
														CashOnDeliveryLabel.text="460   USD";
																						
																						
																						
																						
														if(!Once)
														{
															PlayerPrefs.SetInt("CASH",PlayerPrefs.GetInt("CASH")+460);
																							
																							Debug.Log(PlayerPrefs.GetInt("CASH"));
																							
																							Once=true;
														}
													}


			}
		}
					
					// Game over follows the same delay-then-panels pattern as completion, but
					// grants no unlock or cash.
					if(_GameOver)
				{
					
					// With a 3-second delay, the game-over panel appears about three seconds after
					// the timer reaches zero.
					if(GameOverTimer>0)
					{
						
						GameOverTimer-=Time.deltaTime;
						RccCanvas.enabled=false;
						
					}
						
						
					if(GameOverTimer<=0)
						{
							
							MainGamePlayPanel.PlayReverse();
							GameOverPanel.PlayForward();
							GameOverTopPanel.PlayForward();
							GameOverBottomPanel1.PlayForward();
							GameOverBottomPanel2.PlayForward();
					
							OverAds.SetActive(true);
							if(!adShown)
							{
								Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0,"defaultBanner");
								
								// On game over the fallback order starts with Heyzap, then Unity
								// Ads, Vungle, AdMob and finally StartApp.
								if(HZInterstitialAd.IsAvailable())
								{
									HZInterstitialAd.Show();
									HZInterstitialAd.Fetch();
									adShown=true;
								}
								else if(Advertisement.IsReady())
								{
									Advertisement.Show();
									adShown=true;
								}
								else if(Vungle.isAdvertAvailable("VUNGLE_PLACEMENT_ID"))
								{
									Vungle.playAd("VUNGLE_PLACEMENT_ID");
							Vungle.loadAd("VUNGLE_PLACEMENT_ID");
									adShown=true;
								}
								else if(Admob.Instance().isInterstitialReady())
								{
									Admob.Instance().showInterstitial();
									Admob.Instance().loadInterstitial();
									adShown=true;
								}
								else
								{
									StartApp.StartAppWrapper.showAd();
									StartApp.StartAppWrapper.loadAd();
									adShown=true;
								}
							}
						
					}

			}
		
	}



	/// <summary>
	/// Cycles buttons, then gyro, then steering wheel, then back to buttons, saving modes 2, 3 and
	/// 1 in turn. Update applies the saved mode to RCC_Settings on the next frame. If none of the
	/// three objects is active, the else branch falls back to buttons.
	/// </summary>
	public  void  SwitchControl()
	{		
		if(ButtonControl.activeInHierarchy)
			{
			ButtonControl.SetActive(false);
			GyroControl.SetActive(true);
			SteeringControl.SetActive(false);

			PlayerPrefs.SetInt("Control",2);



		}
		else if(GyroControl.activeInHierarchy)
		{
			ButtonControl.SetActive(false);
			GyroControl.SetActive(false);
			SteeringControl.SetActive(true);

			PlayerPrefs.SetInt("Control",3);

			
		}
		
		else
		{
			ButtonControl.SetActive(true);
			GyroControl.SetActive(false);
			SteeringControl.SetActive(false);

			PlayerPrefs.SetInt("Control",1);
			
		}
		



	}


	/// <summary>
	/// This path does not check adShown, so each press tries the whole fallback chain and may show
	/// another interstitial.
	/// </summary>
	public void PauseButton()
	{
		PauseAds.SetActive(true);
		Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_LEFT, 0,"defaultBanner");
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		
		else if(Vungle.isAdvertAvailable("VUNGLE_PLACEMENT_ID"))
		{
			Vungle.playAd("VUNGLE_PLACEMENT_ID");
			Vungle.loadAd("VUNGLE_PLACEMENT_ID");
		}
		else if(HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
			HZInterstitialAd.Fetch();
		}
		else if(Admob.Instance().isInterstitialReady())
		{
			Admob.Instance().showInterstitial();
			Admob.Instance().loadInterstitial();
		}
		else
		{
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}

		// With timeScale at 0, Time.deltaTime is 0, so the play timer and both end delays in
		// Update stop until ContinueButton restores 1.
		Time.timeScale=0;

		

		MainGamePlayPanel.PlayReverse();

		PausePanel.PlayForward();
		PausePanelTopContainer.PlayForward();
		PausePanelRightContainer.PlayForward();


		RccCanvas.enabled=false;

	}
	/// <summary>
	/// Undoes PauseButton: it removes the medium rectangle banner, restarts time, brings the HUD
	/// and RCC canvas back, and shows a standard banner top-center.
	/// </summary>
	public void ContinueButton()
	{
		PauseAds.SetActive(false);
		Admob.Instance().removeBanner("defaultBanner");
		Time.timeScale=1;
		MainGamePlayPanel.PlayForward();
		PausePanel.PlayReverse();
		PausePanelTopContainer.PlayReverse();
		PausePanelRightContainer.PlayReverse();



		RccCanvas.enabled=true;

		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0,"defaultBanner");
	}
	/// <summary>
	/// Reloads the current scene by build index; Start then resets the static flags, timers and
	/// timeScale.
	/// </summary>
	public void RestartButton()
	{
		Admob.Instance().removeBanner("defaultBanner");
		Application.LoadLevel (Application.loadedLevel);
	}
	/// <summary>
	/// Sets _Next so scene 0 can read it after loading, then asks for a standard banner.
	/// </summary>
	public void NextLevelButton()
	{
		Admob.Instance().removeBanner("defaultBanner");
		_Next=true;
		Application.LoadLevel(0);
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0,"defaultBanner");
	}

	/// <summary>
	/// Resets MainMenuScriptTractor.LevelToLoad to 0 and loads build index 16. Time.timeScale is
	/// left as it is.
	/// </summary>
	public void HomeButton()
	{
		Admob.Instance().removeBanner("defaultBanner");
		MainMenuScriptTractor.LevelToLoad = 0;
		Application.LoadLevel (16);
	}

	public void YesButton()
	{
		Application.Quit ();
	}
	/// <summary>
	/// Resumes time and closes the quit panel, bringing back the HUD and RCC canvas.
	/// </summary>
	public void NoButton()
	{
		Time.timeScale=1;
		MainGamePlayPanel.PlayForward();
		QuitPanel.PlayReverse();

		RccCanvas.enabled=true;
	}

	/// <summary>
	/// Closes the objective panel that Start opened and reveals the gameplay HUD and RCC canvas
	/// with a standard top-center banner.
	/// </summary>
	public void CloseObjectiveButton()
	{

		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0,"defaultBanner");
		ObjectivePanel.PlayReverse();
			MainGamePlayPanel.PlayForward();


		RccCanvas.enabled=true;
	}
}
