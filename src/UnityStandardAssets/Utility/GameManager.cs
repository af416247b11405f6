/*
 * Sets up a race scene from the menu's static choices and runs its pause, resume, restart,
 * next-stage and back-to-menu flow. Start picks one of four skyboxes at random and shows only the
 * car matching MenuManager.CheckCarSelection and the stage matching MenuManager.CheckStage. It
 * then hands a timed intro to SwitchOffStartUpLights, which swaps the start-up camera for the main
 * camera and later reveals the game panel. Pause shows the pause panel, flags CheckPause for
 * PauseAnim, and one second later slows time to 0.02. Resume, Next and MainMenu stop that slowdown
 * and set the time scale back to 1; Next and MainMenu load scenes 2 and 1 after a one-second
 * Invoke.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.Utility
{
	public class GameManager : MonoBehaviour
	{
		public GameObject StartUpLights;

		public GameObject NitroButton;

		public GameObject GamePanal;
		public GameObject PausePanal;
		public GameObject CompletePanal;
		public GameObject FailPanal;

		public GameObject MainCamera;
		public GameObject StartUpCamera;

		public GameObject Stage1;
		public GameObject Stage2;
		public GameObject Stage3;
		public GameObject Stage4;
		public GameObject Stage5;
		public GameObject Stage6;
		public GameObject Stage7;
		public GameObject Stage8;
		public GameObject Stage9;
		public GameObject Stage10;
		public GameObject Stage11;
		public GameObject Stage12;
		public GameObject Stage13;
		public GameObject Stage14;
		public GameObject Stage15;
		public GameObject Stage16;
		public GameObject Stage17;
		public GameObject Stage18;
		public GameObject Stage19;
		public GameObject Stage20;

		public GameObject Car1;
		public GameObject Car2;
		public GameObject Car3;
		public GameObject Car4;
		public GameObject Car5;

		/// <summary>
		/// Set to 1 by MainMenu; MenuManager.Start reads it to open straight onto car selection and
		/// then resets it to 0.
		/// </summary>
		public static int CheckNext;

		public GameObject[] resume;
		public static bool watched;


		public Material[] sky;

		/// <summary>
		/// Pause sets this to 1; PauseAnim plays its animation when it sees 1 and sets it back to
		/// 0, so each Pause triggers one play.
		/// </summary>
		public static int CheckPause = 0;

		void Awake()
		{
		}

		void Update()
		{
		}

		// Use this for initialization
		void Start()
		{

			watched = false;
			resume = GameObject.FindGameObjectsWithTag ("watchvideo");

			// The int overload of Random.Range excludes its upper bound, so h is 1 to 4 and each
			// value picks one of the first four sky materials.
			int h = UnityEngine.Random.Range(1, 5);


			if (h == 1)
			{
				RenderSettings.skybox = sky[0];
			}
			if (h == 2)
			{
				RenderSettings.skybox = sky[1];
			}
			if (h == 3)
			{
				RenderSettings.skybox = sky[2];
			}
			if (h == 4)
			{
				RenderSettings.skybox = sky[3];
			}

			// Every car is hidden first so that only the one matching the menu's selection ends up
			// active; a value outside 1 to 5 leaves none shown. Car 1 is the only choice that
			// hides the nitro button.
			Car1.SetActive (false);
			Car2.SetActive (false);
			Car3.SetActive (false);
			Car4.SetActive (false);
			Car5.SetActive (false);

			GamePanal.SetActive (true);
			PausePanal.SetActive (false);
			CompletePanal.SetActive (false);
			FailPanal.SetActive (false);

			if (MenuManager.CheckCarSelection == 1)
			{
				Car1.SetActive (true);
				NitroButton.SetActive (false);
			}
			if (MenuManager.CheckCarSelection == 2)
			{
				Car2.SetActive (true);
				NitroButton.SetActive (true);
			}
			if (MenuManager.CheckCarSelection == 3)
			{
				Car3.SetActive (true);
				NitroButton.SetActive (true);
			}
			if (MenuManager.CheckCarSelection == 4)
			{
				Car4.SetActive (true);
				NitroButton.SetActive (true);
			}
			if (MenuManager.CheckCarSelection == 5)
			{
				Car5.SetActive (true);
				NitroButton.SetActive (true);
			}

			// All twenty stages go off, then only the one whose number equals
			// MenuManager.CheckStage is turned on.
			Stage1.SetActive (false);
			Stage2.SetActive (false);
			Stage3.SetActive (false);
			Stage4.SetActive (false);
			Stage5.SetActive (false);
			Stage6.SetActive (false);
			Stage7.SetActive (false);
			Stage8.SetActive (false);
			Stage9.SetActive (false);
			Stage10.SetActive (false);
			Stage11.SetActive (false);
			Stage12.SetActive (false);
			Stage13.SetActive (false);
			Stage14.SetActive (false);
			Stage15.SetActive (false);
			Stage16.SetActive (false);
			Stage17.SetActive (false);
			Stage18.SetActive (false);
			Stage19.SetActive (false);
			Stage20.SetActive (false);

			if (MenuManager.CheckStage == 1)
			{
				Stage1.SetActive (true);
			}
			if (MenuManager.CheckStage == 2)
			{
				Stage2.SetActive (true);
			}
			if (MenuManager.CheckStage == 3)
			{
				Stage3.SetActive (true);
			}
			if (MenuManager.CheckStage == 4)
			{
				Stage4.SetActive (true);
			}
			if (MenuManager.CheckStage == 5)
			{
				Stage5.SetActive (true);
			}
			if (MenuManager.CheckStage == 6)
			{
				Stage6.SetActive (true);
			}
			if (MenuManager.CheckStage == 7)
			{
				Stage7.SetActive (true);
			}
			if (MenuManager.CheckStage == 8)
			{
				Stage8.SetActive (true);
			}
			if (MenuManager.CheckStage == 9)
			{
				Stage9.SetActive (true);
			}
			if (MenuManager.CheckStage == 10)
			{
				Stage10.SetActive (true);
			}
			if (MenuManager.CheckStage == 11)
			{
				Stage11.SetActive (true);
			}
			if (MenuManager.CheckStage == 12)
			{
				Stage12.SetActive (true);
			}
			if (MenuManager.CheckStage == 13)
			{
				Stage13.SetActive (true);
			}
			if (MenuManager.CheckStage == 14)
			{
				Stage14.SetActive (true);
			}
			if (MenuManager.CheckStage == 15)
			{
				Stage15.SetActive (true);
			}
			if (MenuManager.CheckStage == 16)
			{
				Stage16.SetActive (true);
			}
			if (MenuManager.CheckStage == 17)
			{
				Stage17.SetActive (true);
			}
			if (MenuManager.CheckStage == 18)
			{
				Stage18.SetActive (true);
			}
			if (MenuManager.CheckStage == 19)
			{
				Stage19.SetActive (true);
			}
			if (MenuManager.CheckStage == 20)
			{
				Stage20.SetActive (true);
			}


			// The game panel stays hidden during the intro; SwitchOffStartUpLights shows it again.
			GamePanal.SetActive (false);

			StartUpLights.SetActive (true);

			MainCamera.SetActive (false);
			StartUpCamera.SetActive (true);

			StartCoroutine (SwitchOffStartUpLights ());
		}

		/// <summary>
		/// Timeline from Start: at 3 s the main camera replaces the start-up camera, at 6.5 s the
		/// game panel appears, and at 33 s the start-up lights go off.
		/// </summary>
		IEnumerator SwitchOffStartUpLights()
		{
			yield return new WaitForSeconds (3);

			MainCamera.SetActive (true);
			StartUpCamera.SetActive (false);

			yield return new WaitForSeconds (3.5f);
			GamePanal.SetActive (true);

			yield return new WaitForSeconds (26.5f);

			StartUpLights.SetActive (false);
		}

		public void Pause()
		{
			GamePanal.SetActive (false);
			PausePanal.SetActive (true);
			CheckPause = 1;

			// Started by name so that Resume, Next and MainMenu can stop it with StopCoroutine and
			// the same string.
			StartCoroutine ("DoSlow");
		}
		IEnumerator DoSlow()
		{
			// WaitForSeconds counts scaled time, which is still 1 here, so the slowdown lands one
			// second after Pause; a Resume within that second stops it before it applies.
			yield return new WaitForSeconds (1f);
			Time.timeScale = 0.02f;
		}

		public void Resume()
		{
			GamePanal.SetActive (true);
			PausePanal.SetActive (false);
			StopCoroutine ("DoSlow");
			Time.timeScale = 1f;
		}

		public void Restart()
		{
			Time.timeScale = 1f;
			Application.LoadLevel (2);
			GamePanal.SetActive (true);
			PausePanal.SetActive (false);
			CompletePanal.SetActive (false);
			FailPanal.SetActive (false);
		}

		public void watchvideo()
		{
			watched = true;

		}

		public void Next()
		{
			// There are twenty stages, so stage 20 stays 20 and is replayed.
			if (MenuManager.CheckStage < 20)
			{
				MenuManager.CheckStage += 1;
			}
			StopCoroutine ("DoSlow");
			Time.timeScale = 1f;

			// Invoke delays run on scaled time, which is why the time scale is restored first; at
			// 0.02 a one-second delay would take fifty real seconds.
			Invoke ("Restart", 1f);
		}

		public void MainMenu()
		{
			StopCoroutine ("DoSlow");
			Time.timeScale = 1f;
			// The menu opens on car selection after a race.
			CheckNext = 1;

			Invoke ("wait", 1f);
		}
		void wait()
		{
			Application.LoadLevel (1);
		}
	}
}
