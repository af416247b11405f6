using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class PauseAnim : MonoBehaviour 
	{
		public Animator PauseAnimation;
		// Use this for initialization
		void Start () 
		{
			PauseAnimation = GetComponent <Animator>();
		}
		
		// Update is called once per frame
		void Update () 
		{
			if (GameManager.CheckPause == 1) 
			{
				// The name must match the Animator state as spelled. Clearing the flag plays it
				// once per Pause.
				PauseAnimation.Play ("PuaseAnim");
				GameManager.CheckPause = 0;
			}

		}
	}
}
