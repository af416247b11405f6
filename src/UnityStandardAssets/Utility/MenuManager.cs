/*
 * Runs the main menu: choosing a car, buying locked cars with saved coins, and picking one of
 * twenty stages before loading the race scene. The static CheckCarSelection and CheckStage fields
 * outlive scene loads and are what GameManager reads to build the race, while
 * GameManager.CheckNext flows the other way and makes Start open on car selection after a race.
 * Saved state lives in PlayerPrefs under "Coins", "Car2" to "Car5" and "L2" to "L20", where 1
 * means unlocked. Each change of car swaps the shown car, its specs object and the Next and Back
 * buttons, then restarts four coroutines that animate the stat bars.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.Utility
{
	public class MenuManager : MonoBehaviour {
		
		/// <summary>
		/// Set by the Stage methods before the race scene loads and read there by GameManager;
		/// GameManager.Next also raises it.
		/// </summary>
		public static int CheckStage;

		public GameObject GamePanal;
		public GameObject StagesPanal;
		public GameObject LoadingPanal;
		public GameObject CarSelectionPanal;
		public GameObject notAvailablePanel;

		public GameObject Lock2;
		public GameObject Lock3;
		public GameObject Lock4;
		public GameObject Lock5;
		public GameObject Lock6;
		public GameObject Lock7;
		public GameObject Lock8;
		public GameObject Lock9;
		public GameObject Lock10;
		public GameObject Lock11;
		public GameObject Lock12;
		public GameObject Lock13;
		public GameObject Lock14;
		public GameObject Lock15;
		public GameObject Lock16;

		public GameObject Lock17;
		public GameObject Lock18;
		public GameObject Lock19;
		public GameObject Lock20;

		public GameObject Next2;
		public GameObject Next3;
		public GameObject Next4;
		public GameObject Next5;

		public GameObject LockButton;

		public GameObject Back1;
		public GameObject Back2;
		public GameObject Back3;
		public GameObject Back4;

		public GameObject Car1;
		public GameObject Car2;
		public GameObject Car3;
		public GameObject Car4;
		public GameObject Car5;

		public GameObject AllCars;

		public GameObject NitroYes;
		public GameObject NitroNot;

		public Text UnlockCoins;
		public Text TotalCoins;

		public Image SpeedLimit;
		public Image HandlingLimit;
		public Image BrakeLimit;
		public Image NitroLimit;



		/// <summary>
		/// Indexed by car number minus one; the entry for the shown car is turned on and its
		/// neighbours off as the view moves.
		/// </summary>
		public GameObject[] carsspecs;

		public GameObject Tippanel;

		/// <summary>
		/// Starts at 1 and, being static, keeps the last car viewed across scene loads, so Start
		/// rebuilds the car view for it.
		/// </summary>
		public static int CheckCarSelection = 1;

		void Awake()
		{
		}

		// Use this for initialization
		void Start () 
		{
			// Both nitro indicators start off; the car branch below turns on NitroNot for car 1
			// and NitroYes for cars 2 to 5.
			NitroNot.SetActive (false);
			NitroYes.SetActive (false);

			TotalCoins.text = "" + PlayerPrefs.GetInt ("Coins");

			SpeedLimit.GetComponent <Image> ().fillAmount = 0;
			HandlingLimit.GetComponent <Image> ().fillAmount = 0;
			BrakeLimit.GetComponent <Image> ().fillAmount = 0;

			// All car-view controls start off; the branch for CheckCarSelection below turns on
			// just the ones for that car, with no Next on car 5 and no Back on car 1.
			Next2.SetActive (false);
			Next3.SetActive (false);
			Next4.SetActive (false);
			Next5.SetActive (false);

			Back1.SetActive (false);
			Back2.SetActive (false);
			Back3.SetActive (false);
			Back4.SetActive (false);

			Car1.SetActive (false);
			Car2.SetActive (false);
			Car3.SetActive (false);
			Car4.SetActive (false);
			Car5.SetActive (false);

			AllCars.SetActive (false);

			if (CheckCarSelection == 1) 
			{
 				NitroNot.SetActive (true);
				Car1.SetActive (true);
				Next2.SetActive (true);

				// Car 1 never needs unlocking, so the lock button stays hidden for it whatever the
				// saved data says.
				LockButton.SetActive (false);
				carsspecs [0].SetActive (true);

				UnlockCoins.text = "1800";

				StartCoroutine (ShowSpeed ());
				StartCoroutine (ShowHandling ());
				StartCoroutine (ShowBrake ());
				StartCoroutine (ShowNitroLimit ());
			}

			if (CheckCarSelection == 2) 
			{
				NitroYes.SetActive (true);
				Car2.SetActive (true);
				Next3.SetActive (true);
				Back1.SetActive (true);
				carsspecs [1].SetActive (true);

				// PlayerPrefs.GetInt returns 0 for a missing key, so a car never bought shows its
				// lock button.
				if (PlayerPrefs.GetInt ("Car2") == 1) 
				{
					LockButton.SetActive (false);
				} 
				else 
				{
					LockButton.SetActive (true);
				}
				// The price shown here matches the amount UnloackCar checks and deducts for this
				// car.
				UnlockCoins.text = "40000";
				StartCoroutine (ShowSpeed ());
				StartCoroutine (ShowHandling ());
				StartCoroutine (ShowBrake ());
				StartCoroutine (ShowNitroLimit ());
			}

			if (CheckCarSelection == 3) 
			{
				NitroYes.SetActive (true);
				Car3.SetActive (true);
				Next4.SetActive (true);
				Back2.SetActive (true);
				carsspecs [2].SetActive (true);
				if (PlayerPrefs.GetInt ("Car3") == 1) 
				{
					LockButton.SetActive (false);
				} 
				else 
				{
					LockButton.SetActive (true);
				}
				UnlockCoins.text = "60000";
				StartCoroutine (ShowSpeed ());
				StartCoroutine (ShowHandling ());
				StartCoroutine (ShowBrake ());
				StartCoroutine (ShowNitroLimit ());
			}

			if (CheckCarSelection == 4) 
			{
				NitroYes.SetActive (true);
				Car4.SetActive (true);
				Next5.SetActive (true);
				Back3.SetActive (true);
				carsspecs [3].SetActive (true);
				if (PlayerPrefs.GetInt ("Car4") == 1) 
				{
					LockButton.SetActive (false);
				} 
				else 
				{
					LockButton.SetActive (true);
				}
				UnlockCoins.text = "75000";
				StartCoroutine (ShowSpeed ());
				StartCoroutine (ShowHandling ());
				StartCoroutine (ShowBrake ());
				StartCoroutine (ShowNitroLimit ());
			}

			if (CheckCarSelection == 5) 
			{
				NitroYes.SetActive (true);
				Car5.SetActive (true);
				Back4.SetActive (true);
				carsspecs [4].SetActive (true);
				if (PlayerPrefs.GetInt ("Car5") == 1) 
				{
					LockButton.SetActive (false);
				} 
				else 
				{
					LockButton.SetActive (true);
				}
				UnlockCoins.text = "120000";
				StartCoroutine (ShowSpeed ());
				StartCoroutine (ShowHandling ());
				StartCoroutine (ShowBrake ());
				StartCoroutine (ShowNitroLimit ());
			}


			GamePanal.SetActive (true);
			StagesPanal.SetActive (false);
			CarSelectionPanal.SetActive (false);
			LoadingPanal.SetActive (false);

			// Stages 2 to 20 start locked and each lock is hidden only when its L key holds 1;
			// stage 1 has no lock object.
			Lock2.SetActive (true);
			Lock3.SetActive (true);
			Lock4.SetActive (true);
			Lock5.SetActive (true);
			Lock6.SetActive (true);
			Lock7.SetActive (true);
			Lock8.SetActive (true);
			Lock9.SetActive (true);
			Lock10.SetActive (true);
			Lock11.SetActive (true);
			Lock12.SetActive (true);
			Lock13.SetActive (true);
			Lock14.SetActive (true);
			Lock15.SetActive (true);
			Lock16.SetActive (true);
			Lock17.SetActive (true);
			Lock18.SetActive (true);
			Lock19.SetActive (true);
			Lock20.SetActive (true);

			if (PlayerPrefs.GetInt ("L2") == 1) 
			{
				Lock2.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L3") == 1) 
			{
				Lock3.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L4") == 1) 
			{
				Lock4.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L5") == 1) 
			{
				Lock5.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L6") == 1) 
			{
				Lock6.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L7") == 1) 
			{
				Lock7.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L8") == 1) 
			{
				Lock8.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L9") == 1) 
			{
				Lock9.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L10") == 1) 
			{
				Lock10.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L11") == 1) 
			{
				Lock11.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L12") == 1) 
			{
				Lock12.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L13") == 1) 
			{
				Lock13.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L14") == 1) 
			{
				Lock14.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L15") == 1) 
			{
				Lock15.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L16") == 1) 
			{
				Lock16.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L17") == 1) 
			{
				Lock17.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L18") == 1) 
			{
				Lock18.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L19") == 1) 
			{
				Lock19.SetActive (false);
			}
			if (PlayerPrefs.GetInt ("L20") == 1) 
			{
				Lock20.SetActive (false);
			}

			// Runs last so it overrides the panel setup above: after a race, GameManager.MainMenu
			// sets CheckNext and the menu opens on car selection with the car models shown. The
			// flag is cleared so a later menu load starts on the main panel.
			if (GameManager.CheckNext == 1) 
			{
				GamePanal.SetActive (false);
				CarSelectionPanal.SetActive (true);

				AllCars.SetActive (true);

				GameManager.CheckNext = 0;
			}
		}
		
		// Update is called once per frame
		void Update () 
		{
			if (Input.GetKey (KeyCode.Escape)) 
			{
				Application.Quit ();
			}

			// Refreshed every frame so a purchase made in UnloackCar shows in the total without
			// any other update call.
			TotalCoins.text = "" + PlayerPrefs.GetInt ("Coins");
		}

		public void FreeCoins()
		{
			notAvailablePanel.SetActive (true);
		}

		/// <summary>
		/// Buys the car currently shown. Example: with 50000 coins on car 3, 50000 &gt;= 60000
		/// fails, so the tip panel opens and CloseTip hides it 1.5 s later. On car 2 the same
		/// balance passes, Car2 is saved as 1 and Coins becomes 10000. Car 1 matches no branch and
		/// nothing happens.
		/// </summary>
		public void UnloackCar()
		{
			if (CheckCarSelection == 2) 
			{
				if (PlayerPrefs.GetInt ("Coins") >= 40000) 
				{
					PlayerPrefs.SetInt ("Car2", 1);
					PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 40000);
					LockButton.SetActive (false);
				} 
				else 
				{
					Tippanel.SetActive (true);
					Invoke ("CloseTip", 1.5f);
				}
			}
			if (CheckCarSelection == 3) 
			{
				if (PlayerPrefs.GetInt ("Coins") >= 60000) 
				{
					PlayerPrefs.SetInt ("Car3", 1);
					PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 60000);
					LockButton.SetActive (false);
				} 
				else 
				{
					Tippanel.SetActive (true);
					Invoke ("CloseTip", 1.5f);
				}
			}
			if (CheckCarSelection == 4) 
			{
				if (PlayerPrefs.GetInt ("Coins") >= 75000) 
				{
					PlayerPrefs.SetInt ("Car4", 1);
					PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 75000);
					LockButton.SetActive (false);
				} 
				else 
				{
					Tippanel.SetActive (true);
					Invoke ("CloseTip", 1.5f);
				}
			}
			if (CheckCarSelection == 5) 
			{
				if (PlayerPrefs.GetInt ("Coins") >= 120000) 
				{
					PlayerPrefs.SetInt ("Car5", 1);
					PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") - 120000);
					LockButton.SetActive (false);
				} 
				else 
				{
					Tippanel.SetActive (true);
					Invoke ("CloseTip", 1.5f);
				}
			}
		}

		public void CloseTip()
		{
			Tippanel.SetActive (false);
		}

		public void BackNotAvailable()
		{
			notAvailablePanel.SetActive (false);
		}

		/// <summary>
		/// Each stat coroutine picks a target for the current car, then raises the bar by 0.05
		/// every 0.01 s while the counter is at most that target.
		/// </summary>
		IEnumerator ShowSpeed()
		{
			float Sn = 0;

			if (CheckCarSelection == 1) 
			{
				Sn = 0.34f;
			}
			if (CheckCarSelection == 2) 
			{
				Sn = 0.44f;
			}
			if (CheckCarSelection == 3) 
			{
				Sn = 0.58f;
			}
			if (CheckCarSelection == 4) 
			{
				Sn = 0.7f;
			}
			if (CheckCarSelection == 5) 
			{
				Sn = 0.84f;
			}


			// The bar stops on the last step not above the target, so it settles on a multiple of
			// 0.05: for car 1, 0.34 gives fills 0, 0.05 … 0.30, and 0.35 ends the loop. Float sums
			// can land a hair either side of a target that is itself a multiple of 0.05, such as
			// 0.35.
			for (float i = 0; i <= Sn; ) 
			{
				SpeedLimit.GetComponent <Image> ().fillAmount = i;
				yield return new WaitForSeconds (.01f);
				i += 0.05f;
			}
		}

		IEnumerator ShowHandling()
		{
			float Hn = 0;

			if (CheckCarSelection == 1) 
			{
				Hn = 0.24f;
			}
			if (CheckCarSelection == 2) 
			{
				Hn = 0.54f;
			}
			if (CheckCarSelection == 3) 
			{
				Hn = 0.44f;
			}
			if (CheckCarSelection == 4) 
			{
				Hn = 0.64f;
			}
			if (CheckCarSelection == 5) 
			{
				Hn = 0.6f;
			}


			for (float i = 0; i <= Hn; ) 
			{
				HandlingLimit.GetComponent <Image> ().fillAmount = i;
				yield return new WaitForSeconds (.01f);
				i += 0.05f;
			}
		}

		IEnumerator ShowBrake()
		{
			float Bn = 0;

			if (CheckCarSelection == 1) 
			{
				Bn = 0.4f;
			}
			if (CheckCarSelection == 2) 
			{
				Bn = 0.35f;
			}
			if (CheckCarSelection == 3) 
			{
				Bn = 0.5f;
			}
			if (CheckCarSelection == 4) 
			{
				Bn = 0.6f;
			}
			if (CheckCarSelection == 5) 
			{
				Bn = 0.5f;
			}


			for (float i = 0; i <= Bn; ) 
			{
				BrakeLimit.GetComponent <Image> ().fillAmount = i;
				yield return new WaitForSeconds (.01f);
				i += 0.05f;
			}
		}


		IEnumerator ShowNitroLimit()
		{
			float Nn = 0;

			if (CheckCarSelection == 1) 
			{
				Nn = 0f;
			}
			if (CheckCarSelection == 2) 
			{
				Nn = 0.35f;
			}
			if (CheckCarSelection == 3) 
			{
				Nn = 0.5f;
			}
			if (CheckCarSelection == 4) 
			{
				Nn = 0.6f;
			}
			if (CheckCarSelection == 5) 
			{
				Nn = 0.9f;
			}
		

			// For car 1 the target is 0, so the loop writes a fill of 0 once and ends.
			for (float i = 0; i <= Nn; ) 
			{
				NitroLimit.GetComponent <Image> ().fillAmount = i;
				yield return new WaitForSeconds (.01f);
				i += 0.05f;
			}
		}

		/// <summary>
		/// Moves the view from car 2 back to car 1; it clears only car 2's objects.
		/// </summary>
		public void Back1Function()
		{
			NitroNot.SetActive (true);
			NitroYes.SetActive (false);

			Next2.SetActive (true);
			Next3.SetActive (false);

			Back1.SetActive (false);

			carsspecs [0].SetActive (true);
		    carsspecs [1].SetActive (false);

			Car2.SetActive (false);
			Car1.SetActive (true);

			LockButton.SetActive (false);

			UnlockCoins.text = "1800";

			CheckCarSelection = 1;

			// StopAllCoroutines halts bar animations still running for the previous car, which
			// would otherwise keep writing their own fill values over the new ones.
			StopAllCoroutines ();
			StartCoroutine (ShowSpeed ());
			StartCoroutine (ShowHandling ());
			StartCoroutine (ShowBrake ());
			StartCoroutine (ShowNitroLimit ());
		}

		/// <summary>
		/// Clears the objects of both car 1 and car 3, so the result is the same whichever
		/// neighbour was on screen before.
		/// </summary>
		public void Next2Function()
		{
			NitroYes.SetActive (true);
			NitroNot.SetActive (false);

			Next2.SetActive (false);
			Next3.SetActive (true);
			Back1.SetActive (true);

			Next4.SetActive (false);
			Back2.SetActive (false);

			carsspecs [1].SetActive (true);
			carsspecs [0].SetActive (false);
			carsspecs [2].SetActive (false);

			Car2.SetActive (true);
			Car1.SetActive (false);
			Car3.SetActive (false);

			if (PlayerPrefs.GetInt ("Car2") == 1) 
			{
				LockButton.SetActive (false);
			} 
			else 
			{
				LockButton.SetActive (true);
			}


			UnlockCoins.text = "40000";

			CheckCarSelection = 2;

			StopAllCoroutines ();
			StartCoroutine (ShowSpeed ());
			StartCoroutine (ShowHandling ());
			StartCoroutine (ShowBrake ());
			StartCoroutine (ShowNitroLimit ());
		}

		/// <summary>
		/// Same pattern one step on: clears cars 2 and 4 so car 3 is shown correctly from either
		/// side.
		/// </summary>
		public void Next3Function()
		{
			NitroYes.SetActive (true);
			NitroNot.SetActive (false);

			Next3.SetActive (false);
			Next4.SetActive (true);
			Back2.SetActive (true);

			Back3.SetActive (false);
			Next5.SetActive (false);

			carsspecs [1].SetActive (false);
			carsspecs [2].SetActive (true);
			carsspecs [3].SetActive (false);

			Car2.SetActive (false);
			Car3.SetActive (true);
			Car4.SetActive (false);

			if (PlayerPrefs.GetInt ("Car3") == 1) 
			{
				LockButton.SetActive (false);
			} 
			else 
			{
				LockButton.SetActive (true);
			}

			UnlockCoins.text = "60000";

			CheckCarSelection = 3;

			StopAllCoroutines ();
			StartCoroutine (ShowSpeed ());
			StartCoroutine (ShowHandling ());
			StartCoroutine (ShowBrake ());
			StartCoroutine (ShowNitroLimit ());
		}

		/// <summary>
		/// Clears cars 3 and 5 and shows car 4; Next5 is turned on because car 5 is the next
		/// choice.
		/// </summary>
		public void Next4Function()
		{
			NitroYes.SetActive (true);
			NitroNot.SetActive (false);

			Next4.SetActive (false);
			Next5.SetActive (true);
			Back3.SetActive (true);

			Back4.SetActive (false);

			carsspecs [4].SetActive (false);
			carsspecs [3].SetActive (true);
			carsspecs [2].SetActive (false);

			Car3.SetActive (false);
			Car4.SetActive (true);
			Car5.SetActive (false);

			if (PlayerPrefs.GetInt ("Car4") == 1) 
			{
				LockButton.SetActive (false);
			} 
			else 
			{
				LockButton.SetActive (true);
			}

			UnlockCoins.text = "75000";

			CheckCarSelection = 4;

			StopAllCoroutines ();
			StartCoroutine (ShowSpeed ());
			StartCoroutine (ShowHandling ());
			StartCoroutine (ShowBrake ());
			StartCoroutine (ShowNitroLimit ());

		}

		/// <summary>
		/// Last car: only car 4's objects are cleared and no Next button is shown.
		/// </summary>
		public void Next5Function()
		{
			NitroYes.SetActive (true);
			NitroNot.SetActive (false);

			Next5.SetActive (false);
			Back4.SetActive (true);

			carsspecs [4].SetActive (true);
			carsspecs [3].SetActive (false);

			Car4.SetActive (false);
			Car5.SetActive (true);

			if (PlayerPrefs.GetInt ("Car5") == 1) 
			{
				LockButton.SetActive (false);
			} 
			else 
			{
				LockButton.SetActive (true);
			}

			UnlockCoins.text = "120000";

			CheckCarSelection = 5;

			StopAllCoroutines ();
			StartCoroutine (ShowSpeed ());
			StartCoroutine (ShowHandling ());
			StartCoroutine (ShowBrake ());
			StartCoroutine (ShowNitroLimit ());
		}

		/// <summary>
		/// Returns to the main panel from car selection or stages and hides the car models.
		/// </summary>
		public void Back()
		{
			GamePanal.SetActive (true);
			StagesPanal.SetActive (false);
			CarSelectionPanal.SetActive (false);

			AllCars.SetActive (false);
		}

		/// <summary>
		/// Goes from the stage list back to car selection and shows the car models again.
		/// </summary>
		public void BackToCarSelection()
		{
			GamePanal.SetActive (false);
			CarSelectionPanal.SetActive (true);
			StagesPanal.SetActive (false);

			AllCars.SetActive (true);
		}

		/// <summary>
		/// Opens car selection from the main panel, together with the car models that Back hides.
		/// </summary>
		public void PlayButton()
		{
			GamePanal.SetActive (false);
			CarSelectionPanal.SetActive (true);

			AllCars.SetActive (true);
		}

		/// <summary>
		/// AllCars keeps whatever state car selection gave it.
		/// </summary>
		public void StagesPanalShow()
		{
			CarSelectionPanal.SetActive (false);
			StagesPanal.SetActive (true);
		}

		/// <summary>
		/// Hands url unchanged to Application.OpenURL.
		/// </summary>
		public void OpenURL(string url)
		{
			Application.OpenURL (url);
		}

		/// <summary>
		/// Called only through Invoke by name, which is why it can stay private.
		/// </summary>
		void LoadGameScene()
		{
			Application.LoadLevel (2);
		}

		/// <summary>
		/// Every Stage method follows this shape: store the stage number for GameManager, show the
		/// loading panel, and load scene 2 after 3 s.
		/// </summary>
		public void Stage1()
		{
			CheckStage = 1;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage2()
		{
			CheckStage = 2;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage3()
		{
			CheckStage = 3;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage4()
		{
			CheckStage = 4;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage5()
		{
			CheckStage = 5;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage6()
		{
			CheckStage = 6;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage7()
		{
			CheckStage = 7;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage8()
		{
			CheckStage = 8;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage9()
		{
			CheckStage = 9;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage10()
		{
			CheckStage = 10;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage11()
		{
			CheckStage = 11;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage12()
		{
			CheckStage = 12;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage13()
		{
			CheckStage = 13;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage14()
		{
			CheckStage = 14;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage15()
		{
			CheckStage = 15;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage16()
		{
			CheckStage = 16;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage17()
		{
			CheckStage = 17;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage18()
		{
			CheckStage = 18;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		public void Stage19()
		{
			CheckStage = 19;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
		/// <summary>
		/// Stage 20 is the highest number that GameManager's Stage objects and its Next cap allow.
		/// </summary>
		public void Stage20()
		{
			CheckStage = 20;

			LoadingPanal.SetActive (true);

			Invoke ("LoadGameScene", 3f);
		}
	}
}
